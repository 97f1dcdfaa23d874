/*
 * Once the static crashedHelicopter flag is set, replaces this object's mesh and material with the
 * wreck versions assigned in the Inspector, and reapplies them every frame while the flag stays
 * true.
 */
using UnityEngine;

public class Destroy_change_material : MonoBehaviour {
	
	public MeshFilter VrakMesh;
	public Material Vrak_Mat;
	
	void  Awake (){
		
		
	}
	
	
	void  Update (){
		if(helicopter_script.crashedHelicopter == true){
			bool done = false;
			if(done == false){
				GetComponent<MeshFilter>().mesh = VrakMesh.mesh;
				renderer.material = Vrak_Mat;
				done = true;
			}
			
		}
		
	}
	
	
	
}
