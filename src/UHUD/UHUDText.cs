/*
 * Spawns floating combat texts and buff icons over roles and animates them in screen space.
 * NewText and NewBuffText instantiate a prefab, fill its UText or UBuffText fields, parent it
 * under CanvasParent and add it to a static list. On each repaint OnGUI ages every entry, fades
 * its alpha after a start delay, accumulates its drift, and anchors it at the viewport point above
 * the role's head when the camera is within HideDistance and MaxViewAngle. Entries leave the lists
 * when their alpha reaches zero or their target transform is destroyed, and OnDisable destroys
 * them all. ScreenPosition supplies the resolution scale used for drift and font size.
 */
using System;
using System.Collections.Generic;
using IxdeZo.Role;
using UnityEngine;
using UnityEngine.UI;

namespace UHUD
{
    public class UHUDText : MonoBehaviour
    {
        //  ----------- 【Public Fields 】 -----------
        public RectTransform CanvasParent;
        /// <summary>
        /// Once fading starts, a text loses FadeSpeed/100 of alpha per second; at 200, a fully
        /// opaque text vanishes 0.5 seconds after StartFadeTime. BuffFadeSpeed works the same way
        /// for buff icons.
        /// </summary>
        [Space(10)] public float FadeSpeed;
        [Space(10)] public float BuffFadeSpeed;
        public float FloatingSpeed;
        /// <summary>
        /// Texts farther than HideDistance from the camera, or more than MaxViewAngle degrees off
        /// its forward axis, are not repositioned that repaint and keep their last placement.
        /// </summary>
        public float HideDistance;
        public float StartFadeTime;
        public float BuffStartFadeTime;
        [Range(0, 180)]
        public float MaxViewAngle;
        public GameObject TextPrefab;
        public GameObject BuffTextPrefab;
        //  ----------- 【继承于MonoBehaviour字段】 -----------
        [SerializeField]
        private Camera Cam;
        // 是否Role死了之后关闭挂着的文字 一般true
        public bool DestroyTextOnDeath = true;

        //  ----------- 【Private Fields 】 -----------
        private static readonly List<UText> Texts = new List<UText>();
        /// <summary>
        /// Both lists are static, so every UHUDText instance shares them.
        /// </summary>
        private static readonly List<UBuffText> BuffTexts = new List<UBuffText>();

        /// <summary>
        /// Clears combat texts and buff icons; the index is stepped back because each removal shifts
        /// the list down.
        /// </summary>
        private void OnDisable()
        {
            for (int i = 0; i < Texts.Count; i++)
            {
                Destroy(Texts[i].Rect.gameObject);
                Texts[i] = null;
                Texts.Remove(Texts[i]);
                i--;
            }
            for (int i = 0; i < BuffTexts.Count; i++)
            {
                Destroy(BuffTexts[i].Rect.gameObject);
                BuffTexts[i] = null;
                BuffTexts.Remove(BuffTexts[i]);
                i--;
            }
        }

        private void OnGUI()
        {
			if (Cam == null) return;

			if (Event.current.type != EventType.Repaint) return;

			for (var i = 0; i < Texts.Count; i++)
            {
                // A destroyed target reads as null. Removal returns from OnGUI, so the remaining
                // texts and all buff icons wait for the next repaint.
                if (Texts[i].Trans == null)
                {
                    if (DestroyTextOnDeath)
                    {
                        Destroy(Texts[i].Rect.gameObject);
                        Texts[i] = null;
                    }
                    Texts.Remove(Texts[i]);
                    return;
                }

                UText t = Texts[i];
                t.LifeTime += Time.deltaTime;
                // Before StartFadeTime the Up drift uses a quarter of FloatingSpeed, and the full
                // speed once fading starts; only the Up case reads move, while the other
                // directions always use FloatingSpeed.
                var move = FloatingSpeed / 4;
                if (t.LifeTime > StartFadeTime)
                {
                    t.Color -= new Color(0, 0, 0, Time.deltaTime * FadeSpeed / 100);
                    move = FloatingSpeed;
                }
                if (Texts[i].LayoutRoot != null)
                {
                    // LayoutRoot, when present, carries the fading alpha to the whole prefab.
                    Texts[i].LayoutRoot.alpha = Texts[i].Color.a;
                }
                // At zero alpha the text is destroyed and unlisted; the entry that moves into this
                // slot is next handled on the following repaint.
                if (Texts[i].Color.a <= 0)
                {
                    Destroy(Texts[i].Rect.gameObject);
                    Texts[i] = null;
                    Texts.Remove(Texts[i]);
                }
                else
                {
                    // pos is a resolution scale from ScreenPosition, not a position; it multiplies
                    // the drift speed and feeds the font size.
                    var pos = ScreenPosition(Texts[i].RoleCpt);
                    UText ta = Texts[i];
                    // YQuickness grows by YQuicknessScaleFactor per second and multiplies vertical
                    // drift, so the drift accelerates: with the colour overload's 1 and 2.2, the
                    // factor is 3.2 after one second.
                    ta.YQuickness += Time.deltaTime * Texts[i].YQuicknessScaleFactor;
                    switch (Texts[i].Movement)
                    {
                        case UGuidance.Up:
                            // Example: FloatingSpeed 40 before fading gives move 10; with pos 60
                            // and YQuickness 1 the text rises 10*60*0.25 = 150 units per second.
                            ta.YCountervail += Time.deltaTime * move * pos * 0.25f * Texts[i].YQuickness;
                            break;
                        case UGuidance.Down:
                            ta.YCountervail -= Time.deltaTime * FloatingSpeed * pos * 0.25f * Texts[i].YQuickness;
                            break;
                        case UGuidance.Left:
                            ta.XCountervail -= Time.deltaTime * FloatingSpeed * pos * 0.25f;
                            break;
                        case UGuidance.Right:
                            ta.XCountervail += Time.deltaTime * FloatingSpeed * pos * 0.25f;
                            break;
                        case UGuidance.RightUp:
                            ta.YCountervail += Time.deltaTime * FloatingSpeed * pos * 0.25f * Texts[i].YQuickness;
                            ta.XCountervail += Time.deltaTime * FloatingSpeed * pos * 0.25f;
                            break;
                        case UGuidance.RightDown:
                            ta.YCountervail -= Time.deltaTime * FloatingSpeed * pos * 0.25f * Texts[i].YQuickness;
                            ta.XCountervail += Time.deltaTime * FloatingSpeed * pos * 0.25f;
                            break;
                        case UGuidance.LeftUp:
                            ta.YCountervail += Time.deltaTime * FloatingSpeed * pos * 0.25f * Texts[i].YQuickness;
                            ta.XCountervail -= Time.deltaTime * FloatingSpeed * pos * 0.25f;
                            break;
                        case UGuidance.LeftDown:
                            ta.YCountervail -= Time.deltaTime * FloatingSpeed * pos * 0.25f * Texts[i].YQuickness;
                            ta.XCountervail -= Time.deltaTime * FloatingSpeed * pos * 0.25f;
                            break;
                    }

					// Texts sit half a unit above the role's HeadPos, so the transform passed to
					// NewText must carry a RoleCpt.
					Vector3 worldPos = Texts[i].RoleCpt.HeadPos.position + new Vector3(0, 0.5f, 0);
					if ((worldPos - Cam.transform.position).magnitude <= HideDistance
						&& Vector3.Angle(Cam.transform.forward, worldPos - Cam.transform.position) <= MaxViewAngle) {
						var localpos = Cam.WorldToViewportPoint(worldPos);
						// This is integer maths: pos 71 and Size 8 give (35 + 8) / 2 = 21.
						Texts[i].Text.fontSize = ((pos / 2) + Texts[i].Size) / 2;
						Texts[i].Text.text = Texts[i].Tex;
						// The anchors pin the rect at the viewport point, which makes
						// anchoredPosition an offset from it. For X the offset subtracts half the
						// label width, measured with the IMGUI label style, and adds the
						// horizontal drift. For Y it uses the label height plus the vertical
						// drift, less the viewport y.
						var sse = GUI.skin.label.CalcSize(new GUIContent(Texts[i].Tex));
						var canvasPos = new Vector2(localpos.x - sse.x * 0.5f + Texts[i].XCountervail, -(localpos.y - sse.y - Texts[i].YCountervail));
						Texts[i].Rect.anchorMax = localpos;
						Texts[i].Rect.anchorMin = localpos;
						Texts[i].Rect.anchoredPosition = canvasPos;
						Texts[i].Text.color = Texts[i].Color;
					}
				}
            }

			for (int i = 0; i < BuffTexts.Count; i++) {
				if (BuffTexts[i].Trans == null) {
					if (DestroyTextOnDeath) {
						Destroy(BuffTexts[i].Rect.gameObject);
						BuffTexts[i] = null;
					}

					BuffTexts.Remove(BuffTexts[i]);
					return;
				}

				UBuffText t = BuffTexts[i];
				t.LifeTime += Time.deltaTime;
				// Buff icons drift up at 2.5, doubled to 5 once BuffStartFadeTime passes;
				// NewBuffText always sets Up, the only direction handled here.
				var move = 2.5f;
				if (t.LifeTime > BuffStartFadeTime) {
					t.Color -= new Color(0, 0, 0, Time.deltaTime * BuffFadeSpeed / 100);
					move = 5f;
				}
				if (BuffTexts[i].LayoutRoot != null) {
					BuffTexts[i].LayoutRoot.alpha = BuffTexts[i].Color.a;
				}
				if (BuffTexts[i].Color.a <= 0) {
					Destroy(BuffTexts[i].Rect.gameObject);
					BuffTexts[i] = null;
					BuffTexts.Remove(BuffTexts[i]);
				} else {
					var pos = ScreenPosition(BuffTexts[i].RoleCpt);
					UBuffText ta = BuffTexts[i];
					ta.YQuickness += Time.deltaTime * BuffTexts[i].YQuicknessScaleFactor;
					switch (BuffTexts[i].Movement) {
						case UGuidance.Up:
							ta.YCountervail += Time.deltaTime * move * pos * 0.25f * BuffTexts[i].YQuickness;
							break;
					}

					Vector3 worldPos = BuffTexts[i].RoleCpt.HeadPos.position + new Vector3(0, 0.5f, 0);
					if ((worldPos - Cam.transform.position).magnitude <= HideDistance
						&& Vector3.Angle(Cam.transform.forward, worldPos - Cam.transform.position) <= MaxViewAngle) {
						var localpos = Cam.WorldToViewportPoint(worldPos);
						// Buff icons get no label-size correction; the offset is the drift alone,
						// less the viewport y.
						var canvasPos = new Vector2(localpos.x + BuffTexts[i].XCountervail, -(localpos.y - BuffTexts[i].YCountervail));
						BuffTexts[i].Rect.anchorMax = localpos;
						BuffTexts[i].Rect.anchorMin = localpos;
						BuffTexts[i].Rect.anchoredPosition = canvasPos;
						BuffTexts[i].Image.color = BuffTexts[i].Color;
					}
				}
			}
		}

        public void NewText(string text, Transform trans)
        {
            // Forwards to the UGuidance overload, which uses white, size 8, speed 20, no initial
            // vertical acceleration and 2.2 growth.
            NewText(text, trans, UGuidance.Up);
        }

        public void NewText(string text, Transform trans, Color col)
        {
            // Coloured texts start with vertical acceleration 1 instead of 0, so they rise from
            // the first frame.
            NewText(text, trans, col, 8, 20, 1f, 2.2f, UGuidance.Up);
        }

        public void NewText(string text, Transform trans, UGuidance place)
        {
            NewText(text, trans, Color.white, 8, 20, 0, 2.2f, place);
        }

        public void NewText(string text, Transform trans, Color col, int size, float speed, float yAcceleration, float yAccelerationScaleFactor, UGuidance movement)
        {
            var go = GameObject.Instantiate(TextPrefab);
            var label = go.GetComponent<UText>();
            label.Speed = speed;
            label.Color = col;
            label.Trans = trans;
            label.Tex = text;
            label.Size = size;
            label.Movement = movement;
	        label.YQuickness = yAcceleration;
	        label.YQuicknessScaleFactor = yAccelerationScaleFactor;
			// RoleCpt is looked up once here, and OnGUI reads its HeadPos on every repaint.
			label.RoleCpt = trans.GetComponent<RoleCpt>();
            go.transform.SetParent(CanvasParent, false);
            go.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            Texts.Add(label);
        }

        public void NewBuffText(RoleSkillEffect skill, Transform trans, float yAcceleration = 0.8f, float yAccelerationScaleFactor = 0.5f)
        {
            var col = Color.white;
            float speed = 100;
            string path = GetBuffSpriteName(skill);
            // Effects without an icon in GetBuffSpriteName create nothing.
            if (path == string.Empty) {
                return;
            }
            var go = GameObject.Instantiate(BuffTextPrefab);
            var label = go.GetComponent<UBuffText>();
            // Sprites come from the BuffTextAtlas atlas through UISpriteManager, keyed by the name
            // from GetBuffSpriteName.
            label.Image.sprite = Fensafen.UI.UISpriteManager.Instance.GetSprite("BuffTextAtlas", GetBuffSpriteName(skill));
            label.Speed = speed;
            label.Color = col;
            label.Trans = trans;
            label.Movement = UGuidance.Up;
            label.YQuickness = yAcceleration;
            label.YQuicknessScaleFactor = yAccelerationScaleFactor;
			label.RoleCpt = trans.GetComponent<RoleCpt>();
			go.transform.SetParent(CanvasParent, false);
            go.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            BuffTexts.Add(label);
        }

        /// <summary>
        /// Maps a skill effect to a sprite name in the buff atlas; every effect not listed yields
        /// string.Empty.
        /// </summary>
        private string GetBuffSpriteName(RoleSkillEffect skill) {
            switch (skill) {
                case RoleSkillEffect.DamageCounter:
                    return "buff_1";
                case RoleSkillEffect.Leech:
                    return "buff_2";
                case RoleSkillEffect.Mash_ChanceToStun:
                    return "buff_3";
                case RoleSkillEffect.FasterAttack_RagePower:
                    return "buff_4";
                case RoleSkillEffect.Monster_WarShout:
                    return "buff_5";
                case RoleSkillEffect.Monster_Accurate:
                    return "buff_6";
                case RoleSkillEffect.Monster_SlowAttack:
                    return "buff_7";
                case RoleSkillEffect.Monster_Regeneration:
                    return "buff_8";
                case RoleSkillEffect.EnhanceDefense_WarShout:
                    return "buff_10";
                case RoleSkillEffect.HigherDamage_RageFire:
                    return "buff_11";
                case RoleSkillEffect.ExtraDodge_WindWalk:
                    return "buff_12";
                case RoleSkillEffect.HigherCrit_AccurateShoot:
                    return "buff_13";
                case RoleSkillEffect.EnhanceDefense_MagicShield:
                    return "buff_14";
                case RoleSkillEffect.HigherCrit_ArcaneMaster:
                    return "buff_15";
                case RoleSkillEffect.Magic_ThunderRage:
                    return "buff_16";
                case RoleSkillEffect.HealOverTime_EternalFire:
                    return "buff_17";
                case RoleSkillEffect.HigherDamage_GodPower:
                    return "buff_18";
                case RoleSkillEffect.MagicAOE_Blizzard:
                    return "buff_19";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Ignores its argument and returns a resolution scale using integer division:
        /// 1280*60/Screen.height gives 60 at height 1280, 71 at 1080 and 106 at 720.
        /// </summary>
        private int ScreenPosition(RoleCpt t)
        {
            return (1280 * 60) / Screen.height;
        }
    }
}
