// Stand-in for Thinksquirrel Software's Camera Shake utility: shakes its object's local position for a moment, then puts it back.
using UnityEngine;

namespace ThinksquirrelSoftware.Utilities
{
    public class CameraShake : MonoBehaviour
    {
        static CameraShake current;

        /// <summary>How far the object moves each way.</summary>
        public float shakeAmount = 0.1f;

        /// <summary>How long one shake lasts, in seconds.</summary>
        public float shakeDuration = 0.3f;

        float shakeLeft;
        Vector3 restPosition;

        /// <summary>The active shaker; where the scene holds none, one is made on an object of its own.</summary>
        public static CameraShake instance
        {
            get
            {
                if (current == null)
                    current = new GameObject("CameraShake").AddComponent<CameraShake>();
                return current;
            }
        }

        public bool isShaking
        {
            get { return shakeLeft > 0f; }
        }

        void OnEnable()
        {
            current = this;
        }

        void OnDisable()
        {
            if (current == this)
                current = null;
            StopShake();
        }

        public void DoShake()
        {
            if (!isShaking)
                restPosition = transform.localPosition;
            shakeLeft = shakeDuration;
        }

        void StopShake()
        {
            if (!isShaking)
                return;
            shakeLeft = 0f;
            transform.localPosition = restPosition;
        }

        void Update()
        {
            if (!isShaking)
                return;
            shakeLeft -= Time.deltaTime;
            if (shakeLeft <= 0f)
            {
                shakeLeft = 0f;
                transform.localPosition = restPosition;
                return;
            }
            transform.localPosition = restPosition + new Vector3(Random.Range(-shakeAmount, shakeAmount), Random.Range(-shakeAmount, shakeAmount), 0f);
        }
    }
}
