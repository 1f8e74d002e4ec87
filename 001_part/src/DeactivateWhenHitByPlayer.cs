/*
 * Reacts to trigger contacts by deactivating this object or its parent, optionally spawning a
 * particle effect. OnTriggerEnter runs two stages for the same contact. The first is a catch-all
 * stage gated by everyColliderDeactivates, the time since OnEnable and an optional tag exception
 * list. The second is sixteen tag slots, each pairing a tag with a z threshold and a choice of
 * self or parent. Because both stages run, one hit can deactivate the object and then also its
 * parent. Among the slots, only 01 honours useDelay, and only 01 and 02 spawn particles.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class DeactivateWhenHitByPlayer : MonoBehaviour {
	public bool everyColliderDeactivates;

	public bool useExceptionList;

	/// <summary>
	/// Holds Time.time from the last OnEnable. The catch-all stage measures delayBeforeDetectsCol
	/// from here, so the grace period restarts every time the object is re-enabled.
	/// </summary>
	private float activateTime;

	public float delayBeforeDetectsCol;

	/// <summary>
	/// Scratch result of the catch-all stage, recomputed on each contact that passes the delay and
	/// set back to false after it deactivates the object.
	/// </summary>
	private bool deactivateObject = false;

	public GameObject particleExplosion;

	public bool useParticleEffect = true;

	public string colTagDestroys01;

	public bool destroysParent01;

	public bool useDelay = true;

	/// <summary>
	/// Wait used only by slot 01 when useDelay is on; Start sets it to 0.05 seconds.
	/// </summary>
	private float delayLength;

	/// <summary>
	/// A slot fires only when this object's world z is strictly greater than its threshold, and
	/// every numbered slot follows this rule. With the default -15, an object at z = -14.9 passes
	/// and one at exactly -15 does not.
	/// </summary>
	public float ifMoreThanThisZPosition01 = -15;

	public string colTagDestroys02;

	public bool destroysParent02;

	public float ifMoreThanThisZPosition02 = -15;

	public string colTagDestroys03;

	public bool destroysParent03;

	public float ifMoreThanThisZPosition03 = -15;

	public string colTagDestroys04;

	public bool destroysParent04;

	public float ifMoreThanThisZPosition04 = -15;

	public string colTagDestroys05;

	public bool destroysParent05;

	public float ifMoreThanThisZPosition05 = -15;

	public string colTagDestroys06;

	public bool destroysParent06;

	public float ifMoreThanThisZPosition06 = -15;

	public string colTagDestroys07;

	public bool destroysParent07;

	public float ifMoreThanThisZPosition07 = -15;

	public string colTagDestroys08;

	public bool destroysParent08;

	public float ifMoreThanThisZPosition08 = -15;

	public string colTagDestroys09;

	public bool destroysParent09;

	public float ifMoreThanThisZPosition09 = -15;

	public string colTagDestroys10;

	public bool destroysParent10;

	public float ifMoreThanThisZPosition10 = -15;

	public string colTagDestroys11;

	public bool destroysParent11;

	public float ifMoreThanThisZPosition11 = -15;

	public string colTagDestroys12;

	public bool destroysParent12;

	public float ifMoreThanThisZPosition12 = -15;

	public string colTagDestroys13;

	public bool destroysParent13;

	public float ifMoreThanThisZPosition13 = -15;

	public string colTagDestroys14;

	public bool destroysParent14;

	public float ifMoreThanThisZPosition14 = -15;

	public string colTagDestroys15;

	public bool destroysParent15;

	public float ifMoreThanThisZPosition15 = -15;

	public string colTagDestroys16;

	public bool destroysParent16;

	public float ifMoreThanThisZPosition16 = -15;

	/// <summary>
	/// Tags that, when useExceptionList is on, stop the catch-all stage from deactivating the
	/// object; the tag slots below ignore this list.
	/// </summary>
	public string[] exceptionList;

	public void  Start (){
		delayLength = 0.05f;
	}

	public void  OnEnable (){
		activateTime = Time.time;
	}

	/// <summary>
	/// Unity runs this as a coroutine because it returns IEnumerator, which lets slot 01 pause with
	/// WaitForSeconds partway through handling a contact.
	/// </summary>
	public IEnumerator  OnTriggerEnter ( Collider  col  ){
	    bool isEqual= true;
		if(everyColliderDeactivates == isEqual){
			// Example: with delayBeforeDetectsCol = 0.5 and the object enabled at Time.time 10, a
			// contact at 10.3 is ignored here and one at 10.6 passes. The tag slots below are not
			// gated by this delay.
			if(Time.time - activateTime > delayBeforeDetectsCol)
			{
				if(useExceptionList == false){
					deactivateObject = true;
				}
				// Starts from deactivate and clears it if the collider's tag equals any listed
				// entry. The loop does not stop early, so duplicate entries change nothing.
				if(useExceptionList == isEqual){
					deactivateObject = true;
					int i = 0;
					while(i < exceptionList.Length){
						if(col.gameObject.tag == exceptionList[i]){
							deactivateObject = false;
						}
						i++;
					}
				}
				if(deactivateObject == isEqual){
					// SetActive(false) does not end this method, so execution still continues into
					// the tag slots below after this deactivation.
					gameObject.SetActive(false);
					if(useParticleEffect == isEqual){
						// particleExplosion must be assigned whenever useParticleEffect is on; the
						// effect spawns at this object's position and rotation, not the
						// collider's.
						Instantiate(particleExplosion,transform.position, transform.rotation);
					}
					deactivateObject = false;
				}
			}
		}

		// Several slots may hold the same tag, and every matching slot runs in order, not just the
		// first.
		if(col.gameObject.tag == colTagDestroys01){
			if(transform.position.z > ifMoreThanThisZPosition01){
				// Slot 01 branches on both destroysParent01 and useDelay: the first pair handles
				// the immediate cases, the second pair the delayed ones, and exactly one of the
				// four branches runs.
				if(destroysParent01 == false && useDelay == false){
					gameObject.SetActive(false);
					if(useParticleEffect == isEqual){
						Instantiate(particleExplosion,transform.position, transform.rotation);
					}
				}
				else if(destroysParent01 == isEqual && useDelay == false){
					// Requires this object to have a parent transform; deactivating the parent's
					// GameObject also deactivates this one.
					transform.parent.gameObject.SetActive(false);
					if(useParticleEffect == isEqual){
						Instantiate(particleExplosion,transform.position, transform.rotation);
					}
				}
				if(destroysParent01 == false && useDelay == isEqual){
					// Pausing here also postpones slots 02 to 16 for this contact until the wait
					// ends.
					yield return new WaitForSeconds(delayLength);
					gameObject.SetActive(false);
					if(useParticleEffect == isEqual){
						Instantiate(particleExplosion,transform.position, transform.rotation);
					}
				}
				else if(destroysParent01 == isEqual && useDelay == isEqual){
					yield return new WaitForSeconds(delayLength);
					transform.parent.gameObject.SetActive(false);
					if(useParticleEffect == isEqual){
						Instantiate(particleExplosion,transform.position, transform.rotation);
					}
				}
			}
		}

		// Slot 02 acts like slot 01 without the delay and still spawns the particle effect.
		if(col.gameObject.tag == colTagDestroys02){
			if(transform.position.z > ifMoreThanThisZPosition02){
				if(destroysParent02 == false){
					gameObject.SetActive(false);
					if(useParticleEffect == isEqual){
						Instantiate(particleExplosion,transform.position, transform.rotation);
					}
				}
				else if(destroysParent02 == isEqual){
					transform.parent.gameObject.SetActive(false);
					if(useParticleEffect == isEqual){
						Instantiate(particleExplosion,transform.position, transform.rotation);
					}
				}
			}
		}

		// Slots 03 to 16 share one shape: no delay and no particle effect, only deactivating this
		// object or its parent.
		if(col.gameObject.tag == colTagDestroys03){
			if(transform.position.z > ifMoreThanThisZPosition03){
				if(destroysParent03 == false){
					gameObject.SetActive(false);
				}
				else if(destroysParent03 == isEqual){
					transform.parent.gameObject.SetActive(false);
				}
			}
		}

		if(col.gameObject.tag == colTagDestroys04){
			if(transform.position.z > ifMoreThanThisZPosition04){
				if(destroysParent04 == false){
					gameObject.SetActive(false);
				}
				else if(destroysParent04 == isEqual){
					transform.parent.gameObject.SetActive(false);
				}
			}
		}

		if(col.gameObject.tag == colTagDestroys05){
			if(transform.position.z > ifMoreThanThisZPosition05){
				if(destroysParent05 == false){
					gameObject.SetActive(false);
				}
				else if(destroysParent05 == isEqual){
					transform.parent.gameObject.SetActive(false);
				}
			}
		}

		if(col.gameObject.tag == colTagDestroys06){
			if(transform.position.z > ifMoreThanThisZPosition06){
				if(destroysParent06 == false){
					gameObject.SetActive(false);
				}
				else if(destroysParent06 == isEqual){
					transform.parent.gameObject.SetActive(false);
				}
			}
		}

		if(col.gameObject.tag == colTagDestroys07){
			if(transform.position.z > ifMoreThanThisZPosition07){
				if(destroysParent07 == false){
					gameObject.SetActive(false);
				}
				else if(destroysParent07 == isEqual){
					transform.parent.gameObject.SetActive(false);
				}
			}
		}

		if(col.gameObject.tag == colTagDestroys08){
			if(transform.position.z > ifMoreThanThisZPosition08){
				if(destroysParent08 == false){
					gameObject.SetActive(false);
				}
				else if(destroysParent08 == isEqual){
					transform.parent.gameObject.SetActive(false);
				}
			}
		}

		if(col.gameObject.tag == colTagDestroys09){
			if(transform.position.z > ifMoreThanThisZPosition09){
				if(destroysParent09 == false){
					gameObject.SetActive(false);
				}
				else if(destroysParent09 == isEqual){
					transform.parent.gameObject.SetActive(false);
				}
			}
		}

		if(col.gameObject.tag == colTagDestroys10){
			if(transform.position.z > ifMoreThanThisZPosition10){
				if(destroysParent10 == false){
					gameObject.SetActive(false);
				}
				else if(destroysParent10 == isEqual){
					transform.parent.gameObject.SetActive(false);
				}
			}
		}

		if(col.gameObject.tag == colTagDestroys11){
			if(transform.position.z > ifMoreThanThisZPosition11){
				if(destroysParent11 == false){
					gameObject.SetActive(false);
				}
				else if(destroysParent11 == isEqual){
					transform.parent.gameObject.SetActive(false);
				}
			}
		}

		if(col.gameObject.tag == colTagDestroys12){
			if(transform.position.z > ifMoreThanThisZPosition12){
				if(destroysParent12 == false){
					gameObject.SetActive(false);
				}
				else if(destroysParent12 == isEqual){
					transform.parent.gameObject.SetActive(false);
				}
			}
		}

		if(col.gameObject.tag == colTagDestroys13){
			if(transform.position.z > ifMoreThanThisZPosition13){
				if(destroysParent13 == false){
					gameObject.SetActive(false);
				}
				else if(destroysParent13 == isEqual){
					transform.parent.gameObject.SetActive(false);
				}
			}
		}

		if(col.gameObject.tag == colTagDestroys14){
			if(transform.position.z > ifMoreThanThisZPosition14){
				if(destroysParent14 == false){
					gameObject.SetActive(false);
				}
				else if(destroysParent14 == isEqual){
					transform.parent.gameObject.SetActive(false);
				}
			}
		}

		if(col.gameObject.tag == colTagDestroys15){
			if(transform.position.z > ifMoreThanThisZPosition15){
				if(destroysParent15 == false){
					gameObject.SetActive(false);
				}
				else if(destroysParent15 == isEqual){
					transform.parent.gameObject.SetActive(false);
				}
			}
		}

		if(col.gameObject.tag == colTagDestroys16){
			if(transform.position.z > ifMoreThanThisZPosition16){
				if(destroysParent16 == false){
					gameObject.SetActive(false);
				}
				else if(destroysParent16 == isEqual){
					transform.parent.gameObject.SetActive(false);
				}
			}
		}
	}
}
