/*
 * Drives one board tile. Hovering shows a help popup chosen by tile type. Clicking a highlighted
 * tile either moves the manager's current boat there or teleports the current galleon. selfType is
 * the tile's fixed kind and currentType its working state, with 9 marking a tile that is occupied
 * or in a pending move. clearRoads restores the state and look. findRoads and findAttacks hand the
 * search on to overlapping road objects with the same loop counters, to highlight reachable tiles
 * or flag enemy ships.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class _caseEvent : MonoBehaviour {
	private _manager manager;
	private _UImanager uiManager;

	public int selfType; // 0: initial / 1: rum / 2: spice / 3: wood / 4: teleportation / 5: fort / 9: in process
	/// <summary>
	/// Reset to selfType by clearType and clearRoads, and set to 9 when a ship stands here or a
	/// move targets this tile; findRoads and findAttacks read it to tell free tiles from occupied
	/// ones.
	/// </summary>
	public int currentType;
	public bool selfSelected;
	public bool selfUsable;


	public int costPoivre;
	public int costVanille;
	public int spiceProduced;

	public int currentPlanet;

	private Shader sh1;
	private Shader sh2;


	public GameObject planet;
	public GameObject forteresse;


	void Start () {
		manager = GameObject.Find("_manager").GetComponent<_manager>();
		uiManager = GameObject.Find("_manager").GetComponent<_UImanager>();

		sh1 = Shader.Find("Legacy Shaders/Transparent/Diffuse");
		sh2 = Shader.Find("Outlined/Diffuse");

		selfSelected = false;
		selfUsable = false;
		// Running clearRoads at start marks tiles that already hold a ship as 9 and hides the tile
		// with the transparent default colour.
		clearRoads();
	}


	void OnMouseOver(){
		if(selfType == 1){//RUM
			uiManager.showHelppopup(9);
		}

		if(selfType == 2){//SPICE
			uiManager.showHelppopup(7);
		}

		if(selfType == 3){//WOOD
			uiManager.showHelppopup(8);
		}

		if(selfType == 5){//FORTRESS
			uiManager.showHelppopup(10);
		}



		if(selfType == 4){//TELEPORTATION
			// Teleport tiles show popup 11 to 18 for currentPlanet 1 to 8; any other value shows
			// nothing.
			if(currentPlanet == 1){
				uiManager.showHelppopup(11);
			}

			if(currentPlanet == 2){
				uiManager.showHelppopup(12);
			}

			if(currentPlanet == 3){
				uiManager.showHelppopup(13);
			}

			if(currentPlanet == 4){
				uiManager.showHelppopup(14);
			}

			if(currentPlanet == 5){
				uiManager.showHelppopup(15);
			}

			if(currentPlanet == 6){
				uiManager.showHelppopup(16);
			}

			if(currentPlanet == 7){
				uiManager.showHelppopup(17);
			}

			if(currentPlanet == 8){
				uiManager.showHelppopup(18);
			}

		}


	}

	void OnMouseExit(){
		uiManager.hideHelppopup();
	}


	void OnMouseDown(){
		// Both flags can be set at once, and both branches then run. The usable path sets usedCrew
		// first, so _galionEvent.defineMovement clears that flag instead of marking the galleon as
		// moved.
		if(selfSelected){
			currentType=9;
			manager.moveBoat(this.transform.gameObject);
		}

		if(selfUsable){
			currentType=9;
			manager.currentGalion.GetComponentInChildren<_galionEvent>().usedCrew = true;
			manager.currentGalion.GetComponentInChildren<_galionEvent>().defineMovement(this.transform.gameObject);
		}

	}


	public void clearType(){
		currentType = selfType;
	}


	public void clearRoads(){
		// Only selfType values 0 to 5 are copied; any other selfType leaves currentType as it was.
		if(selfType==0){
			currentType = 0;
		}

		if(selfType==1){
			currentType = 1;
		}

		if(selfType==2){
			currentType = 2;
		}

		if(selfType==3){
			currentType = 3;
		}

		if(selfType==4){
			currentType = 4;
		}

		if(selfType==5){
			currentType = 5;
		}


		// Any collider tagged "Player" within 0.1 of the tile's centre makes it occupied.
		if (findBoats (manager.currentArmada) || findBoats (manager.currentOpponentArmada)) {
			currentType = 9;
		}



		// returnColor also swaps back to the transparent shader and resets the height to 0.2, and
		// its colour has alpha 0, so the tile turns invisible.
		this.GetComponent<MeshRenderer>().material.color = returnColor();
		selfSelected = false;
	}

	public void findTeleportation(){
		// Lights only teleport tiles whose linked planet is owned by the current nation;
		// selfUsable then lets a click here teleport the current galleon.
		if(selfType == 4 && planet != null){
			if(planet.GetComponentInChildren<_planetEvent>().nationOwned == manager.currentNation){
				this.GetComponent<Renderer>().enabled = true;
				this.GetComponent<MeshRenderer>().material.color = returnColorSelected();
				selfUsable = true;

			}
		}

	}

	/// <summary>
	/// Has side effects despite its name: it sets the shader and local height before returning a
	/// fully transparent black.
	/// </summary>
	public Color32 returnColor(){
		this.GetComponent<MeshRenderer>().material.shader = sh1;
		this.transform.localPosition = new Vector3(this.transform.localPosition.x, 0.2f, this.transform.localPosition.z);
		return new Color32(0,0,0,0);
	}

	public Color32 returnColorSelected(){

		this.GetComponent<MeshRenderer>().material.shader = sh2;
		this.transform.localPosition = new Vector3(this.transform.localPosition.x, 0.2f, this.transform.localPosition.z);
		Color32 colorCase = new Color32();
		// Nations other than 1 and 2 get the default Color32, all zeros.
		if(manager.currentNation==1){
			colorCase = new Color32(213,57,40,255);
		}
		if(manager.currentNation==2){
			colorCase = new Color32(92,100,193,255);
		}
		return colorCase;
	}

	public void findRoads(int loop, int initLoop, GameObject road){
		// Runs when no road is given or the tile is free (currentType below 9). The starting tile
		// (loop equal to initLoop) is flagged selected but not recoloured, and the search goes on
		// only while loop is above 0.
		if(road == null || currentType < 9){
			if(loop!=initLoop){
				this.GetComponent<MeshRenderer>().material.color = returnColorSelected();
			}
			selfSelected = true;
			if(loop>0){
				Collider[] hitColliders = Physics.OverlapSphere(GetComponent<SphereCollider>().bounds.center, .1f);
				foreach(Collider hits in hitColliders){
					if(hits.transform.gameObject.tag == "road"){
						hits.transform.gameObject.GetComponent<_roadEvent>().findRoads(loop, initLoop);
					}
				}
			}
		}

	}

	public bool findBoats(List<GameObject> boats){
		bool touchBoat = false;
		Collider[] hitColliders = Physics.OverlapSphere(GetComponent<SphereCollider>().bounds.center, .1f);
		foreach(Collider hits in hitColliders){
			if(hits.transform.gameObject.tag == "Player"){
				touchBoat = true;
			}
		}
		return touchBoat;
	}



	public void findAttacks(int loop, int initLoop, List<GameObject> roads){
		// Free tiles, or any tile when roads is empty, pass the search on to unselected roads. An
		// occupied tile reached with a non-empty roads list stops there and flags the ships on it.
		if(currentType != 9 || roads.Count == 0){
			if(loop>0){
				Collider[] hitColliders = Physics.OverlapSphere(GetComponent<SphereCollider>().bounds.center, .1f);
				foreach(Collider hits in hitColliders){

					if(hits.transform.gameObject.tag == "road" && hits.transform.gameObject.GetComponent<_roadEvent>().selfSelected == false){
						hits.transform.gameObject.GetComponent<_roadEvent>().findAttacks(loop, initLoop, roads);
					}

				}
			}
		}
		else{ // FOUND BOAT
			Collider[] hitColliders = Physics.OverlapSphere(GetComponent<SphereCollider>().bounds.center, .1f);
			foreach(Collider hits in hitColliders){
				if(hits.transform.gameObject.tag == "Player"){
					
					// Only ships of the opposing nation (1 against 2) become touchable; nation 0
					// ships are left alone.
					if(manager.currentNation==1 && hits.GetComponentInChildren<_galionEvent>().selfNation==2){
						hits.transform.gameObject.GetComponent<_galionEvent>().canBeTouch();
					}
					if(manager.currentNation==2 && hits.GetComponentInChildren<_galionEvent>().selfNation==1){
						hits.transform.gameObject.GetComponent<_galionEvent>().canBeTouch();
					}
				}
			}
		}
	}




	public void findDoublons(List<GameObject> tilesAddedB){
		// With any tiles added, a tile overlapping another "case" destroys itself. Destroy takes
		// effect at the end of the frame, so two overlapping tiles that both run this can both go.
		if(tilesAddedB.Count > 0){
			Collider[] hitColliders = Physics.OverlapSphere(gameObject.GetComponent<SphereCollider>().bounds.center, .1f);
			foreach(Collider hits in hitColliders){


				if(hits.gameObject.tag == "case" && hits.gameObject != gameObject){
					Destroy(gameObject);
				}
			}
		}


	}



}
