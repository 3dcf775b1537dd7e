/*
 * Tracks whether a UI brake button is held: pointer down sets the static pressed flag and pointer
 * up clears it, so any script can read brake.pressed.
 */
using UnityEngine;
using UnityEngine.EventSystems;
 
public class brake : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {
 
    public static bool pressed;
 
	void Start () {
	
	} 
  
     public void OnPointerDown(PointerEventData eventData)
    {
		pressed = true;
	
        
        }
 
    public void OnPointerUp(PointerEventData eventData)
    {
		pressed = false;
		
        
        }
 
    void Update()
    {
        if (pressed)
        {
           
        }
    }
 
 
}
