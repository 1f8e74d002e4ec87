/*
 * Copies the player's last hit obstacle from PlayerMovement every frame. Once the player object
 * reference reads as null, it passes that value once to the EveryplayRecButtonsCUSTOM on this
 * GameObject.
 */
using UnityEngine;
[System.Serializable]
public class EveryplayBridge : MonoBehaviour {

	private EveryplayRecButtonsCUSTOM everyplayTargetScript;
	public string lastObstacleHit;
	public GameObject playerMovementScriptAttached;
	private PlayerMovement playerMovement;
	
	private bool lastObstacleWasSent;

	public void  Awake (){
		everyplayTargetScript = (EveryplayRecButtonsCUSTOM)gameObject.GetComponent(typeof(EveryplayRecButtonsCUSTOM));
		playerMovement = (PlayerMovement)playerMovementScriptAttached.GetComponent(typeof(PlayerMovement));
	}
	
	public void  Start (){
	
	}

	public void  Update (){
		lastObstacleHit = playerMovement.lastObstacleHit;
		// Unity's == treats destroyed objects as null, so this also fires after the player object
		// is destroyed; lastObstacleWasSent limits it to one send.
		if(playerMovementScriptAttached == null && lastObstacleWasSent == false){
			everyplayTargetScript.lastObstacleHit = lastObstacleHit;
			lastObstacleWasSent = true;
		}
	}
}
