/*
 * Moves the Spine skeletons under this object just in front of or just behind the nearest parent
 * UIPanel by setting their renderer sorting order. ExecuteInEditMode makes this run in the editor
 * too.
 */
using UnityEngine;

namespace FensaVel.UI
{
    [ExecuteInEditMode]
    public class SpineRenderModifier : MonoBehaviour
    {
        public UIPanel TargetPanel;
        public SpineRenderPos RenderPos;
        
        void Awake()
        {
            TargetPanel = GetComponentInParent<UIPanel>();
        }
        // Use this for initialization
        void Start()
        {
            UpdateOrder();
        }
        
        // Update is called once per frame
        void Update()
        {
            
        }

        public void UpdateOrder()
        {
            var spineAnimation = GetComponentsInChildren<SkeletonAnimation>();
            for (var i = 0; i < spineAnimation.Length; ++i)
            {
                // Example: a panel with sortingOrder 5 gives 6 for Front and 4 for any other
                // position.
                spineAnimation[i].GetComponent<Renderer>().sortingOrder =
                    RenderPos == SpineRenderPos.Front ? TargetPanel.sortingOrder + 1 : TargetPanel.sortingOrder - 1;
            }
        }
        
    }
}
