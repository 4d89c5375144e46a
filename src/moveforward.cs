/*
 * Hold-to-accelerate UI button. It sets the bicycle controller's front flag while a pointer
 * presses it and clears the flag on release.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class moveforward : MonoBehaviour,IPointerDownHandler,IPointerUpHandler{
	public moveforward(){
		}
	public bicycle BikeController;
	public void OnPointerDown(PointerEventData eventData){
		BikeController.front=true;
	}

	public void OnPointerUp(PointerEventData eventData){
		BikeController.front=false;
	}
}
