/*
 * Orbits a camera around its parent transform. Each frame the parent's rotation eases toward the
 * localRotation target, and the camera's local z eases toward minus cameraDistance. Right-drag
 * sets the camera's x/y offset and the scroll wheel sets the distance. Setting respawnCam from
 * outside snaps the targets to a nation-dependent preset on the next Update. The preset is 75°
 * pitch at distance 6 normally, or 90° pitch at distance 14 when cameraPhase1 is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class _cameraOrbit : MonoBehaviour {
	private _manager manager;

	private Transform xCamera;
	private Transform xParent;
	protected float cameraDistance = 10f;
	protected Vector3 localRotation;

	private float tempX;
	private float tempY;

	public float MouseSensitivity = 4f;
	public float ScrollSensitvity = 2f;
	public float OrbitDampening = 5f;
	public float ScrollDampening = 2f;

	public bool cameraDisabled = true;
	public bool cameraPhase1;
	public bool respawnCam;




	void Start()
	{
		manager = GameObject.Find("_manager").GetComponent<_manager>();

		xCamera = this.transform;
		xParent = this.transform.parent;

		// Pitch 75 and yaw 180 are the same values setCameraP1 uses, so the opening view is nation
		// 1's side.
		localRotation.y = 75;
		localRotation.x = 180;
	}

	public void setCameraP2(){
		localRotation.y = 75;
		localRotation.x = 0;
	}

	public void setCameraP1(){
		localRotation.y = 75;
		localRotation.x = 180;
	}



	void Update()
	{
		if(Input.GetKeyDown(KeyCode.LeftShift)){
			cameraDisabled = !cameraDisabled;
		}

		if (!cameraPhase1) {
			// respawnCam is consumed once: the targets and offsets are reset and the flag cleared,
			// so mouse input applies again from the next frame.
			if(respawnCam){
				if(manager.currentNation == 1){
					setCameraP1();
				}
				else{
					setCameraP2();
				}

				tempX = 0;
				tempY = 0;
				cameraDistance = 6;
				respawnCam = false;
			}
			else{
				if (Input.GetMouseButton (1)) {
					if (Input.GetAxis ("Mouse X") != 0f || Input.GetAxis ("Mouse Y") != 0f) {
						// The offset is built from the current local position, with the axis
						// divided by 5; for example, a Mouse X of 0.5 shifts x by -0.1.
						tempX = xCamera.localPosition.x - Input.GetAxis ("Mouse X") / 5f;
						tempY = xCamera.localPosition.y - Input.GetAxis ("Mouse Y") / 5f;
					} else {
						tempX = xCamera.localPosition.x;
						tempY = xCamera.localPosition.y;
					}
				}
				if (Input.GetAxis ("Mouse ScrollWheel") != 0f) {
					float ScrollAmount = Input.GetAxis ("Mouse ScrollWheel") * ScrollSensitvity;
					// The step scales with the current distance. At distance 10, axis 0.1 and
					// sensitivity 2 give 0.2 * 3 = 0.6, so the distance becomes 9.4 before
					// clamping to 3.5..15.
					ScrollAmount *= (this.cameraDistance * 0.3f);
					this.cameraDistance += ScrollAmount * -1f;

					this.cameraDistance = Mathf.Clamp (this.cameraDistance, 3.5f, 15f);
				}
			}
		}
		else{

			if(respawnCam){
				if(manager.currentNation == 1){
					localRotation.y = 90;
					localRotation.x = 180;
				}
				else{
					localRotation.y = 90;
					localRotation.x = 0;
				}

				tempX = 0;
				tempY = 0;
				cameraDistance = 14;
				respawnCam = false;
			}


		}



		// localRotation.y is used as the pitch (Euler x) and localRotation.x as the yaw (Euler y).
		Quaternion QT = Quaternion.Euler (localRotation.y, localRotation.x, 0);
		xParent.rotation = Quaternion.Lerp(xParent.rotation, QT, Time.deltaTime * OrbitDampening);

		// tempX/tempY are applied directly, while only z is smoothed, so zoom eases but panning
		// does not.
		this.xCamera.localPosition = new Vector3 (tempX, tempY, Mathf.Lerp(this.xCamera.localPosition.z, this.cameraDistance * -1f, Time.deltaTime * this.ScrollDampening));
	}
}
