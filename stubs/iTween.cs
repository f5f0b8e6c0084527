// Stand-in for iTween: a tween reaches its target at once; its time and easing are not played.
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType { linear, easeOutBounce, easeOutBack }

	public static Hashtable Hash (params object [] args)
	{
		var hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash [args [i]] = args [i + 1];
		}
		return hash;
	}

	public static void ScaleTo (GameObject target, Hashtable args) => target.transform.localScale = (Vector3)args ["scale"];
}
