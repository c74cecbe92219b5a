/*
 * Holds a globally reachable waiting object, set by the latest Awake, that starts hidden and
 * survives scene loads; SetActive shows or hides it.
 */
using UnityEngine;

namespace IxdeZo.UI
{
    public class CommonWaiting : MonoBehaviour
    {
        public static CommonWaiting Instance;
        private void Awake()
        {
            Instance = this;
            this.gameObject.SetActive(false);

            DontDestroyOnLoad(this.gameObject);
        }

        public void SetActive(bool isShow)
        {
            gameObject.SetActive(isShow);
        }
    }
}
