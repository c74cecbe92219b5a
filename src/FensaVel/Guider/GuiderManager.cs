using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.Data;
using LitJson;
using UnityEngine;

namespace FensaVel.Guider
{
    /// <summary>
    /// Keeps the guides and the module unlocks: loads the soft guides (Data/SoftGuiderData) and
    /// the stage that unlocks each module (Data/ModuleUnlockData), remembers which guides the
    /// player has finished, and runs one guide at a time on the guider panel over the windows.
    /// </summary>
    public class GuiderManager : Singleton<GuiderManager>
    {
        const string FinishedKey = "FinishedGuiders";

        Transform guiderPanel;

        /// <summary>Every guide, finished or not.</summary>
        public List<BaseGuider> FOGuiderList { get; private set; }

        /// <summary>The stage that unlocks each module.</summary>
        public Dictionary<ModuleEnum, ModuleUnlockData> AllModuleUnlockData { get; private set; }

        /// <summary>The modules the player has unlocked.</summary>
        public List<ModuleEnum> UnlockedModuleList { get; private set; }

        /// <summary>The guide running now, or null.</summary>
        public BaseGuider CurrentGuider { get; private set; }

        public GuiderManager()
        {
            FOGuiderList = new List<BaseGuider>();
            AllModuleUnlockData = new Dictionary<ModuleEnum, ModuleUnlockData>();
            UnlockedModuleList = new List<ModuleEnum>();
            LoadData();
        }

        /// <summary>The panel (under the UI root) on which a step's arrow is shown.</summary>
        public Transform GuiderPanel
        {
            get
            {
                if (guiderPanel == null)
                {
                    GameObject go = new GameObject("GuiderPanel");
                    go.transform.SetParent(Singleton<MMUIManager>.Instance.UIRootObject.transform, false);
                    go.AddComponent<UIPanel>();
                    guiderPanel = go.transform;
                }
                return guiderPanel;
            }
        }

        void LoadData()
        {
            List<int> finished = LoadFinished();
            TextAsset soft = Resources.Load<TextAsset>("Data/SoftGuiderData");
            if (soft != null)
            {
                foreach (SoftGuiderData data in JsonMapper.ToObject<List<SoftGuiderData>>(soft.text))
                {
                    SoftGuider guider = new SoftGuider(data);
                    guider.IsFinished = finished.Contains(guider.GuiderId);
                    FOGuiderList.Add(guider);
                }
            }
            TextAsset unlock = Resources.Load<TextAsset>("Data/ModuleUnlockData");
            if (unlock != null)
            {
                foreach (ModuleUnlockData data in JsonMapper.ToObject<List<ModuleUnlockData>>(unlock.text))
                {
                    AllModuleUnlockData[data.Module] = data;
                }
            }
        }

        static List<int> LoadFinished()
        {
            List<int> finished = new List<int>();
            foreach (string id in PlayerPrefs.GetString(FinishedKey, "").Split(','))
            {
                int value;
                if (int.TryParse(id, out value))
                {
                    finished.Add(value);
                }
            }
            return finished;
        }

        void SaveFinished()
        {
            List<string> ids = new List<string>();
            foreach (BaseGuider guider in FOGuiderList)
            {
                if (guider.IsFinished)
                {
                    ids.Add(guider.GuiderId.ToString());
                }
            }
            PlayerPrefs.SetString(FinishedKey, string.Join(",", ids.ToArray()));
            PlayerPrefs.Save();
        }

        /// <summary>How many guides the player has finished.</summary>
        public int CountFiniedGuider()
        {
            return FOGuiderList.FindAll(g => g.IsFinished).Count;
        }

        /// <summary>What the guides keep, one row a guide.</summary>
        public List<GuiderSaveData> GetGuiderSaveData()
        {
            List<GuiderSaveData> list = new List<GuiderSaveData>();
            foreach (BaseGuider guider in FOGuiderList)
            {
                list.Add(new GuiderSaveData { GuiderId = guider.GuiderId, IsFinished = guider.IsFinished });
            }
            return list;
        }

        /// <summary>
        /// The game's progress drives the guides: at the start and at each cleared stage the
        /// modules of the farthest stage unlock and that stage's soft guide starts.
        /// </summary>
        [SingletonData("InitEventListener")]
        public void ListenProgress()
        {
            Singleton<MessageManager>.Instance.AddListener(OnProgress, "Data");
        }

        void OnProgress(string keyName, System.Collections.Hashtable hash)
        {
            if (keyName != "GameStart" && keyName != "StageClear")
            {
                return;
            }
            int maxStage = IxdeZo.User.Me.CurHero.CurMaxStage;
            RefreshUnlockedModules(maxStage);
            TryStartSoftGuider(maxStage);
        }

        /// <summary>Unlocks every module whose stage is at most maxStage.</summary>
        public void RefreshUnlockedModules(int maxStage)
        {
            foreach (ModuleUnlockData data in AllModuleUnlockData.Values)
            {
                if (data.UnlockStage <= maxStage && !UnlockedModuleList.Contains(data.Module))
                {
                    UnlockedModuleList.Add(data.Module);
                }
            }
        }

        /// <summary>
        /// Starts the unfinished soft guide of the stage (the highest priority first) unless a
        /// guide is running; returns whether one started.
        /// </summary>
        public bool TryStartSoftGuider(int stage)
        {
            if (CurrentGuider != null)
            {
                return false;
            }
            BaseGuider next = null;
            foreach (BaseGuider guider in FOGuiderList)
            {
                SoftGuider soft = guider as SoftGuider;
                if (soft != null && !soft.IsFinished && soft.TriggerStage == stage && (next == null || soft.Priority > next.Priority))
                {
                    next = soft;
                }
            }
            if (next == null)
            {
                return false;
            }
            CurrentGuider = next;
            next.OnEnd = OnGuiderEnd;
            next.Start();
            return true;
        }

        void OnGuiderEnd(BaseGuider guider)
        {
            CurrentGuider = null;
            GuiderPanel.gameObject.SetActive(false);
            SaveFinished();
        }
    }
}
