// Stand-in for the minimap plug-in's item: there is no minimap; DestroyItem removes this object's
// icon once and keeps that it is gone.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour {
	public bool iconRemoved;

	public void DestroyItem (bool immediate) {
		if (iconRemoved) {
			return;
		}
		iconRemoved = true;
		Debug.Log ("minimap icon removed: " + name);
	}
}
