// Stand-in for the Spine runtime for Unity: SkeletonRenderer and SkeletonAnimation (blank drawing; the animation state advances each frame).
using UnityEngine;
using Spine;
using Spine.Unity;

public class SkeletonRenderer : MonoBehaviour
{
    /// <summary>The animations this skeleton has, as a view sets them: `name:duration[:event@time...]`
    /// entries split by commas. An animation not listed lasts SkeletonDataAsset.DefaultDuration and has no events.</summary>
    public string[] animations;

    SkeletonDataAsset data;
    Skeleton skeleton;

    internal SkeletonDataAsset Data
    {
        get
        {
            if (data == null)
                data = new SkeletonDataAsset(animations);
            return data;
        }
    }

    public Skeleton Skeleton
    {
        get
        {
            if (skeleton == null)
                skeleton = new Skeleton();
            return skeleton;
        }
    }

    /// <summary>Back to the setup pose.</summary>
    public virtual void Reset()
    {
        skeleton = new Skeleton();
    }
}

public class SkeletonAnimation : SkeletonRenderer
{
    public float timeScale = 1f;

    AnimationState animationState;

    public AnimationState state
    {
        get
        {
            if (animationState == null)
                animationState = new AnimationState(Data);
            return animationState;
        }
    }

    /// <summary>Back to the setup pose with no animation playing; the listeners on the state stay.</summary>
    public override void Reset()
    {
        base.Reset();
        state.ClearTracks();
    }

    void Update()
    {
        state.Update(Time.deltaTime * timeScale);
    }
}
