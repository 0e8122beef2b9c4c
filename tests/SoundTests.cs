/*
 * Checks that the background music clip starts looping at volume 0.5 on the first frame, and that
 * the two effect calls add sources playing their named clips, found after skipping the first
 * AudioSource on the object.
 */
using System.Linq;

public class SoundTests : SceneTest
{
	[Fact]
	public void J15_music_loops_at_half_volume_and_the_two_effects_play()
	{
		var main = Make("main");
		main.Add<soundtest>();
		var sounds = main.Add<sound_kanri>();
		Host.Frames(1);
		Assert.Equal("079", soundtest.audioSourceaudio1.clip.name);
		Assert.True(soundtest.audioSourceaudio1.loop);
		Assert.Equal(0.5f, soundtest.audioSourceaudio1.volume);
		Assert.True(soundtest.audioSourceaudio1.isPlaying);

		sounds.audio1();
		sounds.audio2();
		var played = main.GetComponentsInChildren(typeof(AudioSource)).Cast<AudioSource>().Skip(1).ToArray();
		Assert.Equal(new[] { "tm2_bom001", "120" }, played.Select(s => s.clip.name));
		Assert.All(played, s => Assert.True(s.isPlaying));
	}
}
