/*
 * Animates a dust puff. It grows toward a random uniform scale while drifting and spinning, starts
 * shrinking back to its starting scale after travelling shrinkSet toward negative z, and
 * deactivates itself once it has travelled dustLife. Random targets are drawn once in Start, while
 * the starting z is recorded on the first Update after each activation.
 */
using UnityEngine;
[System.Serializable]
public class DustCloudScale : MonoBehaviour {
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
	
	public void  Start (){
		variableSet = false;
		startScale = transform.localScale;
		shrink = false;
		// Distance along -z before shrinking starts; for example, dustLife 10 and
		// shrinkBeginPositiveNum 4 give 2.5 units.
		shrinkSet = dustLife / shrinkBeginPositiveNum;
		randomScale = Random.Range(targetScaleMin, targetScaleMax);
		randomRotationX = Random.Range(targetRotationMin, targetRotationMax);
		randomRotationY = Random.Range(targetRotationMin, targetRotationMax);
		randomRotationZ = Random.Range(targetRotationMin, targetRotationMax);
		
		randomRise = Random.Range(riseMin, riseMax);
		randomSideToSide = Random.Range(sideToSideMin, sideToSideMax);
	}

	// Update is called once per frame
	public void  Update (){
		
		bool isEqual= true;
		// startPosition is taken here rather than in Start, so a reactivated puff measures from
		// its new position. variableSet is cleared again just before deactivation.
		if(variableSet == false){
			startPosition = transform.position.z;
			variableSet = true;
		}
		if(transform.position.z < startPosition - shrinkSet){
			shrink = true;
		}
		if(shrink == isEqual){
			transform.localScale = Vector3.Lerp(transform.localScale,startScale,shrinkSpeed*Time.deltaTime);
			transform.Rotate(randomRotationX *Time.deltaTime
							,randomRotationY *Time.deltaTime
							,randomRotationZ *Time.deltaTime);
			// The trailing 0 is Space.World, so the drift uses world axes, unlike Rotate, which
			// here works in local space.
			transform.Translate(randomSideToSide *Time.deltaTime
							  , randomRise *Time.deltaTime
							  ,-dustSpeed *Time.deltaTime,0);
		}
		if(shrink == false){
			// Lerp by growSpeed times delta time closes a fraction of the remaining gap each
			// frame, so the scale eases toward the target rather than reaching it at a fixed time.
			transform.localScale = Vector3.Lerp(transform.localScale,new Vector3(randomScale,randomScale,randomScale),growSpeed*Time.deltaTime);
			transform.Rotate(randomRotationX *Time.deltaTime
							,randomRotationY *Time.deltaTime
							,randomRotationZ *Time.deltaTime);
			transform.Translate(randomSideToSide *Time.deltaTime
						      , randomRise *Time.deltaTime
							  ,-dustSpeed *Time.deltaTime,0);
		}
		if(transform.position.z < startPosition - dustLife){
			shrink = false;
			transform.Translate(0,0,0);
			variableSet = false;
			gameObject.SetActive(false);
		}
	}
}
