using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Implementations choose which transforms under the given root to return.
/// </summary>
public interface IGameObjectFinder  {
	/// <summary>
	/// Find the specified elem of the root gameObject.
	/// </summary>
	/// <param name="root">Root.</param>
	List<Transform> Find (Transform root);
}
