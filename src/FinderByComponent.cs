/*
 * Searches every descendant of root for the first one with the given name that carries a component
 * of type T, and returns default(T) when none does.
 */
using System.Collections.Generic;
using UnityEngine;

public class FinderByComponent
{
    public FinderByComponent()
    {
    }

    public static T Find<T>(Transform root, string name)
    {
        // A fresh FinderByIteration is built for each call because that class keeps adding to one
        // result list.
        List<Transform> getResult = new FinderByIteration(new FinderByName(name)).Find(root);
        for (int i = 0; i < getResult.Count; i++)
        {
            if (getResult[i].GetComponent<T>() != null)
            {
                return getResult[i].GetComponent<T>();
            }
        }
        return default(T);
    }
}
