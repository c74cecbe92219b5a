/*
 * Records named timestamps in one static list for timing debug work. Entries are grouped by key,
 * and each carries an event name and a time. GetTime measures the span between two events of one
 * key, while SetFlag and GetTimeSinceLastFlag keep a separate single timestamp.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TimeFlag
{
    /// <summary>
    /// 该事件的key,以便于后续插入不同的标记
    /// </summary>
    public string Key;
    /// <summary>
    /// 该事件的名称
    /// </summary>
    public string EventName;
    /// <summary>
    /// 该事件打了时间标记的时间
    /// </summary>
    public DateTime FlagTime;

    public TimeFlag(string key, string eventName, DateTime time)
    {
        Key = key;
        EventName = eventName;
        FlagTime = time;
    }
}

public class TimeDebugHelper
{
    /// <summary>
    /// 调试打点时间记录集合
    /// </summary>
    public static List<TimeFlag> TimeFlagList = new List<TimeFlag>();

    private static DateTime _lastTime;

    /// <summary>
    /// Always appends, so the same key and event can appear more than once, and later lookups see
    /// only the first match.
    /// </summary>
    public static void Insert(string key, string eventName, DateTime time)
    {
        TimeFlag tempFlag = new TimeFlag(key, eventName, time);
        TimeFlagList.Add(tempFlag);
    }

    /// <summary>
    /// Unlike the overload above, this reuses an existing key and event pair by moving its time to
    /// now.
    /// </summary>
    public static void Insert(string key, string eventName)
    {
        TimeFlag temFlag = TimeFlagList.Find(t => t.Key == key && t.EventName == eventName);
        if (temFlag == null)
        {
            TimeFlag tempFlag = new TimeFlag(key, eventName, DateTime.Now);
            TimeFlagList.Add(tempFlag);
        }
        else
        {
            temFlag.FlagTime = DateTime.Now;
        }
    }

    public static bool CheckKey(string key)
    {
        return TimeFlagList.Find(t => t.Key == key) != null;
    }

    /// <summary>
    /// 获得开始事件和结束事件之间的时间间隔,需要在程序中插入起始事件和结束事件
    /// </summary>
    /// <param name="key">用于查询的key</param>
    /// <param name="beginEvent">查询的起始事件名称</param>
    /// <param name="endEvent">查询的结束事件名称</param>
    /// <returns>以秒为单位的时间间隔</returns>
    public static int GetTime(string key, string beginEvent, string endEvent)
    {
        var events = TimeFlagList.FindAll(t => t.Key == key);
        // Both lookups take the first matching entry, so duplicates added by the three-argument
        // Insert are ignored.
        var start = events.Find(t => t.EventName == beginEvent);
        var end = events.Find(t => t.EventName == endEvent);

        if (start == null || end == null)
        {
            return 0;
        }
        else
        {
            // Example: a begin event at 10:00:00 and an end event at 10:00:05 give 5, since the
            // span is end minus start.
            return (end.FlagTime - start.FlagTime).TotalSeconds.ToInt();
        }
    }

    public static void SetFlag()
    {
        _lastTime = DateTime.Now;
    }

    public static TimeFlag GetFlag(string key, string eventName)
    {
        TimeFlag tempFlag = TimeFlagList.Find(t => t.Key == key && t.EventName == eventName);
        return tempFlag;
    }

    public static int GetTimeSinceLastFlag()
    {
        // Before any SetFlag call, _lastTime holds the default DateTime.
        return (DateTime.Now - _lastTime).TotalSeconds.ToInt();
    }
}
