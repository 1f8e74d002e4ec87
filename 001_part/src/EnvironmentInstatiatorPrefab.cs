/*
 * Once this object's world z is below 90, spawns one random prefab from objs at its position with
 * no rotation, then disables itself, giving one spawn per enable.
 */
using UnityEngine;
[System.Serializable]
public class EnvironmentInstatiatorPrefab : MonoBehaviour {

	public float fireFreq;
	public GameObject[] objs;
	
	public void  Update (){
		Fire();
	}

	public  void  Fire (){
		if(transform.position.z < 90){	
			Instantiate(objs[Random.Range(0,objs.Length)],transform.position,Quaternion.identity);
			((EnvironmentInstatiatorPrefab)GetComponent(typeof(EnvironmentInstatiatorPrefab))).enabled = false;
		}
	}
}
