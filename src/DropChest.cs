/*
 * A dropped chest that, once enabled, shows its effect object after 0.1 s and, from 1.5 s on,
 * flies toward RoleManager.Instance.Me until it is close enough to hand itself back to the effect
 * object library. A fall under gravity to the ground plane y = 0 runs instead whenever ApplySpeed
 * is true.
 */
using UnityEngine;
using IxdeZo.Role;
using IxdeZo.Utils;
using IxdeZo.Misc;

public class DropChest : MonoBehaviour 
{
	private Vector3 nowSpeed;
	
	private Transform hero;

	private bool isDie = false;
	private float flySpeed;

	[SerializeField]
	private GameObject fx;

	[SerializeField]
	private Animation _animation;

	private bool startFly;

	//重力因子
	private float grivity = 45f;
	//阻尼因子
	private float damping = 0.5f;

	private bool ApplySpeed = true;

	private float maxFlySpeed = 28f;

	// Use this for initialization
	void Start () 
	{
	
	}

	void OnEnable()
	{
		// The hero reference is kept across disable and re-enable, so it is looked up only the
		// first time.
		if(hero == null)
		{
            hero = RoleManager.Instance.Me.transform;
		}
		flySpeed = 0;
		ApplySpeed = false;
		startFly = false;

		nowSpeed = new Vector3 (0, -15f, 0);
		Invoke ("ShowFx", 0.1f);
		Invoke ("StartFly", 1.5f);
	}

	void ShowFx()
	{
		fx.SetActive (true);
	}

	void StartFly()
	{
		startFly = true;
	}

	void OnDisable()
	{
		fx.SetActive (false);
	}

	// Update is called once per frame
	void Update () 
	{
		if(ApplySpeed)
		{
			ProcessSpeed();
			if(Mathf.Abs(nowSpeed.y) > 0)
			{
				transform.Translate (nowSpeed * Time.deltaTime);
			}
		}
		else
		{
			if(startFly)
			{
				if(flySpeed < maxFlySpeed)
				{
					// Speed grows by 64 per second while below maxFlySpeed; the check comes before
					// the add, so the last frame can push it slightly past 28.
					flySpeed += 64f * Time.deltaTime;
				}
				Vector3 fixTargetPos = hero.position + new Vector3 (0, 0.7f, 0);
				Vector3 dir = fixTargetPos - transform.position;
				
				transform.Translate (dir.normalized * flySpeed * Time.deltaTime);
				// 0.36 is 0.6 squared, so the chest is recycled once it is within 0.6 units of the
				// point 0.7 above the hero.
				if(dir.sqrMagnitude < 0.36f)
				{
					Die();
				}
			}
		}

	}

	void ProcessSpeed()
	{
		// Gravity of 45 per second is taken from the starting fall speed of -15; at y 0 or below
		// while still falling, motion stops and Go, one second later, clears ApplySpeed so the
		// homing branch takes over.
		nowSpeed -= new Vector3(0, grivity * Time.deltaTime, 0);
		
		if(transform.position.y <= 0)
		{
			if(nowSpeed.y < 0)
			{
				nowSpeed = new Vector3 (0, 0, 0);
				Invoke("Go", 1.0f);
			}
		}
	}

	void Go()
	{
		ApplySpeed = false;
	}

	void Die()
	{
		GameObjectLib<FxObjectLib>.Instance.Recycle (gameObject.name, gameObject);
	}
}
