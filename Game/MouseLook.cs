/*
 * Aims the camera from device tilt, within yaw and pitch limits that Awake picks from the
 * "vehicle" preference. Yaw and pitch are kept in the static rotationX and rotationY, so they are
 * shared by every instance and outlive it; Awake seeds them from helicopter_script. Each Update
 * sets the look sensitivity from the Flir_camera field of view and the target-lock state. In FLIR
 * mode it adds scaled acceleration to the angles, clamps them and rebuilds the local rotation;
 * outside FLIR it faces the target and stores that rotation. Calibrate returns the camera to the
 * position that Start recorded.
 */
using System;
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
[Serializable]
public class MouseLook : MonoBehaviour {
	
	public RotationAxes axes;
	
	public float sensitivityX;
	
	public float sensitivityY;
	
	public float minimumX;
	
	public float maximumX;
	
	public float minimumY;
	
	public float maximumY;
	
	/// <summary>
	/// Yaw in degrees about the up axis. It is static, so all MouseLook components share it.
	/// </summary>
	[NonSerialized]
	public static float rotationX;
	
	[NonSerialized]
	public static float rotationY;
	
	/// <summary>
	/// Local rotation captured in Start, which Update composes the constructor-time offsets onto.
	/// </summary>
	private Quaternion originalRotation;
	
	public Vector3 myCamPos;
	
	public Vector3 restPosition;
	
	public Quaternion calibrationRotation;
	
	/// <summary>
	/// Static request flag that Update consumes by calling Calibrate and then clearing it, so each
	/// request runs once.
	/// </summary>
	[NonSerialized]
	public static bool calibrateFlir;
	
	public Quaternion xQuaternion;
	
	public Quaternion yQuaternion;
	
	public Quaternion flir_rotation;
	
	public Transform player;
	
	public Quaternion tempPosition;
	
	public GameObject Flir_Camera;
	
	/// <summary>
	/// Set per vehicle in Awake. While no target is locked, it selects the smaller sensitivity
	/// factor, 10 instead of 12.
	/// </summary>
	private bool minigun;
	
	/// <summary>
	/// These defaults hold until Awake overrides the limits. xQuaternion and yQuaternion are built
	/// from the static angles as they stand at construction and are never rebuilt.
	/// </summary>
	public MouseLook() {
		this.axes = RotationAxes.MouseXAndY;
		this.sensitivityX = 15F;
		this.sensitivityY = 15F;
		this.minimumX = -360F;
		this.maximumX = 360F;
		this.minimumY = -60F;
		this.maximumY = 60F;
		this.restPosition = new Vector3(0F, 0F, -1F);
		this.xQuaternion = Quaternion.AngleAxis(MouseLook.rotationX, Vector3.up);
		this.yQuaternion = Quaternion.AngleAxis(MouseLook.rotationY, Vector3.left);
	}
	
	/// <summary>
	/// Compares the stored vehicle name against a fixed list, and any other name takes the final
	/// branch: yaw limits -135 to -35 and no minigun. Vehicles whose branch sets no pitch limits
	/// keep the default -60 to 60.
	/// </summary>
	public virtual void Awake() {
		this.Flir_Camera = GameObject.Find("Flir_camera");
		if (PlayerPrefs.GetString("vehicle") == "apache" | PlayerPrefs.GetString("vehicle") == "cobra" | PlayerPrefs.GetString("vehicle") == "kiowa" | PlayerPrefs.GetString("vehicle") == "tiger") {
			minigun = false;
			this.minimumX = -140F;
			this.maximumX = 140F;
		}
		else {
			if (PlayerPrefs.GetString("vehicle") == "v22") {
				minigun = false;
				this.minimumX = -360F;
				this.maximumX = 360F;
				this.minimumY = -80F;
				this.maximumY = -10F;
			}
			else {
				if (PlayerPrefs.GetString("vehicle") == "mi24") {
					minigun = true;
					this.minimumX = -140F;
					this.maximumX = 140F;
				}
				else {
					if (PlayerPrefs.GetString("vehicle") == "ka50") {
						minigun = true;
						this.minimumX = -140F;
						this.maximumX = 140F;
					}
					else {
						if (PlayerPrefs.GetString("vehicle") == "uh60") {
							minigun = true;
							this.minimumX = -130F;
							this.maximumX = -50F;
						}
						else {
							if (PlayerPrefs.GetString("vehicle") == "oh6") {
								minigun = false;
								this.minimumX = -130F;
								this.maximumX = -50F;
								this.minimumY = -40F;
								this.maximumY = 10F;
							}
							else {
								if (PlayerPrefs.GetString("vehicle") == "stealthhawk") {
									minigun = true;
									this.minimumX = -135F;
									this.maximumX = -45F;
									this.minimumY = -40F;
									this.maximumY = 10F;
								}
								else {
									if (PlayerPrefs.GetString("vehicle") == "uh1") {
										minigun = true;
										this.minimumX = -135F;
										this.maximumX = -35F;
									}
									else {
										if (PlayerPrefs.GetString("vehicle") == "ch53") {
											minigun = true;
											this.minimumX = 30F;
											this.maximumX = 120F;
										}
										else {
											minigun = false;
											this.minimumX = -135F;
											this.maximumX = -35F;
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Seeds the shared angles from helicopter_script's values instead of from zero.
		MouseLook.rotationX = helicopter_script.xHeli;
		MouseLook.rotationY = helicopter_script.yHeli;
	}
	
	public virtual void Update() {
		if (Flir_script.Apache == true) {
			if (GUI_gun.shooting == true) {
				this.animation.Play("shake_animation");
			}
			else {
				this.animation.Stop("shake_animation");
			}
		}
		// With no target locked, the factor depends only on minigun. The wide and narrow branches
		// compute the same values.
		if (target_helfires.locked != true) {
			if (Flir_fov.wide == true) {
				if (minigun != true) {
					// Update divides tilt by this value, so a narrower field of view gives finer
					// steps. With factor 12, a 30° view gives 0.4 and a 15° view gives 0.8.
					this.sensitivityX = ((1F / (Flir_Camera.camera.fieldOfView) * 12F));
					this.sensitivityY = ((1F / (Flir_Camera.camera.fieldOfView) * 12F));
				}
				else {
					this.sensitivityX = ((1F / (Flir_Camera.camera.fieldOfView) * 10F));
					this.sensitivityY = ((1F / (Flir_Camera.camera.fieldOfView) * 10F));
				}
			}
			else {
				if (minigun != true) {
					this.sensitivityX = ((1F / (Flir_Camera.camera.fieldOfView) * 12F));
					this.sensitivityY = ((1F / (Flir_Camera.camera.fieldOfView) * 12F));
				}
				else {
					this.sensitivityX = ((1F / (Flir_Camera.camera.fieldOfView) * 10F));
					this.sensitivityY = ((1F / (Flir_Camera.camera.fieldOfView) * 10F));
				}
			}
		}
		else {
			// With a target locked, the factor is 20 in wide view and 10 in narrow view, for any
			// vehicle.
			if (Flir_fov.wide == true) {
				this.sensitivityX = ((1F / (Flir_Camera.camera.fieldOfView) * 20F));
				this.sensitivityY = ((1F / (Flir_Camera.camera.fieldOfView) * 20F));
			}
			else {
				this.sensitivityX = ((1F / (Flir_Camera.camera.fieldOfView) * 10F));
				this.sensitivityY = ((1F / (Flir_Camera.camera.fieldOfView) * 10F));
			}
		}
		if (MouseLook.calibrateFlir == true) {
			this.Calibrate();
			MouseLook.calibrateFlir = false;
		}
		// Sets the base pose; when FLIR is active and the game isn't paused, the assignments below
		// replace it in the same frame.
		this.transform.localRotation = this.originalRotation * this.xQuaternion * this.yQuaternion;
		Quaternion xRotation = default(Quaternion);
		Quaternion yRotation = default(Quaternion);
		if (Flir_script.inFlir == true) {
			Vector3 accel = Input.acceleration;
			if (!Pause_script.pauseValue) {
				if (MouseLook.calibrateFlir == true) {
					this.Calibrate();
					MouseLook.calibrateFlir = false;
				}
				if (this.axes == RotationAxes.MouseXAndY) {
					if (Flir_fov.wide == true) {
						// Wide view halves the divisor. With sensitivity 0.4, an x acceleration of
						// 0.1 moves yaw by 0.1 / 0.2 = 0.5°, against 0.25° in the narrow branch.
						MouseLook.rotationX = (MouseLook.rotationX - (-helicopter_script.accelerator.x / (this.sensitivityX * 0.5F)));
						MouseLook.rotationY = (MouseLook.rotationY - (helicopter_script.accelerator.y / (this.sensitivityY * 0.5F)));
						MouseLook.rotationX = MouseLook.ClampAngle(MouseLook.rotationX, this.minimumX, this.maximumX);
						MouseLook.rotationY = MouseLook.ClampAngle(MouseLook.rotationY, this.minimumY, this.maximumY);
					}
					else {
						MouseLook.rotationX = (MouseLook.rotationX - (-helicopter_script.accelerator.x / this.sensitivityX));
						MouseLook.rotationY = (MouseLook.rotationY - (helicopter_script.accelerator.y / this.sensitivityY));
						MouseLook.rotationX = MouseLook.ClampAngle(MouseLook.rotationX, this.minimumX, this.maximumX);
						MouseLook.rotationY = MouseLook.ClampAngle(MouseLook.rotationY, this.minimumY, this.maximumY);
					}
					xRotation = Quaternion.AngleAxis(MouseLook.rotationX, Vector3.up);
					yRotation = Quaternion.AngleAxis(MouseLook.rotationY, Vector3.left);
				}
				this.transform.localRotation = flir_rotation;
				this.transform.localRotation = (xRotation * yRotation);
			}
		}
		else {
			// Outside FLIR, any rigidbody is kept from rotating, so only LookAt turns the object.
			if (this.rigidbody)
				this.rigidbody.freezeRotation = true;
			if (target_helfires.targetPos != null) {
				// Faces the target every frame and keeps the resulting local rotation in
				// flir_rotation.
				this.transform.LookAt(target_helfires.targetPos);
				this.flir_rotation = this.transform.localRotation;
			}
		}
	}
	
	/// <summary>
	/// Records the position and local rotation that Calibrate and Update rebuild from. Freezing the
	/// rigidbody's rotation stops physics from turning the camera.
	/// </summary>
	public virtual void Start() {
		this.myCamPos = this.transform.position;
		if (this.rigidbody)
			this.rigidbody.freezeRotation = true;
		this.originalRotation = this.transform.localRotation;
	}
	
	/// <summary>
	/// Wraps by at most one turn before clamping. For example, -400 becomes -40 and lies inside
	/// -60..60, while -800 becomes -440 and clamps to the minimum.
	/// </summary>
	public static float ClampAngle(float angle, float min, float max) {
		if (angle < -360F)
			angle = (angle + 360F);
		if (angle > 360F)
			angle = (angle - 360F);
		return Mathf.Clamp(angle, min, max);
	}
	
	/// <summary>
	/// Zeroes the shared angles, but the next FLIR update still clamps them. With the ch53 yaw
	/// limits of 30 to 120, yaw returns to 30.
	/// </summary>
	public virtual void Calibrate() {
		this.transform.position = this.myCamPos;
		MouseLook.rotationX = 0F;
		MouseLook.rotationY = 0F;
	}
}
