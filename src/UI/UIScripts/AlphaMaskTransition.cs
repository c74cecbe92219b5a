/*
 * Draws a full-screen black overlay and tweens its alpha with DOTween, either around an
 * asynchronous scene load or as a standalone fade. ToScene keeps the object across loads, starts
 * loading with activation held back, and fades in. Once that fade ends, Update lets the new scene
 * activate and calls PlayBack, which fades out and destroys the object. SimpleFadeInOut fades in,
 * waits 0.1 seconds, then calls PlayBack.
 */
using DG.Tweening;
using UnityEngine;

namespace UI.UIScripts {
    public class AlphaMaskTransition : MonoBehaviour {
        /// <summary>
        /// This is set only after the fade-in completes, so the new scene never activates while the
        /// screen is still uncovered.
        /// </summary>
        private bool _isPlay;
        private float _alpha;
        private Texture2D _generation;
        private AsyncOperation _async;
        public float
            InTime = 0.3f,
            OutTime = 0.3f,
            EndAlpha = 1f;

        public int DesignHeight = 720, DesignWidth = 1280;

        public static AlphaMaskTransition Create() {
            var gb = new GameObject();
            gb.hideFlags = HideFlags.HideInHierarchy;
            return gb.AddComponent<AlphaMaskTransition>();
        }

        void Start() {
        }

        void Awake() {
            _generation = new Texture2D(1, 1, TextureFormat.ARGB32, false, false);
            _generation.SetPixels(new[] {Color.white});
            _generation.Apply();
        }

        public void ToScene(string sceneName) {
            DontDestroyOnLoad(gameObject);
            _isPlay = false;
            _alpha = 0f;

            _async = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(sceneName);
            _async.allowSceneActivation = false;

            DOVirtual.Float(0f, EndAlpha, InTime, t => { _alpha = t; }).OnComplete(() => { _isPlay = true; });
        }

        public void SimpleFadeInOut(float inTime = 0.3f) {
            DOVirtual.Float(0f, EndAlpha, inTime, t => _alpha = t).OnComplete(() => { Invoke("PlayBack", 0.1f); });
        }

        void PlayBack() {
            _isPlay = false;
            _async = null;
            DOVirtual.Float(EndAlpha, 0f, OutTime, t => { _alpha = t; }).OnComplete(() => { Destroy(gameObject); });
            ///这块是控制出场动画
        }

        void Update() {
            // While allowSceneActivation is false, Unity's load progress stops at 0.9.
            if (_isPlay && _async != null && _async.progress >= 0.9f) {
                _async.allowSceneActivation = true;
            }

            if (_isPlay && _async != null && _async.isDone) {
                PlayBack();
            }
        }

        private Matrix4x4 guiMatrix;
        private Vector3 guiScale;

        void OnGUI() {
            // This scales the design space to the screen. For example, 1920x1080 over 1280x720
            // gives 1.5 on both axes, so the design-size rect covers the whole screen.
            GUI.matrix = Matrix4x4.identity *
                         Matrix4x4.Scale(new Vector3((float) Screen.width / DesignWidth,
                             (float) Screen.height / DesignHeight, 1));

            GUI.color = new Color(0f, 0f, 0f, _alpha);
            GUI.DrawTexture(new Rect(0, 0, DesignWidth, DesignHeight), _generation);
        }
    }
}
