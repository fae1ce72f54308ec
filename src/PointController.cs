/*
 * Shows checkpoints one at a time in array order: Start hides them all and shows the first, and
 * each CurentPoint call hides the current one and shows the next.
 */
using UnityEngine;

public class PointController : MonoBehaviour {
    public GameObject[] point;

    int numerPoint;

    public static PointController inst;
   

	// Use this for initialization
	void Start () {
        inst = this;
        for (int i = 0; i < point.Length; i++) {
            point[i].active = false;
        }

        CurentPoint();
	}
	
	// Update is called once per frame
	void Update () {
	}

    public void CurentPoint() {
        if (numerPoint > 0)
            point[numerPoint - 1].active = false;

        // After the last one, all stay hidden.
        if (numerPoint == point.Length)
            return;

        point[numerPoint].active = true;

        numerPoint++;
    }



}
