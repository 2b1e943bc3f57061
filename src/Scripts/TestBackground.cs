/*
 * Does the same swap as BackGroundManager but for the object named "Background_2". While dist is
 * at most 4000 it spawns a Level clone, and beyond that a landing area. Each clone appears 250
 * units below this trigger.
 */
using UnityEngine;

public class TestBackground : MonoBehaviour
{
    //Background im Game
    public GameObject Level;
    public GameObject Landing_Area;
    public GameObject dist_manager;
    private GameObject back_clone;

    // Use this for initialization
    void Start()
    {
        if (dist_manager == null)
        {
            dist_manager = GameObject.FindGameObjectWithTag("DistanceManager");
        }
    }

    void FixedUpdate()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == ("Player") && dist_manager.GetComponent<DistanceCalc>().dist <= 4000)
        {
            Destroy(GameObject.Find("Background_2"));
            back_clone = Instantiate(Level,
                new Vector3(0, transform.position.y + -250, 0),
                Quaternion.identity)
                as GameObject;
            // The clone reuses the name, so the next trigger destroys it.
            back_clone.name = "Background_2";
        }

        else if (other.tag == ("Player") && dist_manager.GetComponent<DistanceCalc>().dist > 4000)
        {
            Destroy(GameObject.Find("Background_2"));
            // Overwrites the field with the clone, so later triggers copy the clone.
            Landing_Area = Instantiate(Landing_Area,
                new Vector3(0, transform.position.y + -250, 0),
                Quaternion.identity)
                as GameObject;
            Landing_Area.name = "Landing Area";
        }
    }
}
