/*
 * Holds a planet's owner, case and spice, and changes how it looks when it is picked as a build
 * site. beSelectedFrigate or beSelectedGalion set a flag and apply the outlined shader in the
 * current nation's bright color. A click then asks the manager to build at the planet. clearPlanet
 * drops both flags and restores the Standard shader with the owner's color. beConquered stores the
 * new owner, case and spice, then clears the planet.
 */
using UnityEngine;

public class _planetEvent : MonoBehaviour {

	public bool conquered;
	public int nationOwned;
	public GameObject caseOwned;
	public int spiceProduced;
	public bool selfSelectedFrigte;
	public bool selfSelectedGalion;

	private _manager manager;
	private Shader sh1;
	private Shader sh2;

	void Start ()
	{
		// The manager is found by object name, so an object named "_manager" with a _manager
		// component must exist when Start runs.
		manager = GameObject.Find ("_manager").GetComponent<_manager> ();
		sh1 = Shader.Find ("Standard");
		sh2 = Shader.Find ("Outlined/Diffuse");
		GetComponent<MeshRenderer> ().material.shader = sh1;
		selfSelectedFrigte = false;
		selfSelectedGalion = false;
	}

	void OnMouseOver()
	{
	}

	void OnMouseExit()
	{
		if (!selfSelectedFrigte && !selfSelectedGalion)
		{
		}
	}

	public void clearPlanet (int tempNation)
	{
		selfSelectedFrigte = false;
		selfSelectedGalion = false;
		GetComponent<MeshRenderer> ().material.shader = sh1;
		GetComponent<MeshRenderer> ().material.color = returnColor ();
	}

	void OnMouseDown()
	{
		// The two flags are tested separately, so if both are set, one click calls both
		// constructFrigate and constructGalion.
		if (selfSelectedFrigte)
		{
			manager.constructFrigate (caseOwned, transform.position);
		}
		if (selfSelectedGalion)
		{
			manager.constructGalion (transform.position);
		}
	}


	public Color32 returnColor()
	{
		// The color stays the default all-zero value, transparent black, when nationOwned is
		// neither 1 nor 2.
		Color32 color = new Color32();
		
		if (nationOwned == 1)
		{
			color = new Color32 (127, 35, 25, 180);
		}
		if (nationOwned == 2)
		{
			color = new Color32 (31, 34, 67, 180);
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
	
	public void beSelectedFrigate ()
	{
		selfSelectedFrigte = true;
		GetComponent<MeshRenderer> ().material.shader = sh2;
		GetComponent<MeshRenderer> ().material.color = returnColorSelected ();
	}

	public void beSelectedGalion ()
	{
		selfSelectedGalion = true;
		GetComponent<MeshRenderer> ().material.shader = sh2;
		GetComponent<MeshRenderer> ().material.color = returnColorSelected ();
	}
	
	public void beConquered (int nation, GameObject case0, int spice)
	{
		if (conquered == false)
		{
			conquered = true;			
		}
		else
		{
		}
		
		nationOwned = nation;
		caseOwned = case0;
		spiceProduced = spice;
		clearPlanet (nation);
	}
}
