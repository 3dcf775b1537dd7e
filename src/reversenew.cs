using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The on-screen reverse button. keyboardControls reads the static flag every frame.
/// </summary>
public class reversenew : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

	public static bool pressed;

	public void OnPointerDown(PointerEventData eventData)
	{
		pressed = true;
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		pressed = false;
	}
}
