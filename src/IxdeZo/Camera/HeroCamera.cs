/*
 * Singleton camera that, once the stage has started, places itself each LateUpdate at a target
 * point plus m_CameraOffset, either directly or by per-axis SmoothDamp. The target is normally the
 * main hero; in theater mode it is a fixed weighted average of role positions computed when a snap
 * is requested. The chat room calls swap in a closer offset and field of view and later restore
 * the values captured in Start. Setting snap jumps the camera straight to the hero on the next
 * frame.
 */
using UnityEngine;
using IxdeZo.Role;
using IxdeZo.Utils;
using IxdeZo.Stage;

namespace IxdeZo.Camera
{
    public class HeroCamera : MonoSingleton<HeroCamera>
    {
        Hero m_Hero;

        public Vector3 m_CameraOffset;
        public Vector3 m_TargetOffset;

        /// <summary>
        /// Each axis keeps its own SmoothDamp velocity, which must persist between frames for the
        /// damping to work.
        /// </summary>
        float followVelocityX = 0;
        float followVelocityY = 0;
        float followVelocityZ = 0;
        /// <summary>
        /// Smoothing time for SmoothDamp; theater calls raise it to 0.5, and outside theater mode
        /// it then drops by 2 per second to 0.05, so from 0.5 it takes about 0.225 s.
        /// </summary>
        float followSmoothLag = 0.01f;
        const float maxFollowSpeedX = 130.0f;
        const float maxFollowSpeedZ = 130.0f;
        const float maxFollowSpeedY = 130.0f;
        bool InTheaterMode = false;
        bool TheaterSnap = false;
        bool SmoothFollow = false;

        Vector3 theaterTarget = Vector3.zero;

        /// <summary>
        /// Public so callers can request an instant jump to the hero on the next LateUpdate.
        /// </summary>
        public bool snap = true;

        Material _transMa;
        Material _originMa;

        GameObject last_obj;

        Vector3 chatOffset = new Vector3(6,9.1f,7.2f);
        void findHero()
        {
            // The main hero is fetched only while none is cached; ResetHero clears the cache so
            // the next frame fetches it again.
            if (null == m_Hero)
                m_Hero = RoleManager.Instance.MainHero();
        }

        public void ResetHero()
        {
            m_Hero = null;
        }

        Vector3 GetTargetPos()
        {
            // The theater point is computed only when a snap is requested and then stays fixed
            // until TheaterReSnap or a new TheaterModeOn.
            if(TheaterSnap)
            {
                TheaterSnap = false;
                Vector3 pos = Vector3.zero;
                float Weight = 0;
                foreach(var obj in RoleManager.Instance.AllRoles)
                {
                    // Living heroes weigh 4; a hero that is not alive falls through to the checks
                    // below.
                    if(obj.GetComponent<RoleCpt>().RoleBehaviorData.RoleType == IxdeZo.Data.EmRoleType.RT_Hero && obj.GetComponent<RoleCpt>().RoleBehaviorData.ALive)
                    {
                        pos += obj.transform.position * 4;
                        Weight += 4;
                        continue;
                    }
                    if(obj.GetComponent<RoleCpt>() is Monster && (obj.GetComponent<RoleCpt>() as Monster).IsBoss)
                    {
                        float dis =(obj.transform.position - m_Hero.transform.position).sqrMagnitude;
                        // Weight falls with squared distance to the main hero: at 2 units it is
                        // 1.5 - 0.25 * 4 = 0.5, and from about 2.45 units (squared 6) it is
                        // clamped to 0. Bosses get ten times this, so 5 at 2 units.
                        float weight = -0.25f * dis + 1.5f;
                        weight *= 10;
                        if (weight < 0)
                            weight = 0;
                        pos += obj.transform.position * weight;
                        Weight += weight;
                        continue;
                    }
                    {
                        float dis =(obj.transform.position - m_Hero.transform.position).sqrMagnitude;
                        float weight = -0.25f * dis + 1.5f;
                        if (weight < 0)
                            weight = 0;
                        pos += obj.transform.position * weight;
                        Weight += weight;
                        continue;
                    }
                }
                theaterTarget = pos / Weight;
            }
            if (InTheaterMode)
                return theaterTarget;
            else
                return m_Hero.transform.position;
        }

        public void TheaterModeOn()
        {
            // An active theater is not re-snapped here; TheaterReSnap does that without this
            // check.
            if (InTheaterMode)
                return;
            InTheaterMode = true;
            TheaterSnap = true;
            SmoothFollow = true;
            followSmoothLag = 0.5f;
        }

        public void TheaterModeOff()
        {
            InTheaterMode = false;
        }

        public void TheaterReSnap()
        {
            TheaterSnap = true;
            SmoothFollow = true;
            followSmoothLag = 0.5f;
        }

        void Start()
        {
            _transMa = Resources.Load("Materials/TranMa") as Material;
            _originMa = Resources.Load("Materials/OriginMa") as Material;

            // Captured once so OnChatRoomClose can put back the offset and field of view.
            initialOffset = m_CameraOffset;
            initialFieldOfView = GetComponent<UnityEngine.Camera>().fieldOfView;
        }

        void Snap()
        {
            transform.position = m_Hero.transform.position + m_CameraOffset;
        }

        Vector3 initialOffset;
        float initialFieldOfView;
        public void OnChatRoomShow()
        {
            m_CameraOffset = chatOffset;
            GetComponent<UnityEngine.Camera>().fieldOfView = 50;
        }

        public void OnChatRoomClose()
        {
            m_CameraOffset = initialOffset; ;
            GetComponent<UnityEngine.Camera>().fieldOfView = initialFieldOfView;
            // Closing the chat also leaves theater mode, so the camera goes back to the hero.
            TheaterModeOff();
        }

        void LateUpdate()
        {
            // Nothing moves until the stage has started; LateUpdate runs after every Update, so
            // the hero has already moved this frame.
            if (!StageShell.Instance.IsStart)
                return;

            findHero();

        	if(snap)
        	{
        		snap = false;
        		Snap();
    		}
            Vector3 targetPos = GetTargetPos() + m_CameraOffset;
            float posX = transform.position.x;
            float posY = transform.position.y;
            float posZ = transform.position.z;
            if(!InTheaterMode)
            {
                // SmoothFollow stays true after any theater call, so following stays smoothed
                // while the lag shrinks to its 0.05 floor; without it the lag is pinned at 0.05
                // and the position is set directly below.
                if(followSmoothLag > 0.05f && SmoothFollow)
                followSmoothLag = followSmoothLag - 2 * Time.deltaTime;
                else
                    followSmoothLag = 0.05f;
            }
            if(SmoothFollow)
            {
                // SmoothDamp limits each axis to 130 units per second.
                posX = Mathf.SmoothDamp(posX, targetPos.x, ref followVelocityX, followSmoothLag, maxFollowSpeedX);
                posY = Mathf.SmoothDamp(posY, targetPos.y, ref followVelocityY, followSmoothLag, maxFollowSpeedY);
                posZ = Mathf.SmoothDamp(posZ, targetPos.z, ref followVelocityZ, followSmoothLag, maxFollowSpeedZ);

                transform.position = new Vector3(posX,posY,posZ);
            }
            else
                transform.position = targetPos;
        }

        #region effect
        public void EnableDistortion()
        {
        }

        public void DisableDistortion()
        {
        }

        #endregion

    }
}
