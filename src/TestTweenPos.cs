/*
 * Plays the attached TweenPosition forward on the D key and in reverse on the A key.
 */
using UnityEngine;

public class TestTweenPos : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
        if (Input.GetKeyDown(KeyCode.D))
        {
            GetComponent<TweenPosition>().PlayForward();
        }
        if (Input.GetKeyDown(KeyCode.A))
        {
            GetComponent<TweenPosition>().PlayReverse();
        }
	}
}
