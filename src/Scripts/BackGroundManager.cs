/*
 * Swaps the scenery when the player enters this trigger. While DistanceCalc.dist is at most 4000,
 * the object named "Background" is replaced by a new bGround clone. Beyond 4000 it is replaced by
 * a landing area clone. Each clone is placed 250 units below the trigger, so a trigger at y = -100
 * spawns at y = -350.
 */
using UnityEngine;

public class BackGroundManager : MonoBehaviour
{
    //Background im Game
    public GameObject bGround;
    public GameObject dist_manager;
    public GameObject Landing_Area;
    public GameObject back_clone;
  
    public GameObject[] selectorArr;

    public int rand_obj;

    // Use this for initialization
    void Start()
    {
        if (dist_manager == null)
        {
            dist_manager = GameObject.FindGameObjectWithTag("DistanceManager");
        }
    }

    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == ("Player") && dist_manager.GetComponent<DistanceCalc>().dist <= 4000)
        {
            Destroy(GameObject.Find("Background"));
            back_clone = Instantiate(bGround,
            new Vector3(0, transform.position.y + -250, 0),
            Quaternion.identity)
            as GameObject;
            // The clone takes the name that the next trigger's Find looks up and destroys.
            back_clone.name = "Background";
        }

        else if (other.tag == ("Player") && dist_manager.GetComponent<DistanceCalc>().dist > 4000)
        {
            Destroy(GameObject.Find("Background"));
            // The field now refers to the clone, so a later trigger copies that clone, and its
            // name stops any later "Background" lookup from finding it.
            Landing_Area = Instantiate(Landing_Area,
                new Vector3(0, transform.position.y + -250, 0),
                Quaternion.identity)
                as GameObject;
            Landing_Area.name = "Landing Area";
        }
    }
}
