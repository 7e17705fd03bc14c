// Small working replacement for iTween's path component: a named list of points placed in a scene.
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public string pathName;
	public Vector3[] nodes;

	/// <summary>The points of the active path of that name, or null.</summary>
	public static Vector3[] GetPath (string requestedName)
	{
		foreach (GameObject o in Host.objects) {
			iTweenPath path = o.GetComponent<iTweenPath> ();
			if (o.activeSelf && path != null && path.enabled && path.pathName == requestedName)
				return path.nodes;
		}
		return null;
	}
}
