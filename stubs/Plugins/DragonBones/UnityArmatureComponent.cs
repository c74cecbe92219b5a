// Stand-in for the DragonBones runtime: the files only import its namespace, so it holds only its armature component's name.
namespace DragonBones
{
    public class UnityArmatureComponent : UnityEngine.MonoBehaviour
    {
    }
}
