/*
 * Preloads every auto-load UI window prefab except LoadingPopup, one per frame, and reports
 * progress through the callback given to Init.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FensaVel;
using FensaVel.UI;

public class UIResourcesPreload : MonoSingleton<UIResourcesPreload>
{
    Action<float> _loadProgressAction;

	void Start () {
	
	}

    public void Init(Action<float> onLoadProgress)
    {
        _loadProgressAction = onLoadProgress;
        ResourcesGetHelper.Init();
        StartCoroutine(Load());
    }

    IEnumerator Load()
    {
        int curCount = 0;
        int totalCount = 0;
        List<MMUIWindowInfo> loadList = new List<MMUIWindowInfo>();
        foreach (MMUIWindowInfo windowInfo in Singleton<MMUIManager>.Instance.AllUIWindowInfo.Values)
        {
            if (windowInfo.IsAutoLoad && windowInfo.AssetName != "LoadingPopup")
            {
                totalCount ++;
                loadList.Add(windowInfo);
            }
        }
        foreach (MMUIWindowInfo windowInfo in loadList)
        {
            DateTime time = DateTime.Now;
            windowInfo.LoadAssetPrefab();
            curCount ++;
            if(_loadProgressAction != null)
            {
                // Progress is the fraction done after each load, so 4 windows report 0.25, 0.5,
                // 0.75 and 1. With no windows the loop never runs, and nothing is reported.
                _loadProgressAction((float)curCount / totalCount);
            }
            double loadTime = (DateTime.Now - time).TotalMilliseconds;
            // Only loads taking 5 ms or more are logged, with their time.
            if(loadTime >= 5)
            {
                Debug.Log(windowInfo.AssetName + ":" + loadTime);
            }
            // Yielding after each load spreads the loads over successive frames.
            yield return null;
        }
    }
}
