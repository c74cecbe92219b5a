/*
 * On start, sets the scroll view's own scale from its world scale along the scrolling axis. It
 * then rescales the panel's clip region and offset, and the direct children, to cancel that
 * change.
 */
using UnityEngine;

public class UpdatePanelScale : MonoBehaviour
{
    void Start()
    {
        UIScrollView scrollView = transform.GetComponent<UIScrollView>();
        float artScrollRate = 1;
        if (scrollView.movement == UIScrollView.Movement.Vertical)
            artScrollRate = transform.lossyScale.y;
        else if (scrollView.movement == UIScrollView.Movement.Horizontal)
            artScrollRate = transform.lossyScale.x;
        else
        {
            Debug.LogError("Unsupported UIScrollView Movement");
            return;
        }
        // Each axis becomes the rate divided by its current world scale. With lossy (0.5, 0.8, 1)
        // and vertical movement the rate is 0.8, so the local scale becomes (1.6, 1, 0.8).
        transform.localScale = new Vector3(
            artScrollRate / transform.lossyScale.x,
            artScrollRate / transform.lossyScale.y,
            artScrollRate / transform.lossyScale.z);
        UIPanel uiPanel = transform.GetComponent<UIPanel>();
        // Clip values are divided by the new local scale so the clipped area keeps its former
        // world size.
        uiPanel.baseClipRegion = new Vector4(
            uiPanel.baseClipRegion.x / transform.localScale.x,
            uiPanel.baseClipRegion.y / transform.localScale.y,
            uiPanel.baseClipRegion.z / transform.localScale.x,
            uiPanel.baseClipRegion.w / transform.localScale.y);
        uiPanel.clipOffset = new Vector2(
            uiPanel.clipOffset.x / transform.localScale.x,
            uiPanel.clipOffset.y / transform.localScale.y);
        //布局不应该跟随scroll山变形, 每个布局第一级子物体都执行这个，防止不同组件不同层级的变形
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).localScale = new Vector3(
                1f / transform.localScale.x,
                1f / transform.localScale.y,
                1f / transform.localScale.z);
        }
    }
}
