/*
 * Creates the hero camera once from a Resources prefab and hands out its Camera component. The
 * prefab is loaded on first use and cached; GetHeroCamera returns null until CreateHeroCamera has
 * run.
 */
using UnityEngine;
using IxdeZo.Utils;

namespace IxdeZo.Camera
{
    public class CameraMgr : Singleton<CameraMgr>
    {
        // 加载资源的路径
        private static readonly string s_strResourcePath = "Assets/Resources/";

        private static readonly string s_strCameraPath = "Camera/";

        private static readonly string s_strHeroCameraFileName = "HeroCamera";

        // Hero相机的模型
        GameObject m_HeroCameraAsset;

        // Hero相机对象
        GameObject m_HeroCamera;

        // 创建主角相机
        public void CreateHeroCamera()
        {
            // Unity's null check also treats a destroyed camera as missing, so calling again
            // rebuilds it from the cached prefab.
            if (m_HeroCamera == null)
            {
                // 加载Hero相机
                if (m_HeroCameraAsset == null)
                {
                    // Resources.Load takes a path inside a Resources folder without extension,
                    // here Camera/HeroCamera.
                    m_HeroCameraAsset = Resources.Load<GameObject>(s_strCameraPath + s_strHeroCameraFileName);
                }

                m_HeroCamera = GameObject.Instantiate(m_HeroCameraAsset) as GameObject;

                m_HeroCamera.name = "CameraOfHero";
            }
        }

        // 获取Hero的相机对象
        public UnityEngine.Camera GetHeroCamera()
        {
            UnityEngine.Camera camera = null;
            if (null != m_HeroCamera)
            {
                camera = m_HeroCamera.GetComponent<UnityEngine.Camera>();
            }
            return camera;
        }
    }
}
