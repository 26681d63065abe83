/*
 * Represents one ship: stats set by defineBoat, per-turn flags, and click handling routed by
 * whichever selection flag is set. The manager or tiles flag the ship through canConquer,
 * canBeUsed, canBeBonused or canBeTouch. The next click then calls back into the manager to
 * conquer, use crew, apply a bonus or destroy the ship. findMoves pushes total movement and range
 * into the manager before findBoatMoves. defineMovement moves the ship and, unless a crew or bonus
 * move was pending, marks it as moved. clearBoat resets the per-turn state.
 */
using UnityEngine;
using UnityEngine.UI;

public class _galionEvent : MonoBehaviour {
	private _manager manager;
	private _UImanager uiManager;

	public int selfNation; // 0:PIRATES, 1:SPAIN, 2:FRANCE
	public int selfType;

	int selfDeplacement; 	// NUMBER OF MOVE
	int selfRange;			// NUMBER OF RANGE
	int selfCompetence; 	// 1:DEPLACEMENT, 2:TELEPORT, 3:INVINCIBLE, 4:RANGE, 5:IMMOBILE, 6:ARRETE

	bool selfSelected;
	public bool isActive;
	public bool isMoved;
	public int currentCaseType;
	public GameObject currentCaseObject;


	public bool movable; 	//SELECTIONNER POUR BOUGER
	public bool conquerable; //SELECTIONNER POUR COLONISER
	public bool touchable;	//SELECTIONNER POUR ATTAQUER
	public bool usable;
	public bool bonusable;



	public bool usedCrew;
	public bool usedBonus;

	/// <summary>
	/// Each point cancels one destruction in OnMouseDown instead of the ship being destroyed.
	/// </summary>
	int usedDefense = 0;
	int usedMoreBonus = 0;

	public int compDeplacement = 0;
	public bool compUnmovable = false;
	public bool compBlocked = false;
	public int compRange = 0;


	private Shader sh1;
	private Shader sh2;


	void Start () {
		manager = GameObject.Find("_manager").GetComponent<_manager>();
		uiManager = GameObject.Find("_manager").GetComponent<_UImanager>();

		sh1 = Shader.Find("Standard");
		sh2 = Shader.Find("Outlined/Diffuse");

		clearBoat();
		// Set after clearBoat; 4 is the teleportation type in _caseEvent's numbering.
		currentCaseType = 4;
	}

	void OnMouseOver(){
		// Hover feedback is for the current nation's own ships only: an outline while active,
		// popup 19/20 before moving and 21/22 after.
		if(manager.currentNation == selfNation){
			if(isActive){
				this.GetComponent<MeshRenderer>().material.shader = sh2;
			}

			if(isMoved == false){
					//FRIGATE
				if(selfType == 1){
					uiManager.showHelppopup(19);
				}
					//GALLION
				if(selfType == 2){
					uiManager.showHelppopup(20);
				}
			}
			else{
					//FRIGATE
				if(selfType == 1){
					uiManager.showHelppopup(21);
				}
					//GALLION
				if(selfType == 2){
					uiManager.showHelppopup(22);
				}
			}

		}
	}

	void OnMouseExit(){
		// A selected ship keeps its outline after the mouse leaves.
		if(selfSelected == false){
			this.GetComponent<MeshRenderer>().material.shader = sh1;
		}

		uiManager.hideHelppopup();
	}

	public void clearBoat(){
		this.GetComponent<MeshRenderer>().material.shader = sh1;
		selfSelected = false;
		isMoved = false;
		movable = false;
		conquerable = false;
		touchable = false;
		bonusable = false;
		usedCrew = false;
		usedBonus = false;

		// compBlocked is not reset here; only clearPreviousCompetence clears it.
		clearCompetence();
		clearDefense();
		clearMoreBonus();
	}

	//COMPETENCES
	public void addCompetence(){
		//DEPLACEMENT
		if(selfCompetence==1){
			addDeplacement();
		}
		//TELEPORTATION
		if(selfCompetence==2){
			addTeleportation();
		}
		//INVINCIBLE
		if(selfCompetence==3){
			addInvincible();
		}
		//RANGE
		if(selfCompetence==4){
			addRange();
		}
		//UNMOVABLE
		if(selfCompetence==5){
			addUnmovable();
		}
		//BLOCKED
		if(selfCompetence==6){
			addBlock();
		}
	}

	public int currentCompetence(){
		return selfCompetence;
	}


	public int currentDeplacement(){
		return compDeplacement;
	}	
	public int currentRange(){
		return compRange;
	}

	void addDeplacement(){
		Debug.Log("Movement");
		// findMoves adds this to the base move, so a base of 3 becomes 5.
		compDeplacement+=2;
	}

	void addTeleportation(){
		Debug.Log("Telportation");
		// Walks the "case" children of every added tile, and each one lights itself if it is a
		// teleport tile on a planet the current nation owns.
		if(manager.tilesAdded.Count>0){
			foreach(GameObject temp in manager.tilesAdded){
				foreach(Transform child in temp.transform){
					if(child.gameObject.tag == "case"){
						child.GetComponentInChildren<_caseEvent>().findTeleportation();
					}
				}
			}
		}
	}

	public void addInvincible(){
		Debug.Log("Invincible");
	}

	void addRange(){
		Debug.Log("Range");
		compRange ++;
	}

	void addUnmovable(){
		Debug.Log("Unmovable");
		compUnmovable = true;
	}
	public void addBlock(){
		Debug.Log("Blocked");
		// Sets a manager-wide flag, not this ship's compBlocked.
		manager.currentCanBlock = true;
	}

	void clearCompetence(){
		compDeplacement = 0;
		compUnmovable = false;
		compRange = 0;
	}
	public void clearPreviousCompetence(){
		compBlocked = false;
	}


	public void clearDefense(){
		usedDefense = 0;
	}
	public void addDefense(){
		usedDefense++;
	}

	public int currentMoreBonus(){
		return usedMoreBonus;
	}

	public void clearMoreBonus(){
		usedMoreBonus = 0;
	}

	public void addMoreBonus(){
		usedMoreBonus++;
	}




	void Update () {
	
	}

	public Color32 returnColor(){
		Color32 colorBoat = new Color32();
		// Nations other than 1 and 2, including 0, get the default Color32, all zeros.
		if(selfNation==1){
			colorBoat = new Color32(127,35,25,255);
		}
		if(selfNation==2){
			colorBoat = new Color32(31,34,67,255);
		}
		return colorBoat;
	}

	public Color32 returnColorSelected(){
		Color32 colorBoat = new Color32();
		if(manager.currentNation==1){
			colorBoat = new Color32(213,57,40,255);
		}
		if(manager.currentNation==2){
			colorBoat = new Color32(92,100,193,255);
		}
		return colorBoat;
	}

	public void clearConquerable(){
		conquerable = false;
		clearColor();
	}
	public void canConquer(){
		this.GetComponent<MeshRenderer>().material.shader = sh2;
		this.GetComponent<MeshRenderer>().material.color = returnColorSelected();
		selfSelected = true;
		conquerable = true;
	}

	public void clearUsable(){
		usable = false;
		clearColor();
	}
	public void canBeUsed(){
		this.GetComponent<MeshRenderer>().material.shader = sh2;
		this.GetComponent<MeshRenderer>().material.color = returnColorSelected();
		usable = true;
		selfSelected = true;
	}

	public void clearBonusable(){
		bonusable = false;
	}
	public void canBeBonused(){
		this.GetComponent<MeshRenderer>().material.shader = sh2;
		this.GetComponent<MeshRenderer>().material.color = returnColorSelected();
		bonusable = true;
		selfSelected = true;
	}

	public void canBeTouch(){
		this.GetComponent<MeshRenderer>().material.shader = sh2;
		this.GetComponent<MeshRenderer>().material.color = returnColorSelected();
		touchable = true;
		selfSelected = true;

		// A touchable ship is also made active, so OnMouseDown will accept the click that destroys
		// it.
		beActive();
	}

	public void selectColor(){
		this.GetComponent<MeshRenderer>().material.shader = sh2;
		this.GetComponent<MeshRenderer>().material.color = returnColorSelected();
	}

	public void clearColor(){
		this.GetComponent<MeshRenderer>().material.shader = sh1;
		this.GetComponent<MeshRenderer>().material.color = returnColor();
	}

	public void defineBoat(int nation, int type, int deplacement, int range, int competence){
		selfNation=nation;
		selfType=type;
		selfDeplacement=deplacement;
		selfRange = range;
		selfCompetence = competence;

		if(nation==1){
			// Nation 1 ships are turned 180 degrees about Y at setup.
			this.transform.Rotate (new Vector3 (0, 180, 0));
		}

		clearColor();
	}
	public void defineMovement(GameObject caseSelected){
		// The parent is moved, not this object, with height fixed at 0.1.
		this.transform.parent.position = new Vector3(caseSelected.transform.position.x, 0.1f, caseSelected.transform.position.z);
		currentCaseType = caseSelected.GetComponentInChildren<_caseEvent>().selfType;
		currentCaseObject = caseSelected;

		// Priority is bonus, then crew, then a normal move; only a normal move sets isMoved, so
		// bonus or crew moves leave the ship free to move again.
		if(usedBonus){
			usedBonus = false;


		}else
		if(usedCrew){
			usedCrew = false;

		}else{
			isMoved = true;

		}

		selfSelected = false;
		manager.clearRoads();
	}
	private void findMoves(){
		// Acts only on the current nation's ship while the manager's currentAction is 3.
		if(manager.currentNation == selfNation && manager.currentAction == 3){
			manager.clearRoads();
			selectColor();
			manager.currentBoat = this.transform.gameObject;
			// For example, base move 3 with one Movement competence (+2) gives 5.
			manager.currentBoatDeplacement = selfDeplacement + compDeplacement;
			manager.currentBoatRange = selfRange + compRange;
			manager.findBoatMoves();
		}
	}



	public GameObject findCasePlanet(){
		GameObject caseP = null;
		Collider[] hitColliders = Physics.OverlapSphere(GetComponent<BoxCollider>().bounds.center, .1f);
		foreach(Collider hits in hitColliders){
			// If several teleport tiles overlap the ship, the last one found wins; with none the
			// result is null.
			if(hits.transform.gameObject.tag=="case" && hits.transform.gameObject.GetComponentInChildren<_caseEvent>().selfType == 4){
				caseP = hits.transform.gameObject;
			}
		}
		return caseP;
	}

	public void beActive(){
		isActive = true;
	}

	public void beSelected(){
		selfSelected = true;
	}

	public void unActive(){
		isActive = false;
		clearSelection();
	}

	public void clearSelection(){
		selfSelected = false;
		movable = false;
		usable = false;
		bonusable = false;
		touchable = false;
		clearColor();
	}



	void OnMouseDown(){

		// Clicks on inactive ships are ignored.
		if(isActive){
			if(selfSelected == false){
				// On the first click only unmoved, unblocked ships start a move selection.
				if(isMoved == false && compBlocked==false){ //FIND MOVES
					findMoves();
					selfSelected = true;
					movable = true;
					this.GetComponent<MeshRenderer>().material.shader = sh2;
				}
			}
			else{

				// A second click on a ship selected only for movement cancels it: roads are
				// cleared and possibilities recomputed.
				if(touchable==false && usable==false && bonusable==false && conquerable==false && movable == true){ //DESELECT SELECTION
					manager.clearRoads();
					manager.clearPossibilities();
					manager.checkPossibilities();
				}


				if(usable){//SELECT CREW USE
					usedCrew = true;
					manager.currentBoat = this.transform.gameObject;
					manager.toggleCrewVessels();
				}


				if(bonusable){//SELECT BONUS USE
					usedBonus = true;
					manager.currentBoat = this.transform.gameObject;
					manager.toggleBonusVessels();
				}


				// The flags are not exclusive, so several of these actions can run on one click,
				// in this order.
				if(conquerable){//SELECT PLANET CONQUEST
					conquerable = false;
					manager.currentBoat = this.transform.gameObject;
					manager.constructPlanet(currentCaseObject);
				}

				if(touchable){ // TOUCH
					// For example, with usedDefense at 1 the first hit drops it to 0 and the
					// second hit destroys the ship.
					if(usedDefense<=0){
						manager.destroyShip(this.transform.gameObject, selfType);
					}
					else{
						usedDefense-=1;
					}
					manager.clearPossibilities();
					manager.clearRoads();
					manager.checkPossibilities();
				}
			}
		}



	}

}
