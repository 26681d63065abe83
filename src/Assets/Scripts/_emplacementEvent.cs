/*
 * Placement slot that, while usable, hands itself to the manager's putTile when clicked.
 */
using UnityEngine;

public class _emplacementEvent : MonoBehaviour {
	private GameObject manager;
	public bool usable;

	void Start () {
		manager = GameObject.Find ("_manager");
	}
	

	void Update () {
	
	}

	void OnMouseDown(){
		if(usable){
			manager.GetComponent<_manager>().putTile(this.transform.gameObject);
		}
	}
}
