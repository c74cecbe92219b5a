/*
 * Drives one genius slot widget. Awake finds the name, level, lock, frame and icon children by
 * name, and the two Initialize methods switch between showing a genius and showing the locked
 * state. Awake must have run before either call, because both use the cached objects.
 */
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;

namespace IxdeZo.UI
{
	public class GeniusBlockUI : MonoBehaviour
	{
		private GameObject nameLabel;
		private GameObject lvLabel;
		private GameObject tLock;
        private GameObject tK;
        private GameObject geniusIcon;


		void Awake()
		{
            nameLabel = MMUIHelper.FindDeepChild(gameObject, "nameLabel").gameObject;
            lvLabel = MMUIHelper.FindDeepChild(gameObject, "lvlLabel").gameObject;
            tLock = MMUIHelper.FindDeepChild(gameObject, "tLock").gameObject;
            tK = MMUIHelper.FindDeepChild(gameObject, "tK").gameObject;
            geniusIcon = MMUIHelper.FindDeepChild(gameObject, "tIcon").gameObject;
		}

        public void InitializeGeniusBlock(GeniusInfo inGen)
        {
            tK.SetActive(true);
            tLock.SetActive(false);
            nameLabel.SetActive(true);
            lvLabel.SetActive(true);
            nameLabel.GetComponent<UILabel>().text = inGen.Name;
            lvLabel.GetComponent<UILabel>().text = inGen.CurrentLevel.ToString() + "阶";
            // The sprite name is "tf_" plus the genius id, so id 12 gives "tf_12".
            geniusIcon.GetComponent<UISprite>().spriteName = "tf_" + inGen.Id.ToString();
        }

        /// <summary>
        /// The locked view hides the frame and labels but leaves the icon's sprite unchanged.
        /// </summary>
        public void InitializeLockBlock()
        {
            tK.SetActive(false);
            tLock.SetActive(true);
            nameLabel.SetActive(false);
            lvLabel.SetActive(false);
        }
	}
}
