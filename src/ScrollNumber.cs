/*
 * Animates the number in a UILabel from its current value to a target, either at a constant speed
 * or over a fixed duration. The public methods store the target and mode, and start the
 * ContinueScroll coroutine only when no scroll is running. A running coroutine instead picks up
 * the new target, speed and duration on its next step. Each frame it advances curNumber, snaps it
 * to the target once within one step, raises OnScrollEnd and writes the formatted value to the
 * label.
 */
using System.Collections;
using UnityEngine;

public class ScrollNumber : MonoBehaviour {

    public UILabel NumberLabel;

    public enum ScrollMode{
        CSpeed, //恒定速度
        STime  //指定时间完成
    }

    /// <summary>
    /// True while a coroutine is stepping; ScrollToBySpeed starts a new coroutine only when this is
    /// false.
    /// </summary>
    bool isScroll = false;

    private float curNumber = 0f;  //当前数值
    private float targetNumber = 0f; //目标数值
    private float duration = 0f; //持续时间
    /// <summary>
    /// In constant-speed mode this is units per second, scaled by Time.deltaTime each frame; in
    /// timed mode the coroutine overwrites it with each frame's step.
    /// </summary>
    private float speedPerFrame = 0f;//每一帧增量

    private ScrollMode scrollMode = ScrollMode.CSpeed; //表示滑动方法

    private float startNumber = 0f;
    private float minStep = 0f;

    public delegate void ScrollEndDelegate(float endNumber);
    public event ScrollEndDelegate OnScrollEnd; //滑动结束回调
    void Awake()
    {
        if (NumberLabel == null)
        {
            NumberLabel = GetComponent<UILabel>();
            if (NumberLabel == null)
            {
                Debug.Log("必须指定相应的UILabel组件");
            }
        }
        
    }

    //设置滑动初始值，重要
    public void SetStartNumber(float startNum)
    {
        //设置初始值
        this.startNumber = startNum;
        this.curNumber = startNum;
        this.NumberLabel.text = FensaVel.UI.MMUIHelper.GetSNDisplay(this.curNumber);
    }

    //指定滑动目标和持续时间
    public void ScrollTo(float targetNumber, float duration)
    {
        this.ScrollToBySpeed(targetNumber, 0f, duration, ScrollMode.STime);
    }

    //指定滑动一开始的数值 滑动目标和持续时间
    public void ScrollTo(float startNum, float targetNumber, float duration)
    {
        //设置初始值
        this.startNumber = startNum;
        this.curNumber = startNum;
        this.NumberLabel.text = FensaVel.UI.MMUIHelper.GetSNDisplay(this.curNumber);

        //请先强制之前的排队
        this.isScroll = false;
        this.ScrollToBySpeed(targetNumber, 0f, duration, ScrollMode.STime);
    }
    //滑动到指定数字
    //参数1 目标数值
    //参数2 滑动速度
    public void ScrollToBySpeed(float targetNumber, float speed)
    {
        // Speed is passed as a magnitude and is made negative when the target lies below the
        // current value.
        if (this.curNumber > targetNumber) //真的需要扣分
        {
            //目标小于当前值时，速度方向取反
            speed *= -1f;
        }
        this.ScrollToBySpeed(targetNumber, speed, 0f, ScrollMode.CSpeed);
    }

	

    //滑动到指定数字
    //参数1 目标数值
    //参数2 滑动速度
    void ScrollToBySpeed(float targetNumber, float speed, float duration, ScrollMode sMode)
    {
        //记录初始值
        this.startNumber = this.curNumber;

        //设置信息
        this.targetNumber = targetNumber;
        this.speedPerFrame = speed;
        this.duration = duration;
        this.scrollMode = sMode;

        //如果当前没有在滑动
        if (!this.isScroll)
        {
            //如果当前数值不等于目标数值
            if (this.curNumber != targetNumber)
            {
                this.isScroll = true;

                //滑动动画
                //起协程 进行数字滚动
                StopAllCoroutines();
                StartCoroutine(this.ContinueScroll());
            }
        }
    }

    IEnumerator ContinueScroll()
    {
        while (this.curNumber != this.targetNumber)
        {
            //指定时间滑动
            if (this.scrollMode == ScrollMode.STime)
            {
                // Timed step, taken from the startNumber recorded at the last retarget: going from
                // 0 to 100 over 2 seconds at a deltaTime of 0.02 adds 100 / 2 * 0.02 = 1 each
                // frame.
                this.speedPerFrame = (this.targetNumber - this.startNumber) / this.duration * Time.deltaTime;
                this.minStep = this.speedPerFrame;
                this.curNumber += this.minStep;

            }
            else
            {
                this.minStep = this.speedPerFrame * Time.deltaTime;

                //s = v * t
                this.curNumber += this.minStep;

            }

            //如果增加的步伐 即将到达目标数值
            if (Mathf.Abs((this.curNumber - targetNumber)) <= Mathf.Abs(this.minStep))
            {
                // Snaps once within one step of the target: 99.4 with a step of 1 and a target of
                // 100 becomes 100, which also ends the while loop.
                this.curNumber = this.targetNumber;
                this.isScroll = false;

                if (this.OnScrollEnd != null)
                {
                    this.OnScrollEnd(targetNumber);
                }
            }
            this.NumberLabel.text = FensaVel.UI.MMUIHelper.GetSNDisplay(this.curNumber);

            // Waits one frame between steps.
            yield return 0;
        }
    }
}
