#region FileInfo

/**********
 * 模块名：声音组件
 * 开始时间：20160120
 * 结束时间：
 * 版    本：1.0.0
 * 功能描述：声音组件
 **********/

#endregion

#region Header

// Namespace

using IxdeZo.DataInterface;
using UnityEngine;

#endregion

namespace IxdeZo.Sound
{
    /// <summary>
    /// 声音组件
    /// </summary>
    public class SoundCpt : MonoBehaviour
    {
        #region 声音源

        /// <summary>
        /// Each clip slot is set in the Inspector and may be left empty. Playing or stopping an
        /// empty slot does nothing.
        /// </summary>
        [SerializeField] private AudioSource AttackSound_1;
        [SerializeField] private AudioSource AttackSound_2;
        [SerializeField] private AudioSource CriticalSound;
        [SerializeField] private AudioSource FootSound;
        [SerializeField] private AudioSource DieSound;
        [SerializeField] private AudioSource MonsterHowl;
        [SerializeField] private AudioSource BossHowlSound;

        #endregion

        #region 更改声音

        /// <summary>
        /// 改变音效速率
        /// </summary>
        public void SetSpeed()
        {
        }

        #endregion

        #region 播放声音

        /// <summary>
        /// 播放声音
        /// </summary>
        /// <param name="soundName">声音类型</param>
        public void PlaySound(SoundTypeEnum soundName)
        {
            // Each case returns early when its source is empty. For the other sources,
            // AudioSource.Play restarts the clip from the beginning if it is already playing. Enum
            // values without a case are ignored.
            switch (soundName)
            {
                    //攻击
                case SoundTypeEnum.Attack_1:
                    if (AttackSound_1 == null)
                    {
                        return;
                    }
                    AttackSound_1.Play();
                    break;
                    //攻击
                case SoundTypeEnum.Attack_2:
                    if (AttackSound_2 == null)
                    {
                        return;
                    }
                    AttackSound_2.Play();
                    break;
                    //暴击
                case SoundTypeEnum.Critical:
                    if (CriticalSound == null)
                    {
                        return;
                    }
                    CriticalSound.Play();
                    break;
                    //走动音效
                case SoundTypeEnum.Foot:
                    // Footsteps are skipped while already playing, so calling this every step does
                    // not restart the clip over and over.
                    if (FootSound == null || FootSound.isPlaying)
                    {
                        return;
                    }
                    FootSound.Play();
                    break;
                    //死亡音效
                case SoundTypeEnum.Die:
                    if (DieSound == null)
                    {
                        return;
                    }
                    DieSound.Play();
                    break;
                    //怪物出场吼叫
                case SoundTypeEnum.Hawl:
                    if (MonsterHowl == null)
                    {
                        return;
                    }
                    MonsterHowl.Play();
                    break;
                case SoundTypeEnum.BossHowl:
                    if (BossHowlSound == null)
                    {
                        return;
                    }
                    BossHowlSound.Play();
                    break;
            }
        }

        #endregion

        #region 停止声音

        /// <summary>
        /// 停止声音
        /// </summary>
        /// <param name="soundName">声音类型</param>
        public void StopSound(SoundTypeEnum soundName)
        {
            // Only footsteps can be stopped; any other type is ignored.
            switch (soundName)
            {
                    //走动音效
                case SoundTypeEnum.Foot:
                    if (FootSound == null)
                    {
                        return;
                    }
                    FootSound.Stop();
                    break;
            }
        }

        #endregion
    }
}
