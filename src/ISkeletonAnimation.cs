using UnityEngine;
using Spine;

/// <summary>
/// Handlers receive the Spine SkeletonRenderer whose bones are being updated.
/// </summary>
public delegate void UpdateBonesDelegate (SkeletonRenderer skeletonRenderer);

public interface ISkeletonAnimation {

	/// <summary>
	/// One event per stage of the bone update: local, world, then complete.
	/// </summary>
	event UpdateBonesDelegate UpdateLocal;
	event UpdateBonesDelegate UpdateWorld;
	event UpdateBonesDelegate UpdateComplete;

	/// <summary>If a Mesh Filter and Mesh Renderer are attached, this is a method you can call to force the mesh to update. Recommended for use when the skeleton is not animated.</summary>
	void LateUpdate ();

	/// <summary>The Skeleton displayed by this skeleton component.</summary>
	Skeleton Skeleton { get; }

} 
