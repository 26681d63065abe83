/*
 * Sets a button's child text to full opacity when the pointer enters an interactable button, and
 * to alpha 180 of 255 when the pointer leaves.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class _UIhover : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler {

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		if (transform.gameObject.GetComponent<Button> ().interactable == true)
		{
			GetComponentInChildren<Text> ().color = new Color32 (29, 29, 27, 255);
		}
	}
	public void OnPointerExit(PointerEventData eventData)
	{
		GetComponentInChildren<Text> ().color = new Color32 (29, 29, 27, 180);
	}
	
}
