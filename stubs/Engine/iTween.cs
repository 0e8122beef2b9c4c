// Stand-in for the iTween plug-in script (not served by any registry): each tween is a component on
// its target that runs over game time. Fades move the alpha of the target's GUIText colour, else of
// its renderer's material colour.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string kind;
	float from, to, duration, delay, elapsed;
	Vector3 amount, origin;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	static float Get(Hashtable args, string key) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0;

	static iTween Add(GameObject target, string kind, float from, float to, float time, float delay)
	{
		var tween = (iTween)target.AddComponent(typeof(iTween));
		(tween.kind, tween.from, tween.to, tween.duration, tween.delay) = (kind, from, to, time, delay);
		return tween;
	}

	public static void FadeTo(GameObject target, float alpha, float time) => Add(target, "fade", Alpha(target), alpha, time, 0);

	public static void FadeFrom(GameObject target, float alpha, float time) => FadeFrom(target, Hash("alpha", alpha, "time", time));

	/// <summary>Jumps to the given alpha, then returns to the current one.</summary>
	public static void FadeFrom(GameObject target, Hashtable args)
	{
		float current = Alpha(target);
		SetAlpha(target, Get(args, "alpha"));
		Add(target, "fade", Get(args, "alpha"), current, Get(args, "time"), Get(args, "delay"));
	}

	/// <summary>Turns eulerAngles.y to the value after the delay.</summary>
	public static void RotateTo(GameObject target, Hashtable args) =>
		Add(target, "rotate", float.NaN, Get(args, "y"), Get(args, "time"), Get(args, "delay"));

	/// <summary>Jitters within amount, then puts the object back.</summary>
	public static void ShakePosition(GameObject target, Vector3 amount, float time)
	{
		var tween = Add(target, "shake", 0, 0, time, 0);
		tween.amount = amount;
		tween.origin = target.transform.position;
	}

	static float Alpha(GameObject target) =>
		target.guiText ? target.guiText.color.a : target.renderer ? target.renderer.material.color.a : 1;

	static void SetAlpha(GameObject target, float alpha)
	{
		if (target.guiText) target.guiText.color.a = alpha;
		else if (target.renderer) target.renderer.material.color.a = alpha;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (float.IsNaN(from)) from = transform.eulerAngles.y;
		float t = duration > 0 ? Mathf.Clamp01((elapsed - delay) / duration) : 1;
		if (kind == "fade") SetAlpha(gameObject, Mathf.Lerp(from, to, t));
		if (kind == "rotate")
		{
			var angles = transform.eulerAngles;
			angles.y = Mathf.LerpAngle(from, to, t);
			transform.eulerAngles = angles;
		}
		if (kind == "shake")
		{
			var jitter = new Vector3(UnityEngine.Random.Range(-amount.x, amount.x), UnityEngine.Random.Range(-amount.y, amount.y), UnityEngine.Random.Range(-amount.z, amount.z));
			transform.position = t < 1 ? origin + jitter * (1 - t) : origin;
		}
		if (t >= 1) Destroy(this);
	}
}
