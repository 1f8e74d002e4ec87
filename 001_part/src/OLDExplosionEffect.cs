using UnityEngine;

/// <summary>
/// The puff grows while travelling toward negative z, then eases back to its start scale, and hides
/// after moving dustLife units.
/// </summary>
[System.Serializable]
public class OLDExplosionEffect : MonoBehaviour
{


	public float dustSpeed;
	public float shrinkBeginPositiveNum;
	public float shrinkSpeed;
	public float dustLife;
	
	public float riseSpeed;
	public float targetScaleMin;
	public float targetScaleMax;
	public float targetRotationMin;
	public float targetRotationMax;
	public float riseMin;
	public float riseMax;
	public float sideToSideMin;
	public float sideToSideMax;
	private float randomScale;
	private float randomRotationX;
	private float randomRotationY;
	private float randomRotationZ;
	private float startPosition;

	private Vector3 startScale;
	private float randomRise;
	private float randomSideToSide;
	private float shrinkSet;
	private bool shrink;
	public float growSpeed;
	public float rotationSpeed;
	
	public bool variableSet;
	
	// Use this for initialization
	public virtual void  Start (){
		
		// Cleared so the z origin is sampled in the first Update, after any repositioning done
		// once the object is active.
		variableSet = false;
		
		startScale = transform.localScale;
		shrink = false;
		// Shrink begins after dustLife divided by shrinkBeginPositiveNum units, e.g. 20 over 4 is
		// 5; a zero divisor gives infinity and the puff never shrinks.
		shrinkSet = dustLife / shrinkBeginPositiveNum;
		//for scaling
		randomScale = Random.Range(targetScaleMin, targetScaleMax);
		
		//for rotation
		randomRotationX = Random.Range(targetRotationMin, targetRotationMax);
		randomRotationY = Random.Range(targetRotationMin, targetRotationMax);
		randomRotationZ = Random.Range(targetRotationMin, targetRotationMax);
		
		//for rise
		randomRise = Random.Range(riseMin, riseMax);
		
		// for sideToSide
		randomSideToSide = Random.Range(sideToSideMin, sideToSideMax);
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		if(variableSet == false) {
			startPosition = transform.position.z;
			variableSet = true;
		}
		
		//shrink the puff when it has travelled enough
		if(transform.position.z < (startPosition - shrinkSet))
		shrink = true;
		
		if(shrink == true)
		{
		//set it to the smaller scale
		transform.localScale = Vector3.Lerp(transform.localScale , startScale, shrinkSpeed * Time.deltaTime);
		//rotate the puff
		transform.Rotate(randomRotationX * Time.deltaTime, randomRotationY * Time.deltaTime, randomRotationZ * Time.deltaTime );
		//move the entire effect in a direction
						transform.Translate(randomSideToSide * Time.deltaTime, randomRise * Time.deltaTime, -dustSpeed * Time.deltaTime, Space.World);
		}		
		
		
		//grow the puff when it first starts
		if(shrink == false)
		{
		//set it to the bigger scale
		transform.localScale = Vector3.Lerp(transform.localScale , new Vector3(randomScale, randomScale, randomScale), growSpeed * Time.deltaTime);
		//rotate the puff
		transform.Rotate(randomRotationX * Time.deltaTime, randomRotationY * Time.deltaTime, randomRotationZ * Time.deltaTime );
		//move the entire effect in a direction
		transform.Translate(randomSideToSide * Time.deltaTime, randomRise * Time.deltaTime, -dustSpeed * Time.deltaTime, Space.World);
		}
		//deactivate the dust particle once it has travelled far enough
		if(transform.position.z < (startPosition - dustLife)) {
				// Resetting shrink and variableSet lets a pooled puff restart cleanly, but the
				// random values from Start are not rerolled.
				shrink = false;
			  transform.Translate(0,0,0);
				variableSet = false;
			gameObject.SetActive(false);
		}
	}
}
