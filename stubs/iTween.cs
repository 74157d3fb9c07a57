// Stand-in for iTween, the tweening library, which no registry serves: a small replacement written
// from this project's calls. MoveTo moves one axis of the target's position, in viewport units;
// FadeTo fades the alpha of its GUITexture's colour. Each tween is a component on the target that
// waits out its delay, eases each frame and ends exactly on the value at delay + time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	string property;
	float from, to, time, delay, elapsed;
	string easetype;
	bool moving;

	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable();
		for(int i = 0; i < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	// Takes the "x" or the "y" key; the other axes stay.
	public static void MoveTo(GameObject target, Hashtable args) {
		Add(target, args, args.ContainsKey("x") ? "x" : "y");
	}

	public static void FadeTo(GameObject target, Hashtable args) {
		Add(target, args, "alpha");
	}

	static void Add(GameObject target, Hashtable args, string property) {
		iTween tween = target.AddComponent<iTween>();
		tween.property = property;
		tween.to = Convert.ToSingle(args[property]);
		tween.time = Convert.ToSingle(args["time"]);
		tween.delay = Convert.ToSingle(args["delay"]);
		tween.easetype = (string)args["easetype"];
	}

	void Update() {
		elapsed += Time.deltaTime;
		if(elapsed < delay) {
			return;
		}
		if(!moving) {
			moving = true;
			from = Value();
		}
		float t = Math.Min(1f, (elapsed - delay) / time);
		SetValue(t < 1f ? from + (to - from) * Ease(t) : to);
		if(t >= 1f) {
			Destroy(this);
		}
	}

	// "spring" overshoots and settles; "easeOutQuint" slows down towards the end.
	float Ease(float t) {
		if(easetype == "spring") {
			return 1f - (float)(Math.Pow(1 - t, 3) * Math.Cos(2.5 * Math.PI * t));
		}
		return 1f - (float)Math.Pow(1 - t, 5);
	}

	float Value() {
		if(property == "x") {
			return transform.position.x;
		}
		return property == "y" ? transform.position.y : guiTexture.color.a;
	}

	void SetValue(float value) {
		if(property == "x") {
			transform.position.x = value;
		} else if(property == "y") {
			transform.position.y = value;
		} else {
			guiTexture.color.a = value;
		}
	}
}
