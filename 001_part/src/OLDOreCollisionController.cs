/*
 * Pulls an ore pickup toward the OreTarget object after a Player-tagged collider touches it. It
 * adds one to GameController.ore and destroys itself on reaching an OreTarget-tagged collider, and
 * it is also destroyed once its z leaves -30 to 45.
 */
using UnityEngine;

[System.Serializable]
public class OLDOreCollisionController : MonoBehaviour
{
	public Transform @object;
	private Transform oreTargetPos;
	public float speed;


	private bool moving;

	// Use this for initialization
	public virtual void  Start (){
			if(GameController.playerDead == false)
		oreTargetPos = GameObject.Find("OreTarget").transform;
	}
	public virtual void  Awake (){
		moving = false;
	}

	// Update is called once per frame
	public virtual void  Update (){
		// oreTargetPos stays null if Start ran while the player was dead, and the pickup then
		// never moves.
		if(oreTargetPos != null)			
		if(moving == true)

		{
			transform.position = Vector3.MoveTowards(transform.position, oreTargetPos.position, speed * Time.deltaTime);
		}

		if(transform.position.z < -30)
		{
			Destroy(gameObject);
		}
		else if(transform.position.z > 45)
		{
			Destroy(gameObject);

		}


				}

		
	


	public virtual void  OnTriggerEnter (Collider col){
		if(col.gameObject.tag == "Player")
		moving = true;

		if(col.gameObject.tag == "OreTarget")
		{

			moving = false;
			//count the collected ore
			GameController.ore++;

				Destroy(gameObject);

		}



	}

}
