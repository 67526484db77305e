using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The steering-wheel panel. Dragging the wheel to the right turns right; released, the wheel goes
/// back to the middle at ok_kontrol's rate.
/// </summary>
public class Steer : MonoBehaviour, IDragHandler, IPointerUpHandler {

	/// <summary>
	/// Shared by all three control schemes: within -500 and 500, positive turning left.
	/// </summary>
	public static float wheelAngle;

	bool held;

	public void OnDrag (PointerEventData eventData) {
		held = true;
		wheelAngle = Mathf.Clamp(wheelAngle - eventData.delta.x, -500, 500);
	}

	public void OnPointerUp (PointerEventData eventData) {
		held = false;
	}

	void Update () {
		if(!held){
			wheelAngle = Mathf.MoveTowards(wheelAngle, 0, Time.deltaTime*900);
		}
		transform.rotation = Quaternion.Euler(0, 0, wheelAngle);
	}
}
