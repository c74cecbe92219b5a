/*
 * Runs a callback after a delay and then destroys its own GameObject. The float overload waits
 * that many scaled seconds, and the int overload counts end-of-frame points. Each call starts its
 * own coroutine, and destroying the object also stops any coroutine still waiting.
 */
using System;
using System.Collections;
using UnityEngine;

public class FenvaTix : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {

    }

    public void StartCount(Action callBack, float delay)
    {
        StartCoroutine(CountSeconds(callBack, delay));
    }

    public void StartCount(Action callBack, int delay)
    {
        StartCoroutine(CountFrame(callBack, delay));
    }


    IEnumerator CountSeconds(Action callBack, float delay)
    {
        yield return new WaitForSeconds(delay);
        if (callBack != null)
        {
            callBack();
        }
        Destroy(gameObject);
    }

    IEnumerator CountFrame(Action callBack, int delay)
    {
        // The loop runs delay + 1 times, so 2 waits for three frame ends. A negative delay skips
        // the loop, and the callback runs straight away, inside StartCount.
        while (delay >= 0)
        {
            yield return new WaitForEndOfFrame();
            delay--;
        }
        if (callBack != null)
        {
            callBack();
        }
        Destroy(gameObject);
    }
}
