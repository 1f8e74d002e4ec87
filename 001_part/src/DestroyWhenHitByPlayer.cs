using UnityEngine;
[System.Serializable]
public class DestroyWhenHitByPlayer : MonoBehaviour {
	// Use this for initialization
	public void  Start (){
	
	}
	
	// Update is called once per frame
	public void  Update (){
	    // Only objects inside the z range -30 to 45 survive; anything outside is destroyed each
	    // frame.
	    if (!((transform.position.z < -30) || (transform.position.z > 45))) {
            return;
        }
	    Destroy(gameObject);
	}

	public void  OnTriggerEnter ( Collider  col  ){
		if(col.gameObject.tag == "Player"){
			Destroy(gameObject);
		}
	}
}
