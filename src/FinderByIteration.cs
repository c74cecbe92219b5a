/*
 * Walks a transform hierarchy depth first, leaving out the root itself, and collects every
 * descendant the supplied rule accepts.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 根据定义的规则进行遍历  检查
/// </summary>
public class FinderByIteration : IGameObjectFinder
{

    private IFinderForIteration finderForIteration;

    //储存最终筛选目标结果
    private List<Transform> findResult = new List<Transform>();

    public FinderByIteration(IFinderForIteration finderForIteration)
    {
        this.finderForIteration = finderForIteration;
    }

    /// <summary>
    /// Results come in pre-order: each child, then its whole subtree, then its next sibling. The
    /// list is shared across recursion and calls, so a second Find on one instance returns the
    /// earlier matches plus the new ones.
    /// </summary>
    public List<Transform> Find(Transform root)
    {
        for (int i = 0, childCount = root.childCount; i < childCount; i++)
        {
            Transform ch = root.GetChild(i);
            if (finderForIteration.isVaild(ch))
            {
                findResult.Add(ch);
            }
            Find(ch);
        }
        return findResult;
    }
}
