// Small working replacement for the tween library: MoveFrom puts the object x local units off and
// slides it back over "time" seconds of game time; Stop ends the slide.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Vector3 from, to;
	float duration, elapsed;

	public static Hashtable Hash (params object[] args) {
		var hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveFrom (GameObject target, Hashtable args) {
		iTween tween = target.GetComponent<iTween> () ?? target.AddComponent<iTween> ();
		tween.to = target.transform.localPosition;
		tween.from = tween.to + new Vector3 (Convert.ToSingle (args ["x"]), 0, 0);
		tween.duration = Convert.ToSingle (args ["time"]);
		tween.elapsed = 0;
		tween.enabled = true;
		target.transform.localPosition = tween.from;
	}

	public static void Stop (GameObject target) {
		iTween tween = target.GetComponent<iTween> ();
		if (tween)
			tween.enabled = false;
	}

	void Update () {
		elapsed += Time.deltaTime;
		transform.localPosition = Vector3.Lerp (from, to, elapsed / duration);
		if (elapsed >= duration)
			enabled = false;
	}
}
