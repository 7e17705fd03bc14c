/*
 * Lets a box-collided object be dragged by the mouse and snaps it back on release to the position
 * stored on press in GameManager.Instance.is_old_position; three events report the press, each
 * drag step and the release.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
	#region field

	private Vector3 screenPoint;
	private Vector3 offset;

	#endregion
	#region D event
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	#endregion

	#region drag event
	void OnMouseDown ()
	{
		GameManager.Instance.is_old_position = this.gameObject.transform.position;
		// Offset from the pointer to the object, added on every drag step so the object keeps its
		// grab point instead of jumping onto the cursor.
		offset = transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = false;
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
	}

	void OnMouseDrag ()
	{
		Cursor.visible = true;
		Vector3 v3 = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);


		Vector3 newPosition = Camera.main.ScreenToWorldPoint (v3) + offset;


		transform.position = newPosition;
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}

	}

	void OnMouseUp ()
	{
		Cursor.visible = true;
		this.gameObject.transform.position = GameManager.Instance.is_old_position;
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}
	#endregion
}
