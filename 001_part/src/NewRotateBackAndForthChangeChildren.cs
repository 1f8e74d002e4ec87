/*
 * Each time it is enabled, draws one random value between sourceOffsetMin and sourceOffsetMax and
 * writes it to the offset of every NewRotateBackForth found on this object or its children, giving
 * them a shared rate factor.
 */
using UnityEngine;

[System.Serializable]
public class NewRotateBackAndForthChangeChildren : MonoBehaviour
{
	

	public float sourceOffset;
	public float sourceOffsetMin = 1;
	public float sourceOffsetMax = 1.5f;

	public Component[] rotate;
	
    public NewRotateBackAndForthChangeChildren() { sourceOffsetMin = 1f; sourceOffsetMax = 1.5f; }
    public virtual void  OnEnable (){
		sourceOffset = Random.Range(sourceOffsetMin, sourceOffsetMax);

		rotate = GetComponentsInChildren(typeof(NewRotateBackForth));
  			foreach(NewRotateBackForth ua in rotate) {
				ua.offset = sourceOffset;
				}

	}
	
	public virtual void  Start (){
		
		
	}
	
	public virtual void  Update (){
		
	}
}
