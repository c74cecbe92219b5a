/*
 * Declares a predicate that decides whether a given Transform node qualifies.
 */
using UnityEngine;

public interface IFinderForIteration  {
	bool isVaild(Transform node);
}
