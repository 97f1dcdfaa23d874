/*
 * Awake sets lowRes and stores 0 under "Levels_open" in PlayerPrefs. Each Update then loads
 * Main_menu_LO if lowRes is true and Main_menu otherwise, but only when Application.genuine is
 * true. LOres and HIres load the same scenes after a one-second wait.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Resolution_script : MonoBehaviour
{
	public static bool lowRes;	
	public static bool newIpadRes;
	public static bool ipad3;
	
	public virtual void  Awake (){
		if(iPhoneSettings.generation == iPhoneGeneration.iPhone4 || Screen.width == 960){
			lowRes = false;
		}
		else{
			lowRes = false;
		}
		
		PlayerPrefs.SetInt("Levels_open",0);
	}

	public virtual void  Update (){
		bool isTrue = true;
		if(!Application.genuine) return;
		if(lowRes == isTrue){
			Application.LoadLevel("Main_menu_LO");
		}
		else{
			Application.LoadLevel("Main_menu");
		}
	}
	
	public virtual IEnumerator  LOres (){
		yield return new WaitForSeconds(1);
		
		Application.LoadLevel("Main_menu_LO");
		
		yield return null;
	}
	
	public virtual IEnumerator  HIres (){
		yield return new WaitForSeconds(1);
		
		Application.LoadLevel("Main_menu");
		
		yield return null;
	}
}
