/*
 * Matching rule that accepts a transform whose GameObject name equals the given name exactly, with
 * case counted.
 */
using UnityEngine;

public class FinderByName : IFinderForIteration
{
    protected readonly string NAME;
    public FinderByName(string name)
    {
        NAME = name;
    }

    public bool isVaild(Transform getChild)
    {
        return getChild.gameObject.name.Equals(NAME);
    }
}
