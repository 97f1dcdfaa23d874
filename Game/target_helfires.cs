/*
 * Drives a target lock in the FLIR and cockpit views. Update casts a ray along the active view
 * camera to set the crosshair flag and to confirm or drop a lock. Search turns a lock into a
 * screen position, and OnGUI, which Unity calls after Update, draws a marker there. Lock state is
 * shared through static fields, so other scripts read and write the same lock. This class sets
 * locked only when a pending tempLocked request is confirmed by the ray, or, in Laser_only FLIR
 * mode, when any ray hits an Enemy.
 */
using System;
using System.Linq;
using UnityEngine;

[Serializable]
public class target_helfires : MonoBehaviour
{
	public Texture aTexture;
	public Texture bTexture;
	public Texture cTexture;
	public Texture dTexture;
	public Camera CockpitCamera;
	public Camera FlirCockpitCamera;
	public Camera FlirCamera;
	public static Vector3 screenPos;
	public int yOffset;
	public int xOffset;
	/// <summary>
	/// Set from mytargets[curtarget] each frame a view is active. This class never changes
	/// curtarget.
	/// </summary>
	public static Transform target;
	public static GameObject[] mytargets;
	public static int curtarget;
	public float camToObjZ;
	public Vector3 horizontalMin;
	public Vector3 horizontalMax;
	public bool Laser_only;
    public float range = 100000;
	public static bool target1;
	public static bool target2;
	public static bool target3;
	
	public static bool locked;
	public static bool lockTapped;
	public static Transform targetPos;
	/// <summary>
	/// Marks a pending lock. While it is set and locked is not, Update recasts the ray and either
	/// locks on an Enemy hit or clears both flags. This class only ever clears it.
	/// </summary>
	public static bool tempLocked;
	/// <summary>
	/// True while the view ray points at an Enemy. Outside Laser_only mode it only updates while
	/// there is no lock and no pending lock.
	/// </summary>
	public static bool cross_active;
	public Transform tempTarget;
	/// <summary>
	/// Holds the last ray result, which Search reads. Frames that cast no ray keep the old hit.
	/// </summary>
	public RaycastHit hit;
	
	
	public virtual void Awake ()
	{
		useGUILayout = false;
		guiTexture.enabled = false;
		// The list is rebuilt every frame a view is active, so enemies that appear later are
		// included.
		mytargets = GameObject.FindGameObjectsWithTag("Enemy");
		locked = false;
		lockTapped = false;
	}
	
	/// <summary>
	/// Returns null on every path. The early returns skip Search, so screenPos and the GUI texture
	/// keep their previous state for that frame.
	/// </summary>
	public virtual object Update ()
	{
		
		//IN FLIR
		if(Flir_script.inFlir)
		{
			
			mytargets = GameObject.FindGameObjectsWithTag("Enemy");

			//track targets
			if (mytargets.Length > 0)
				target = mytargets[curtarget].transform;
		
				//raycast from here
				if (!Laser_only) //if flir can lock
				{
					// Without a lock or pending lock, this ray only drives the crosshair and never
					// sets locked.
					if (!tempLocked && !locked && Physics.Raycast(FlirCamera.transform.position, 
						FlirCamera.transform.forward, out hit) && hit.collider.gameObject != null) {
				
						if (hit.collider.gameObject.CompareTag("Enemy")) {
		            
		         	   	cross_active = true;
		     			}
						else
							cross_active = false;
					}
				}
				//if laser only, then target chosen from "GUI_target_switch" script
				else if (Physics.Raycast(FlirCamera.transform.position, 
					FlirCamera.transform.forward, out hit)) {
					
						// For a hit named target2: the target1 test clears cross_active, the
						// target2 test sets it, and the target3 else restores it from target1 ||
						// target2. So cross_active ends true exactly when any of the three names
						// is hit.
						if(hit.collider.gameObject.name == "target1")
						{
							target1 = true;
							cross_active = true;
						}
						else
						{
							target1 = false;
							cross_active = false;
						}
						
						if(hit.collider.gameObject.name == "target2")
						{
							target2 = true;
							cross_active = true;
						}
						else
						{
							target2 = false;
							cross_active = false;
						}
						
						if(hit.collider.gameObject.name == "target3")
						{
							target3 = true;
							cross_active = true;
						}
						else
						{
							target3 = false;
							cross_active = target1 || target2;
						}
					
					// In Laser_only mode any Enemy under the ray locks at once, with no tempLocked
					// step.
					if (hit.collider.gameObject.CompareTag("Enemy")) {
				
				            if (!locked)
				                locked = true;
						}
						
				        else { //if looking at something else
				            locked = false;
				            tempLocked = false;
				            return null; 
				            
				        }
				}
				//**only reason for this is to catch false locked, other wise it only checks one now** 
			if(!Laser_only && tempLocked && !locked)
			{
					// Confirms the pending lock: an Enemy hit sets locked, any other hit clears
					// both flags and returns, and a miss falls through.
					if (Physics.Raycast(FlirCamera.transform.position, 
							FlirCamera.transform.forward, out hit) && hit.collider.gameObject != null) {
			
						if (hit.collider.gameObject.CompareTag("Enemy")) {			
			            	  if (!locked)
			              		  locked = true;
			          		}	
			        
						else // if looking at something else (master)
				            {   locked = false;
				                tempLocked = false;
								return null;
				             
				            }						
		        }
				// Reached on a miss or after a confirmed lock, so a pending request lasts at most
				// one frame.
				tempLocked = false; 
			}
		}
	
	//IN COCKPIT
	if(Flir_script.inCockpit)
		{
			
			// Cockpit rays use FlirCockpitCamera, while Search projects with CockpitCamera. Unlike
			// the FLIR branch, the confirm step below does not test Laser_only.
			mytargets = GameObject.FindGameObjectsWithTag("Enemy");
		
			//track targets
			if (mytargets.Length > 0)
				target = mytargets[curtarget].transform;
			//raycast from here
				if (!tempLocked && !locked && Physics.Raycast(FlirCockpitCamera.transform.position, 
					FlirCockpitCamera.transform.forward, out hit) && hit.collider.gameObject != null) {
			
					if (hit.collider.gameObject.CompareTag("Enemy")) {
	            
	         	   		cross_active = true;
	     			}
					else
						cross_active = false;
				}
				
			
			//**only reason for this is to catch false locked, otherwise it only checks one
													
			if(tempLocked && !locked)
				{
					//raycast from here
						if (Physics.Raycast(FlirCockpitCamera.transform.position, 
							FlirCockpitCamera.transform.forward, out hit) && hit.collider.gameObject != null) {
				
							if (hit.collider.gameObject.CompareTag("Enemy")) {			
				            	  if (!locked)
				              		  locked = true;
				          		}	
				        
							else
					            {   locked = false;
					                tempLocked = false;
					             
					                return null;
					            }						
						}
				            tempLocked = false;
				}
		}
			
				
	      Search();
	     return null;
	}

/// <summary>
/// Only one marker is drawn per frame: the cockpit is tested first, then FLIR, then Laser_only
/// FLIR. Only the cockpit branch checks pause.
/// </summary>
public virtual void OnGUI () 
{

   	//GUI stuff for cockpit first then FLIR 
	if(Flir_script.inCockpit && !Map_script.showMap && !Pause_script.pauseValue && locked)
	{
		// Positive z hides targets behind the camera, and positive x and y skip points past the
		// left or bottom edge. The right and top edges are not checked.
		if(!(screenPos.x <= 0) && !(screenPos.y <= 0) && !(screenPos.z <= 0))
       {
           if (GUI_Hud.greenHud)
           {
               // GUI y runs from the top, so it is flipped. With Screen.height 768, screenPos
               // (400, 300) and zero offsets, the 30 px marker's corner is at (400, 468). lowRes
               // halves the size.
               if(Resolution_script.lowRes)
                GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset,
                                         15, 15), aTexture, ScaleMode.ScaleToFit, true, 0);
		        else
                    GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset,
                                         30, 30), aTexture, ScaleMode.ScaleToFit, true, 0);
           }
           else if(!GUI_Hud.greenHud) 
           {
            if(Resolution_script.lowRes)
                GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset,
                                         15, 15), bTexture, ScaleMode.ScaleToFit, true, 0);
           else
			    GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset,
                                         30, 30), bTexture, ScaleMode.ScaleToFit, true, 0);
           }
		}
	}
	else if(Flir_script.inFlir && !Map_script.showMap && locked && !Laser_only)
	{
		// The FLIR lock marker is 50 px, or 25 in low resolution, and uses cTexture for the green
		// HUD and dTexture otherwise.
		if(!(screenPos.x <= 0) && !(screenPos.y <= 0) && !(screenPos.z <= 0))
       {
           if (GUI_Hud.greenHud)
           {
               if(Resolution_script.lowRes)
			    GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset,
                                         25, 25), cTexture, ScaleMode.ScaleToFit, true, 0);
               else
                   GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset,
                                         50, 50), cTexture, ScaleMode.ScaleToFit, true, 0);
           }
               else
           {
               if (Resolution_script.lowRes)
                   GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset,
                                         25, 25), dTexture, ScaleMode.ScaleToFit, true, 0);
               else
                   GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset,
                                         50, 50), dTexture, ScaleMode.ScaleToFit, true, 0);
           }
	  }
	}
	//used with GUI_target_switch script - > Map1's APACHE***
	else if(Laser_only && Flir_script.inFlir && !Map_script.showMap && locked)
		{
		// The Laser_only marker is twice the FLIR lock size: 100 px, or 50 in low resolution.
		if(!(screenPos.x <= 0) && !(screenPos.y <= 0) && !(screenPos.z <= 0))
           {
               if (GUI_Hud.greenHud)
               {
                   if(Resolution_script.lowRes)
                    GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset,
                                         50, 50), cTexture, ScaleMode.ScaleToFit, true, 0);
                   else
                       GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset,
                                         100, 100), cTexture, ScaleMode.ScaleToFit, true, 0);
               }
               else
               {
                   if(Resolution_script.lowRes)
     			    GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset,
                                         50, 50), dTexture, ScaleMode.ScaleToFit, true, 0);
                   else
                       GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset,
                                         100, 100), dTexture, ScaleMode.ScaleToFit, true, 0);
               }
		}
	}
}
	
				
	public virtual void Search ()
	{
		// While locked, the target follows any Enemy hit. If there is no such hit and the last
		// target is gone, the lock is lost; Unity's null test also reports destroyed objects.
		if(locked)
		{
			guiTexture.enabled = true;
			
			//use hit with new enemy target
			if (hit.collider != null && hit.collider.gameObject.CompareTag("Enemy"))
				targetPos = hit.collider.gameObject.transform;
			//no target (destroyed or never hit): the lock is lost
			else if (targetPos == null)
				locked = false;

			//use FLIR screenpoints
			if(locked && Flir_script.inFlir)
				screenPos = FlirCamera.WorldToScreenPoint(targetPos.position);
			// Once locked turns false, neither projection runs and screenPos keeps its last value.
			if(locked && Flir_script.inCockpit)
				screenPos = CockpitCamera.WorldToScreenPoint(targetPos.position);	
		}
		
		else
		{
			guiTexture.enabled = false;}
	}

}
