/*
 * Turns press and release on this UI element into sagabas(true) and sagabas(false) calls on
 * surucu's velocitytest component.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class oyunsagui : MonoBehaviour,IPointerDownHandler,IPointerUpHandler {

	bool pressing;
	public GameObject surucu;
	velocitytest mainscript;
	// Use this for initialization
	void Awake () {
		
		// surucu must be assigned and carry a velocitytest component before Awake runs.
		mainscript = surucu.GetComponent <velocitytest>();
		
	}
	
	public void OnPointerDown (PointerEventData eventData)
	{
		
		
		pressing = true;
		
		mainscript.sagabas(pressing);
		
		
		
	}
	
	public void OnPointerUp (PointerEventData eventData)
	{
		pressing = false;
		mainscript.sagabas(pressing);
	}

}
