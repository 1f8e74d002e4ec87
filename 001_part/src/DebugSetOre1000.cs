/*
 * Debug cheat: the first frame cheatActive is set, it reveals this object's renderer and box
 * collider; clicking it then adds oreToAdd to the "Total Ore" PlayerPrefs value.
 */
using UnityEngine;
[System.Serializable]
public class DebugSetOre1000 : MonoBehaviour {

	public int oreToAdd = 1000;
	
	private int availableOre;
	public bool cheatActive;
	public Renderer rend;
	public BoxCollider col;
	/// <summary>
	/// Makes the reveal happen once; clearing cheatActive later does not hide the object again.
	/// </summary>
	private bool CheatActivatedInScene = false;

	public void  Start (){
		rend = GetComponent<Renderer>();
		col = GetComponent<BoxCollider>();
	}

	public void  Update (){
		bool isEqual= true;
		if(cheatActive == isEqual && CheatActivatedInScene == false){
			rend.enabled = true;
			col.enabled = true;
			CheatActivatedInScene = true;
		}
	}

	public void  OnMouseDown (){
		// GetInt returns 0 when the key is absent, so the first click on a fresh save stores
		// exactly oreToAdd.
		availableOre = PlayerPrefs.GetInt("Total Ore");
		PlayerPrefs.SetInt("Total Ore", availableOre + oreToAdd);
	}
}
