/*
 * Holds tuning data for movement, heroes, roles, effect attachment and skills as one singleton
 * component. The instance is found in the loaded scenes or created from a prefab in Resources and
 * kept across scene loads. Settings live in nested serializable classes edited on the prefab, and
 * the lookup methods return the first list entry matching an enum value.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using IxdeZo.Data;
/// <summary>
/// 配置文件的结构
/// </summary>

namespace IxdeZo
{
    [System.Serializable]
    public class Config : MonoBehaviour
    {
        /// <summary>
        /// These parts build the resource path "Config/IxdeZo" for the prefab that holds the
        /// settings.
        /// </summary>
        private static readonly string sc_strResource = "Resources";
        private static readonly string sc_strPathName = "Config";
        private static readonly string sc_strFileName = "IxdeZo";
        private static Config instance;

        protected Config() { }
        /// <summary>
        /// Lookup order is the cached instance, then any Config already in a loaded scene, then a
        /// copy of the Resources prefab.
        /// </summary>
        public static Config Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = FindObjectOfType<Config>();
                    if (instance == null)
                    {
                        GameObject prefab = (GameObject)Instantiate(Resources.Load(sc_strPathName + "/" + sc_strFileName));
                        if (prefab != null)
                        {
                            instance = prefab.GetComponent<Config>();
                            // Keeps the instantiated prefab alive across scene loads so the cached
                            // instance stays valid.
                            DontDestroyOnLoad(prefab);
                        }
                    }
                    if (null == instance)
                    {
                        instance = new Config();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// The nested classes are System.Serializable so Unity shows and saves them as fields of
        /// the prefab.
        /// </summary>
        [System.Serializable]
        public class Move
        {
            public float Acceleration = 0.5f;//加速度
            public float Deceleration = 1.0f;//减速度
            public float MoveSpeedToAnimSpeed = 1;
        }
        public Move m_Move = new Move();

        [System.Serializable]
        public class Hero
        {
            public IxdeZo.Data.HeroType HeroType;
            public float RunAnimationSpeedMutilplier = 0.375f;
        }
        /// <summary>
        /// One entry per hero type is expected; GetHeroConfig returns the first match.
        /// </summary>
        public List<Hero> HeroConfigs = new List<Hero>();

        [System.Serializable]
        public class Role
        {
            public float HeroRotSpeed = 40;
            public float MoveSpeedMultiply = 1.0f;
            public float ShadowHeight = 0.05f;
        }
        public Role m_Role = new Role();
        /// <summary>
        /// //--------------------特效挂接配置------------------
        /// </summary>
        [System.Serializable]
        public class RoleEffect
        {
            //Fx obj
            public RoleBehaviourFxEnum EffectEnum;
            public RoleEffectPos EffectPos;
            public string FxObjName;
        }
        public List<RoleEffect> RoleEffectList = new List<RoleEffect>();

        public RoleEffect GetRoleEffect(RoleBehaviourFxEnum fxEnum)
        {
            // FirstOrDefault gives the first entry with this enum value or null when none exists,
            // so callers must handle a missing effect; later duplicates are never returned.
            return RoleEffectList.FirstOrDefault(roleEffect => roleEffect.EffectEnum == fxEnum);
        }

        [System.Serializable]
        public class SkillBehaviorData
        {
            public RoleSkillEffect SkillName;
            public float CastTime;
            public string FxName;
            public bool IsChainEffect;
            public bool IsTargeted;
            public bool IsAoe;
            public bool IsTargetedAoe;
            public float TADelay;
            public string TAFxName;
            public float HitFxFixTime;
            public string HitFxName;
            public bool HitToBase;
            public float AoeRange;
            public float HitDelay;
            public float RepeatInterval;
            public bool isAnimationLoop;
            public string SkillBulletFxName;
            /// <summary>
            /// From here on fields start at non-zero values: counts at 1, intervals at 0.2 and
            /// SkillRange at 4.
            /// </summary>
            public int AnimationID = 1;
            public int AoeCount = 1;
            public float AoeInterval = 0.2f;
            public int TACount = 1;
            public float TAInterval = 0.2f;
            public int RepeatCount = 1;
            public float SkillRange = 4.0f;
        }
        public List<SkillBehaviorData> SkillBehaviorDataList = new List<SkillBehaviorData>();

        public SkillBehaviorData GetSkillBehaviorData(RoleSkillEffect SkillName)
        {
            return SkillBehaviorDataList.FirstOrDefault(skillData => skillData.SkillName == SkillName);
        }

        public Hero GetHeroConfig(HeroType heroType)
        {
            // Null when no entry has this hero type.
            return HeroConfigs.FirstOrDefault(hero => (hero.HeroType == heroType));
        }
    }
}
