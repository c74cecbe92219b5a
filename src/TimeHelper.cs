/*
 * Converts between local DateTime values and timestamp strings counted in seconds from 1970-01-01.
 * It also schedules delayed callbacks on a new GameObject that carries a FenvaTix component.
 */
using System;
using UnityEngine;

public class TimeHelper
{
    /// <summary>
    /// 获取时间  
    /// </summary>  
    public static DateTime TimeStampToDateTime(string timeStamp)
    {
        DateTime dateTimeStart = new DateTime(1970, 1, 1);
        // The epoch is shifted to local time, so the offset from the stamp lands on a local
        // DateTime.
        dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(dateTimeStart);


        long lTime;
        // Appending seven zeros turns seconds into 100-nanosecond ticks, since one second is
        // 10,000,000 ticks: "60" becomes 600000000 ticks, one minute. If parsing fails, lTime is 0
        // and the result is the epoch itself.
        var isTargetTime = long.TryParse(timeStamp + "0000000", out lTime);
        if (!isTargetTime)
        {
            Debug.LogError(timeStamp);
        }

        TimeSpan toNow = new TimeSpan(lTime);


        return dateTimeStart.Add(toNow);

    }

    public static string DateTimeToTimeStamp(DateTime theDateTime)
    {
        DateTime TimeStampStart = new DateTime(1970, 1, 1);
        DateTime dtNow = TimeZone.CurrentTimeZone.ToLocalTime(TimeStampStart);

        TimeSpan toLaterDate = theDateTime - dtNow;

        // The cast drops any fraction, so 90.7 seconds becomes "90".
        return ((Int64)toLaterDate.TotalSeconds).ToString();
    }

    /// <summary>
    /// 延迟callBack时间
    /// </summary>
    /// <param name="callBack"></param>
    /// <param name="delay"></param>
    public static void StartDelayAction(Action callBack, float delay)
    {
        GameObject go = new GameObject();
        go.AddComponent<FenvaTix>();
        go.GetComponent<FenvaTix>().StartCount(callBack, delay);
    }

    /// <summary>
    /// 延迟callBack时间
    /// </summary>
    /// <param name="callBack"></param>
    /// <param name="delay"></param>
    public static void StartDelayAction(Action callBack, int delay)
    {
        GameObject go = new GameObject();
        go.AddComponent<FenvaTix>();
        go.GetComponent<FenvaTix>().StartCount(callBack, delay);
    }
}
