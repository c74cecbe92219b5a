using System;
using IxdeZo.Data;
using UnityEngine;

/// <summary>
/// The prize wheel's dial: ClickUIButton turns it to the drawn slot's angle window and, once it
/// stops, calls back.
/// </summary>
public class SceneTurntable : MonoBehaviour
{
    /// <summary>Seconds the dial turns before it stops.</summary>
    public float TurnTime = 3f;

    private float leftTime;

    private Action onStop;

    public void ClickUIButton(PlateRewardInfo reward, Action callBack)
    {
        float angle = (reward.min + reward.max) / 2f;
        transform.localEulerAngles = new Vector3(0f, 0f, -angle);
        this.onStop = callBack;
        this.leftTime = this.TurnTime;
    }

    private void Update()
    {
        if (this.onStop == null)
        {
            return;
        }
        this.leftTime -= Time.deltaTime;
        if (this.leftTime <= 0f)
        {
            Action callBack = this.onStop;
            this.onStop = null;
            callBack();
        }
    }
}
