using UnityEngine;
[System.Serializable]
public class DebugClearPrefs : MonoBehaviour {

	// Use this for initialization
	public void  Start (){
	
	}
	
	// Update is called once per frame
	public void  Update (){
	
	}

	/// <summary>
	/// Wipes every saved PlayerPrefs key, not only this game's progress.
	/// </summary>
	public void  OnMouseDown (){
		PlayerPrefs.DeleteAll();
	}
}
