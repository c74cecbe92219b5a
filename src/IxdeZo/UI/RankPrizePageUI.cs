/*
 * Builds the ranking-reward page. Configuration rows are read from LocalData, converted from
 * strings to enums, and split into four lists by RankType (score, arena, power, level). Each list
 * is then drawn as 21 RankPrizeLine rows under its own bar. The build runs only on the first
 * RefreshUI call, guarded by isInitialized. The page also registers for "Data" messages in Awake,
 * removes the listener in OnDestroy, and sets the inherited tips text.
 */
using UnityEngine;
using System.Collections;
using FensaVel.UI;
using System;
using IxdeZo.Data;
using System.Collections.Generic;

namespace IxdeZo.UI{


/// <summary>
/// Raw row as stored in local data. The enum-typed fields are kept as strings and parsed by
/// RankPrizeInfo.
/// </summary>
[Serializable]
public class RankPrizeData
{
    public int ID;
    public string Grade;
    public string PrizeType1;
    public string PrizeType2;
    public int PrizeValue1;
    public int PrizeValue2;
    public string RankType;
}
/// <summary>
/// Typed form of a prize row used by the UI. PrizeType1 and PrizeValue1 feed the first slot of
/// RankPrizeLine, and the matching 2 fields feed the second.
/// </summary>
public class RankPrizeInfo
{
    public int ID;
    public string Grade;
    public RankPrizeType PrizeType1;
    public RankPrizeType PrizeType2;
    public int PrizeValue1;
    public int PrizeValue2;
    public RankType RankType;

    public RankPrizeInfo()
    {
    }
    public RankPrizeInfo(int id, string grade, RankType rt, RankPrizeType rpt1, int pv1, RankPrizeType rpt2, int pv2)
    {
        ID = id;
        Grade = grade;
        RankType = rt;
        PrizeType1 = rpt1;
        PrizeType2 = rpt2;
        PrizeValue1 = pv1;
        PrizeValue2 = pv2;
    }

    public RankPrizeInfo(RankPrizeData rpd)
    {
        ID = rpd.ID;
        Grade = rpd.Grade;
        // This Enum.Parse overload matches member names case-sensitively and throws
        // ArgumentException for an unknown or empty string, so one bad row stops PrepareData.
        RankType = ((RankType)Enum.Parse(typeof(RankType), rpd.RankType));
        PrizeType1 = ((RankPrizeType)Enum.Parse(typeof(RankPrizeType), rpd.PrizeType1));
        PrizeType2 = ((RankPrizeType)Enum.Parse(typeof(RankPrizeType), rpd.PrizeType2));
        PrizeValue1 = rpd.PrizeValue1;
        PrizeValue2 = rpd.PrizeValue2;
    }
}

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class RankPrizePageUI : BaseSecondPage
{
    /// <summary>
    /// Prefab for one row. It must carry a RankPrizeLine component, because RefreshUI calls
    /// GetComponent&lt;RankPrizeLine&gt;() on each copy.
    /// </summary>
    public GameObject rankLinePrefeb;

    GameObject topIMG;

    UIScrollView prizeScroll;
    GameObject scorePrizeBar;
    GameObject powerPrizeBar;
    GameObject levelPrizeBar;
    GameObject arenaPrizeBar;

    /// <summary>
    /// Holds every parsed row; the four lists below hold the same objects split by RankType.
    /// </summary>
    List<RankPrizeInfo> allPrizeList = new List<RankPrizeInfo>();
    List<RankPrizeInfo> scorePrizeList = new List<RankPrizeInfo>();
    List<RankPrizeInfo> powerPrizeList = new List<RankPrizeInfo>();
    List<RankPrizeInfo> levelPrizeList = new List<RankPrizeInfo>();
    List<RankPrizeInfo> arenaPrizeList = new List<RankPrizeInfo>();

    /// <summary>
    /// Set only after all rows are built, so repeated RefreshUI calls neither duplicate rows nor
    /// re-add data to the lists.
    /// </summary>
    bool isInitialized = false;

    public void Register(string type)
    {
        Singleton<MessageManager>.Instance.AddListener(new MessageDelegate(this.EventHandler), type);
    }
    public void Obsolete()
    {
    }
    public void EventHandler(string key, Hashtable hash)
    {
        if (gameObject.activeSelf == false)
            return;
    }
      
    void OnEnable()
    {
    }
    
    void Awake()
    {
        LoadContent();
        Register("Data");
        // Tips text for the inherited ActivityTips; "\r\n" separates its two numbered points.
        ActivityTips = "1.活动期间，每天战力、竞技场、闯关排行榜达到指定要求的玩家即可获得奖励。\r\n2.奖励通过邮件发放。";
    }

    void OnDestroy()
    {
        // Removes the listener under the same "Data" key that Awake registered.
        Singleton<MessageManager>.Instance.RemoveListener(new MessageDelegate(this.EventHandler), "Data");
    }

    private void LoadContent()
    {
        // Fills the inherited label_timecount field.
        label_timecount = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_timecount");
        topIMG = MMUIHelper.FindDeepChild(gameObject, "Texture").gameObject;
        scorePrizeBar = MMUIHelper.FindDeepChild(gameObject, "scoreBar").gameObject;
        powerPrizeBar = MMUIHelper.FindDeepChild(gameObject, "powerBar").gameObject;
        levelPrizeBar = MMUIHelper.FindDeepChild(gameObject, "levelBar").gameObject;
        arenaPrizeBar = MMUIHelper.FindDeepChild(gameObject, "arenaBar").gameObject;
    }
            
    public override void RefreshUI()
    {

        if (isInitialized)
            return;

        PrepareData();

        // Each of the four lists is indexed from 0 to 20. Every list therefore needs at least 21
        // entries, or the indexer throws ArgumentOutOfRangeException; entries after index 20 are
        // not shown.
        for(int i = 0; i < 21; i++)
        {
            GameObject powerLine = UnityEngine.Object.Instantiate(rankLinePrefeb);
            GameObject scoreLine = UnityEngine.Object.Instantiate(rankLinePrefeb);
            GameObject arenaLine = UnityEngine.Object.Instantiate(rankLinePrefeb);
            GameObject levelLine = UnityEngine.Object.Instantiate(rankLinePrefeb);

            // Setting transform.parent keeps the world transform, so the local scale and position
            // are reset right after it.
            powerLine.transform.parent = powerPrizeBar.transform;
            // Rows are 62 units apart going down: i = 0 sits at y = -23, i = 1 at -85 and i = 20
            // at -1263.
            powerLine.transform.localPosition = new Vector3(-155, -23-i*62,0f);
            powerLine.transform.localScale = new Vector3(1,1,1);
            // i is passed as the row index, which RankPrizeLine uses for the label colour and the
            // alternating background.
            powerLine.GetComponent<RankPrizeLine>().Init(powerPrizeList[i], i);


            scoreLine.transform.parent = scorePrizeBar.transform;
            scoreLine.transform.localPosition = new Vector3(-155, -23 - i * 62, 0f);
            scoreLine.transform.localScale = new Vector3(1, 1, 1);
            scoreLine.GetComponent<RankPrizeLine>().Init(scorePrizeList[i], i);

            arenaLine.transform.parent = arenaPrizeBar.transform;
            arenaLine.transform.localPosition = new Vector3(-155, -23 - i * 62, 0f);
            arenaLine.transform.localScale = new Vector3(1, 1, 1);
            arenaLine.GetComponent<RankPrizeLine>().Init(arenaPrizeList[i], i);

            levelLine.transform.parent = levelPrizeBar.transform;
            levelLine.transform.localPosition = new Vector3(-155, -23 - i * 62, 0f);
            levelLine.transform.localScale = new Vector3(1, 1, 1);
            levelLine.GetComponent<RankPrizeLine>().Init(levelPrizeList[i], i);
        }

        isInitialized = true;
    }

    private void PrepareData()
    {
        // The row order in each list follows the order of RankPrizeDataList, so that order decides
        // which row appears at which position.
        foreach (RankPrizeData data in MonoSingleton<LocalData>.Instance.RankPrizeDataList)
        {
            RankPrizeInfo info = new RankPrizeInfo(data);
            allPrizeList.Add(info);
        }
        foreach (RankPrizeInfo item in allPrizeList)
        {
            // Rows whose RankType matches none of the four cases stay only in allPrizeList.
            switch (item.RankType)
            {
                case RankType.score:
                    scorePrizeList.Add(item);
                    break;
                case RankType.arena:
                    arenaPrizeList.Add(item);
                    break;
                case RankType.power:
                    powerPrizeList.Add(item);
                    break;
                case RankType.level:
                    levelPrizeList.Add(item);
                    break;
            }
        }
    }
}
}
