/*
 * Lights a lamp sprite while the car is inside both the "parcing" and "parcing2" triggers at once,
 * and reports a win to GameController after one second there; entering a "point" trigger advances
 * PointController's checkpoint.
 */
using UnityEngine;
using System.Collections;

public class Car : MonoBehaviour {

    public SpriteRenderer lamp;

    bool parcing1, parcing2;


	// Use this for initialization
	void Start () {
        lamp.enabled = false;
	}
	
	// Update is called once per frame
	void Update () 
    {
        // The lamp doubles as a started flag: the coroutine starts only on the frame the lamp
        // turns on, and leaving either zone stops it, so the whole second must pass without a
        // break.
        if (parcing1 && parcing2){
            if (!lamp.enabled)
                StartCoroutine("ParcingStay");
            lamp.enabled = true;
            }
        else {
            lamp.enabled = false;
            StopCoroutine("ParcingStay");
            }
	}

    void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.tag == "point") {
            print("chekpoint");
            PointController.inst.CurentPoint();
        }
    }
    void OnTriggerStay(Collider coll)
    {
        if (coll.gameObject.tag == "parcing") {
            print("yes1");
            parcing1 = true;
        }

        if (coll.gameObject.tag == "parcing2") {
            print("yes2");
            parcing2 = true;
        }
    }
    void OnTriggerExit(Collider coll)
    {
        if (coll.gameObject.tag == "parcing") {
            print("no1");
            parcing1 = false;
        }
        if (coll.gameObject.tag == "parcing2") {
            print("no2");
            parcing2 = false;
        }
    }

    IEnumerator ParcingStay(){
        yield return new WaitForSeconds(1);
        GameController.inst.Win();
        print("win");
        }
}
