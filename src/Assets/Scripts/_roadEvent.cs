/*
 * Shows a road segment and spreads a depth-limited search from its two ends to nearby objects
 * tagged "case". Start hides the road. findRoads shows it outlined in the current nation's color,
 * passes loop - 1 to each case it finds and plants a post there. findAttacks only marks the road
 * and gathers roads into a shared list.
 */
using UnityEngine;

public class _roadEvent : MonoBehaviour {

	private _manager manager;

	public bool				selfSelected;
	private Shader 			sh2;

	void Start ()
	{
		manager = GameObject.Find ("_manager").GetComponent<_manager> ();
		sh2 = Shader.Find ("Outlined/Diffuse");
		clearRoads ();
	}
	
	void Update ()
	{
	
	}

	public void attackRoads ()
	{
		GetComponent<MeshRenderer> ().material.color = Color.red;
	}

	public void clearRoads ()
	{
		GetComponent<MeshRenderer> ().material.color = Color.white;
		// Disabling the renderer hides the road, and only findRoads turns it back on; Start calls
		// this method, so every road begins hidden.
		GetComponent<Renderer>().enabled = false;
		selfSelected = false;
	}

	public Color32 returnColor()
	{
		// The color stays the default all-zero value unless currentNation is 1 or 2; these match
		// the planet owner colors but are fully opaque.
		Color32 color = new Color32();
		
		if (manager.currentNation == 1)
		{
			color = new Color32 (127, 35, 25, 255);
		}
		if (manager.currentNation == 2)
		{
			color = new Color32 (31, 34, 67, 255);
		}
		return color;
	}

	public Color32 returnColorSelected()
	{
		Color32 color = new Color32();
		if (manager.currentNation == 1)
		{
			color = new Color32 (213, 57, 40, 255);
		}
		if (manager.currentNation == 2)
		{
			color = new Color32 (92, 100, 193, 255);
		}
		return color;
	}

	public void addPiloti (Vector3 tempPosition)
	{
		GameObject tempPiloti = GameObject.CreatePrimitive (PrimitiveType.Cube);
		tempPiloti.transform.localScale =  new Vector3( 0.01f, 0.2f, 0.01f);
		tempPiloti.transform.position = tempPosition;
		// The 0.2-high cube is centered on the case, then lowered by half its height so its top
		// sits at the case position.
		tempPiloti.transform.Translate (new Vector3( 0, -0.1f,  0));
		tempPiloti.name = "piloti";
		tempPiloti.GetComponent<MeshRenderer> ().material.color = returnColorSelected ();
		manager.listPilotis.Add (tempPiloti);
	}

	/// <summary>
	/// loop is the remaining depth: each hop passes loop - 1, and at 0 or below nothing happens;
	/// initLoop is only passed through.
	/// </summary>
	public void findRoads (int loop, int initLoop)
	{
		if (loop > 0)
		{
			selfSelected = true;
			GetComponent<Renderer>().enabled = true;
			GetComponent<MeshRenderer> ().material.color = returnColorSelected ();
			GetComponent<MeshRenderer> ().material.shader = sh2;

			Vector3 sideOne = transform.position;
			Vector3 sideSec = transform.position;
			// The ends lie half the z-scale along the heading: with scale.z 2 and a y rotation of
			// 90°, sin is 1 and cos is 0, which puts sideOne 1 unit toward -x and sideSec 1 unit
			// toward +x.
			float angle = (transform.rotation.eulerAngles.y) * Mathf.Deg2Rad;
			sideOne.x -= (transform.localScale.z / 2) * Mathf.Sin (angle);
			sideOne.z -= (transform.localScale.z / 2) * Mathf.Cos (angle);
			sideSec.x += (transform.localScale.z / 2) * Mathf.Sin (angle);
			sideSec.z += (transform.localScale.z / 2) * Mathf.Cos (angle);
			
			// Only colliders tagged "case" within 0.1 of an end are followed.
			Collider[] allOne = Physics.OverlapSphere (sideOne, 0.1f);
			foreach (Collider current in allOne)
			{
				if (current.transform.gameObject.tag == "case")
				{					
					current.transform.gameObject.GetComponent<_caseEvent>().findRoads(loop - 1, initLoop, gameObject);
					addPiloti (current.transform.position);
				}
			}	
			
			Collider[] allSec = Physics.OverlapSphere (sideSec, 0.1f);
			foreach (Collider current in allSec)
			{
				if (current.transform.gameObject.tag == "case")
				{
					current.transform.gameObject.GetComponent<_caseEvent>().findRoads(loop - 1, initLoop, gameObject);
					addPiloti (current.transform.position);
				}
			}	
		}
	}

	/// <summary>
	/// Runs the same endpoint search as findRoads, but with no color, shader or renderer change and
	/// no posts.
	/// </summary>
	public void findAttacks (int loop, int initLoop, System.Collections.Generic.List<GameObject> roads)
	{
		if (loop > 0)
		{
			selfSelected = true;

			Vector3 sideOne = transform.position;
			Vector3 sideSec = transform.position;
			float angle = (transform.rotation.eulerAngles.y) * Mathf.Deg2Rad;
			sideOne.x -= (transform.localScale.z / 2) * Mathf.Sin (angle);
			sideOne.z -= (transform.localScale.z / 2) * Mathf.Cos (angle);
			sideSec.x += (transform.localScale.z / 2) * Mathf.Sin (angle);
			sideSec.z += (transform.localScale.z / 2) * Mathf.Cos (angle);
			
			Collider[] allOne = Physics.OverlapSphere (sideOne, 0.1f);
			foreach (Collider current in allOne)
			{
				// Cases whose selfSelected is already true are skipped.
				if (current.transform.gameObject.tag == "case" && current.transform.gameObject.GetComponent<_caseEvent>().selfSelected == false)
				{	
					// The road is added once per qualifying case, so a road with both ends
					// qualifying appears twice in roads.
					roads.Add (gameObject);
					current.transform.gameObject.GetComponent<_caseEvent>().findAttacks (loop - 1, initLoop, roads);
				}
			}	
			
			Collider[] allSec = Physics.OverlapSphere (sideSec, 0.1f);
			foreach (Collider current in allSec)
			{
				if (current.transform.gameObject.tag == "case" && current.transform.gameObject.GetComponent<_caseEvent>().selfSelected == false)
				{	
					roads.Add (gameObject);
					current.transform.gameObject.GetComponent<_caseEvent>().findAttacks (loop - 1, initLoop, roads);
				}
			}	
		}
	}
}
