/*
 * Spawns one randomly chosen ring prefab as a child of this object each time the player enters the
 * trigger.
 */
using UnityEngine;

public class RingManager : MonoBehaviour {

	public GameObject[] selectorArr;

	public int rand_obj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider others){
		if (others.tag == "Player") {
			// The integer Range excludes Length, so any entry can be picked. The array must not be
			// empty.
			rand_obj = Random.Range(0,selectorArr.Length);
			GameObject ringSpawning = Instantiate(selectorArr[rand_obj]) as GameObject;
			ringSpawning.transform.parent = transform;
			ringSpawning.transform.localPosition = new Vector3 (0, -100, 0);
			ringSpawning.name = "Ring";
		}
	}
}
