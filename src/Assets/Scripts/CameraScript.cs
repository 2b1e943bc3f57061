using UnityEngine;
using System.Collections;

public class CameraScript : MonoBehaviour
{
    public GameObject target;
    public GameObject player;

    private bool courotine_trigger_stop;

    // Use this for initialization
    void Start()
    {
        // Starting pose for the level fly-by that runs until the player's a value exceeds 1.
        transform.localPosition = new Vector3(0.0f, 5.0f, 38.0f);
    }

    // Update is called once per frame
    void Update()
    {
        //courotine for delaying the state of the first cam
        if (player.GetComponent<Character>().OpenChute == true && courotine_trigger_stop == false)
        {
            StartCoroutine(Delay());
        }

        //camera beobachtet Level
        if (player.GetComponent<Character>().a <= 1 && courotine_trigger_stop == false)
        {
            // Pans sideways at 2 units per second; scaling by deltaTime keeps the speed
            // independent of frame rate.
            transform.Translate(2 * Time.deltaTime, 0, 0);
            if (target != null)
            {
                transform.LookAt(target.transform);
            }
        }

        //third person cam: normal state of the gamecam
        else
        {
            //wenn gravity greater to fix position again
            if (player.GetComponent<Character>().SpeedFall == true)
            {
                // While falling fast the follow camera sits 15 above the target instead of 10, at
                // fixed x 0 and z 35.
                transform.position = new Vector3(0, target.transform.position.y + 15, 35);
            }

            //normal state of camera
            if (player.GetComponent<Character>().SpeedFall == false)
            {
                transform.position = new Vector3(0, target.transform.position.y + 10, 35);

            }
            //camera look on the ground

            Vector3 upVec = new Vector3(target.transform.position.x,
                0, target.transform.position.z - 20);

            // upVec is passed as the world-up hint for LookAt, not as a point to look at.
            transform.LookAt(target.transform, upVec);
        }

        //top-down view once the chute is open and the delay has passed
        if (player.GetComponent<Character>().OpenChute == true && courotine_trigger_stop == true)
        {
            // Runs after the follow block, so this top-down pose overrides it within the same
            // frame.
            transform.position = new Vector3(target.transform.position.x,
            target.transform.position.y + 5, target.transform.position.z);
            transform.rotation = Quaternion.Euler(85, 0, 0);
        }

        //game over camera
        if (player.GetComponent<Character>().a == 3)
        {
            // Checked last, so the game-over view wins over every other camera state this frame.
            transform.position = new Vector3(target.transform.position.x,
                target.transform.position.y + 10, target.transform.position.z + 15);
            transform.rotation = Quaternion.Euler(45, -180, 0);
        }
    }

    IEnumerator Delay()
    {
        yield return new WaitForSeconds(1.5f);
        // Nothing in this class clears the flag, so the switch to the top-down view is one-way.
        courotine_trigger_stop = true;
    }



}
