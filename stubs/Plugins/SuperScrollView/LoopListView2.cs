// Stand-in for the SuperScrollView plug-in: the files only import its namespace, so it holds only its list view's name.
namespace SuperScrollView
{
    public class LoopListView2 : UnityEngine.MonoBehaviour
    {
    }
}
