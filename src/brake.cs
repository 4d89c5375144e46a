/*
 * Hold-to-brake UI button. It sets the bicycle controller's back flag while a pointer presses it
 * and clears the flag on release.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class brake : MonoBehaviour,IPointerDownHandler,IPointerUpHandler{
public bicycle BikeController;
	public brake(){
		}
	public void OnPointerDown(PointerEventData eventData){
	BikeController.back=true;
	}

    public void OnPointerUp(PointerEventData eventData)
    {
		BikeController.back = false;
    }
}
