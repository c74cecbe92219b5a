using UnityEngine;
using com.alriro.lib.core;

/// <summary>
/// Adds a short rotation by degree on top of the object's existing TweenRotation and removes it
/// when done.
/// </summary>
public class TweenRotateHelper : MonoBehaviour {
	
	GameObject background;
	public int degree;
	TweenRotation mNowTween;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	

	public void StartRotate(){
		//when used ,add tween rotation use degree , set finish , distroy tween
		background = gameObject;
		// The existing TweenRotation only lends its curve; a new tween is added per call, so the
		// GameObject must already carry one.
		TweenRotation tr = background.GetComponent<TweenRotation>();
		TweenRotation tr2 = background.AddComponent<TweenRotation>();
		// Rotation continues from the current angle; from 30 with degree 60 it turns to 90 in 0.5
		// s.
		float value = tr.transform.localEulerAngles.z;
		tr2.from = new Vector3(0,0,tr.transform.localEulerAngles.z);
		tr2.to = new Vector3(0,0, value+degree);
		tr2.duration = 0.5f;
		tr2.animationCurve = tr.animationCurve;
		// DesTween is invoked by name on finish and removes only the latest tween in mNowTween.
		tr2.callWhenFinished = "DesTween";
		tr2.PlayForward();
		mNowTween = tr2;
	}
	void DesTween()
	{
		Destroy(mNowTween);	
	}
}
