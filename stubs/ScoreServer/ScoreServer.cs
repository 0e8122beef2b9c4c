// Stand-in for the game's score server (the ranking url in php.cs), which can't be had: keeps the
// entries it is sent in memory. A POST of the form fields name and score records an entry; any GET
// answers with the ten best as lines "score,name", best first. Listens on 127.0.0.1 at the given port;
// the http_proxy setting sends the game's requests here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

public sealed class ScoreServer
{
	readonly TcpListener listener;
	readonly List<(int score, string name)> entries = new List<(int score, string name)>();

	ScoreServer(int port)
	{
		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		_ = Task.Run(Accept);
	}

	public static ScoreServer Start(int port) => new ScoreServer(port);

	public void Stop() => listener.Stop();

	public static void Main(string[] args)
	{
		Start(int.Parse(args[0]));
		Console.WriteLine($"score server on 127.0.0.1:{args[0]}");
		Thread.Sleep(Timeout.Infinite);
	}

	void Accept()
	{
		try
		{
			while (true)
			{
				var client = listener.AcceptTcpClient();
				Task.Run(() => Answer(client));
			}
		}
		catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
		{
			// Stopped.
		}
	}

	void Answer(TcpClient client)
	{
		using (client)
		{
			var stream = client.GetStream();
			var head = new List<byte>();
			while (!EndsWith(head, "\r\n\r\n"))
			{
				int b = stream.ReadByte();
				if (b < 0) return;
				head.Add((byte)b);
			}
			var lines = Encoding.ASCII.GetString(head.ToArray()).Split("\r\n");
			var length = lines.Select(l => l.Split(':', 2)).Where(p => p.Length == 2 && p[0].Trim().ToLowerInvariant() == "content-length")
				.Select(p => int.Parse(p[1])).FirstOrDefault();
			var body = new byte[length];
			for (int read = 0; read < length;) read += stream.Read(body, read, length - read);
			string answer;
			lock (entries)
			{
				if (lines[0].StartsWith("POST")) answer = Record(Encoding.UTF8.GetString(body));
				else answer = string.Concat(entries.OrderByDescending(e => e.score).Take(10).Select(e => $"{e.score},{e.name}\n"));
			}
			var bytes = Encoding.UTF8.GetBytes(answer);
			var header = $"HTTP/1.1 200 OK\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: {bytes.Length}\r\nConnection: close\r\n\r\n";
			stream.Write(Encoding.ASCII.GetBytes(header));
			stream.Write(bytes);
		}
	}

	string Record(string form)
	{
		var fields = form.Split('&').Select(f => f.Split('=', 2)).Where(p => p.Length == 2)
			.ToDictionary(p => WebUtility.UrlDecode(p[0]), p => WebUtility.UrlDecode(p[1]));
		if (!fields.TryGetValue("name", out var name) || !fields.TryGetValue("score", out var text) || !int.TryParse(text, out var score))
			return "rejected";
		entries.Add((score, name));
		return "ok";
	}

	static bool EndsWith(List<byte> data, string end) =>
		data.Count >= end.Length && Encoding.ASCII.GetString(data.GetRange(data.Count - end.Length, end.Length).ToArray()) == end;
}
