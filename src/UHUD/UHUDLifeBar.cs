/*
 * Builds screen-space life bars, a skill progress bar and a fading dark mask for roles. NewLifeBar
 * picks a hero, boss or monster prefab, configures it, parents it under CanvasParent and adds it
 * to the static LifeBars list. On each repaint OnGUI walks that list, showing or hiding each bar,
 * setting its fill from the role's HP ratio and placing it over the role's LifeBarPos. FadeToDark
 * and RemoveDark share CurDarkMask and move its CanvasGroup alpha from coroutines; removal
 * destroys the mask, so the next fade instantiates a new one.
 */
using System.Collections;
using System.Collections.Generic;
using IxdeZo.Role;
using IxdeZo.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace UHUD
{
    public class UHUDLifeBar : MonoSingleton<UHUDLifeBar>
    {
        // ----------- 【公开字段】 -----------
        public RectTransform CanvasParent;
        public GameObject SkillProgressBarPrefab;
        public GameObject HeroLifeBarPrefab;
        public GameObject MonsterLifeBarPrefab;
        public GameObject BossLifeBarPrefab;
        public GameObject DarkMask;
        private GameObject CurDarkMask;
        public Text MaskText;
        // -----------【继承于MonoBehaviour字段】-----------
        [SerializeField] private Camera Cam;

        // 是否Role死了之后关闭挂着的文字 一般true
        public bool DestroyTextOnDeath = true;
        //  ----------- 【Private Fields 】 -----------
        private float heightOffset = 0.2f;
        /// <summary>
        /// Static, so every instance shares it; only OnGUI and RemoveLifeBar shrink it, since
        /// OnDisable is empty.
        /// </summary>
        private static readonly List<ULifeBar> LifeBars = new List<ULifeBar>();
        private float ScreenHeight = 1280;
        // ----------- 【Private Properties】 -----------
        private float ScreenWidth
        {
            // Width of the 1280-high reference space at the current aspect ratio: 1920x1080 gives
            // 1280*1920/1080 ≈ 2275.6.
            get { return ScreenHeight * Screen.width / Screen.height; }
        }

        private void OnDisable()
        {
        }

        private void OnGUI()
        {
            if (Cam == null) return;

            // OnGUI runs for several events per frame; filtering to Repaint limits the drain and
            // placement to one step per repaint.
            if (Event.current.type != EventType.Repaint) return;

            for (var i = 0; i < LifeBars.Count; i++)
            {
                // Unity's == reports a destroyed role as null. The entry is removed and the return
                // ends this pass, so later bars wait for the next repaint; with DestroyTextOnDeath
                // false the bar's GameObject stays in the scene.
                if (LifeBars[i].Role == null)
                {
                    if (DestroyTextOnDeath)
                    {
                        Destroy(LifeBars[i].Rect.gameObject);
                        LifeBars[i] = null;
                    }
                    LifeBars.Remove(LifeBars[i]);
                    return;
                }
                // A bar is shown only while the role's GameObject is active and LifeBarOn is set;
                // otherwise it is deactivated but stays listed.
                if (LifeBars[i].Role.gameObject.activeSelf && LifeBars[i].Role.LifeBarOn)
                {
                    if (!LifeBars[i].gameObject.activeSelf)
                    {
                        LifeBars[i].gameObject.SetActive(true);
                    }

                    LifeBars[i].Bar.fillAmount = LifeBars[i].Role.RoleBehaviorData.HpRatio;

                    Vector3 worldPosition = LifeBars[i].Role.LifeBarPos.position;
                    Vector2 viewportPosition = Cam.WorldToViewportPoint(worldPosition);
                    // Centres the viewport point on zero in the reference space: viewport (0.5,
                    // 0.5) maps to (0, 0) and (1, 1) maps to (ScreenWidth/2, 640).
                    Vector2 anchoredPosition = new Vector2(viewportPosition.x * ScreenWidth - ScreenWidth/2, viewportPosition.y * ScreenHeight - ScreenHeight / 2);
                    LifeBars[i].Rect.anchoredPosition = anchoredPosition;

                    if (LifeBars[i].FadeOn)
                    {
                        // Mid trails Bar after damage, draining 0.5 fill per second, so a drop
                        // from 0.8 to 0.5 closes in about 0.6 seconds.
                        if (LifeBars[i].Mid.fillAmount > LifeBars[i].Bar.fillAmount)
                        {
                            LifeBars[i].Mid.fillAmount -= Time.deltaTime * 0.5f;
                        }
                        float minDropBack = 0.05f;
                        // Mid never stays more than 0.05 below Bar, so after a heal from 0.5 to
                        // 0.9 it jumps straight to 0.85.
                        if (LifeBars[i].Mid.fillAmount < LifeBars[i].Bar.fillAmount - minDropBack)
                        {
                            LifeBars[i].Mid.fillAmount = LifeBars[i].Bar.fillAmount - minDropBack;
                        }
                    }
				}
                else
                {
                    if (LifeBars[i].gameObject.activeSelf)
                    {
                        LifeBars[i].gameObject.SetActive(false);
                    }
                }
            }
        }
        // 新建一个技能进度条
        public USkillProgressBar NewSkillProgressBar(RoleCpt role)
        {
            // Not added to LifeBars, so OnGUI neither fills nor moves it; it keeps the fixed
            // anchored position (0, 405) set below.
            var go = Instantiate(SkillProgressBarPrefab);
            var bar = go.GetComponent<USkillProgressBar>();
            bar.Role = role;
            go.transform.SetParent(CanvasParent, false);
            var pos = new Vector2(0, 365 + 40);
            bar.Rect.anchoredPosition = pos;
            return bar;
        }

        public void SetSkillProgressBarPos(USkillProgressBar _bar)
        {
        }

        /// <summary>
        /// Hero is tested first, then a Monster with IsBoss; every other role gets the plain
        /// monster bar. The bar is linked both ways, through role.SetLifeBar and ULifeBar.Role,
        /// before it joins LifeBars.
        /// </summary>
        public void NewLifeBar(RoleCpt role, bool fadeOn)
        {
            GameObject go = null;
            if (role is Hero)
            {
                go = Instantiate(HeroLifeBarPrefab, new Vector3(0, 100000, 0), Quaternion.identity);

                if ((role as Hero).IsFriendHero || (role as Hero).IsGhostHero)
                {
                    ULifeBar _uLifeBar = go.GetComponent<ULifeBar>();
                    _uLifeBar.Name.text = "<" + (role as Hero).OwnerName + ">";
                }
                else
                {
                    go.GetComponent<ULifeBar>().Name.text = string.Empty;
                }

                if ((role as Hero).IsGhostHero)
                {
                    ULifeBar _uLifeBar = go.GetComponent<ULifeBar>();
                    Color tempCol = _uLifeBar.Back.color;
                    // Multiplying by (1, 1, 1, 0) keeps RGB and zeroes alpha, which hides the
                    // three bar layers while the click button is switched on; SetGhostHero repeats
                    // these steps for an existing bar.
                    tempCol *= new Color(1, 1, 1, 0);
                    _uLifeBar.Back.color = tempCol;
                    tempCol = _uLifeBar.Mid.color;
                    tempCol *= new Color(1, 1, 1, 0);
                    _uLifeBar.Mid.color = tempCol;
                    tempCol = _uLifeBar.Bar.color;
                    tempCol *= new Color(1, 1, 1, 0);
                    _uLifeBar.Bar.color = tempCol;
                    _uLifeBar.Button.gameObject.SetActive(true);
                    _uLifeBar.Button.onClick.AddListener(Singleton<IxdeZo.Stage.StageShell>.Instance.OnGhostHeroClick);
                }
            }
            else if (role is Monster && (role as Monster).IsBoss)
            {
                go = Instantiate(BossLifeBarPrefab, new Vector3(0, 100000, 0), Quaternion.identity);

                if (string.IsNullOrEmpty((role as Monster).OwnerName))
                { 
                    go.GetComponent<ULifeBar>().Name.text = string.Empty;
                }
                else
                {
                    go.GetComponent<ULifeBar>().Name.text = "<" + (role as Monster).OwnerName + ">";
                }
            }
            else
            {
                go = Instantiate(MonsterLifeBarPrefab, new Vector3(0, 100000, 0), Quaternion.identity);
            }

            var text = go.GetComponent<ULifeBar>();
            text.Role = role;
            text.FadeOn = fadeOn;
            // Without fading, Mid is made fully transparent, and OnGUI also skips its drain.
            if (!fadeOn)
            {
                Color tempCol = text.Mid.color;
                tempCol *= new Color(1, 1, 1, 0);
                text.Mid.color = tempCol;
            }
            go.transform.SetParent(CanvasParent, false);
            role.SetLifeBar(text);
            LifeBars.Add(text);
        }

        public void RemoveLifeBar(ULifeBar bar)
        {
            LifeBars.Remove(bar);
            if (bar != null)
            {
                GameObject.Destroy(bar.gameObject);
            }
        }
        public void SetGhostHero(ULifeBar _uLifeBar)
        {
            Color tempCol = _uLifeBar.Back.color;
            tempCol *= new Color(1, 1, 1, 0);
            _uLifeBar.Back.color = tempCol;
            tempCol = _uLifeBar.Mid.color;
            tempCol *= new Color(1, 1, 1, 0);
            _uLifeBar.Mid.color = tempCol;
            tempCol = _uLifeBar.Bar.color;
            tempCol *= new Color(1, 1, 1, 0);
            _uLifeBar.Bar.color = tempCol;                       
            _uLifeBar.Button.gameObject.SetActive(true);
            _uLifeBar.Button.onClick.AddListener(Singleton<IxdeZo.Stage.StageShell>.Instance.OnGhostHeroClick);
        }

        /// <summary>
        /// A mask left from an earlier call is reused rather than instantiated again; each call
        /// starts another DarkProcess, and overlapping ones all add to the same alpha.
        /// </summary>
        public void FadeToDark(float duration = 0.5f, string text = "")
        {
            MaskText.text = text;
            if (CurDarkMask == null)
            {
                CurDarkMask = Instantiate(DarkMask);
            }
            CurDarkMask.transform.SetParent(CanvasParent, false);
            CurDarkMask.SetActive(true);

            StartCoroutine(DarkProcess(duration));
        }

        private IEnumerator DarkProcess(float time)
        {
            // Alpha rises by 1/time per second from its current value: the default 0.5 gives 2 per
            // second, so a mask at zero becomes opaque in about half a second. The DarkMask prefab
            // needs a CanvasGroup.
            float speed = 1 / time;

            while (CurDarkMask != null && CurDarkMask.GetComponent<CanvasGroup>().alpha < 1)
			{
                yield return new WaitForEndOfFrame();
                CurDarkMask.GetComponent<CanvasGroup>().alpha += speed * Time.deltaTime;
            }
        }

        private IEnumerator RemoveDarkProcess()
        {
            // Alpha drops 1.6 per second, clearing an opaque mask in about 0.63 seconds, and then
            // the mask is destroyed; afterwards CurDarkMask compares equal to null, so FadeToDark
            // instantiates a new one.
            while (CurDarkMask != null && CurDarkMask.GetComponent<CanvasGroup>().alpha > 0)
            {
                yield return new WaitForEndOfFrame();
                CurDarkMask.GetComponent<CanvasGroup>().alpha -= 1.6f * Time.deltaTime;
            }

            Destroy(CurDarkMask);
        }

        public void RemoveDark()
        {
            StartCoroutine(RemoveDarkProcess());
        }
    }
}
