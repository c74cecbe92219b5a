// Stand-in for the InControl input plug-in: the files only import its namespace, so it holds only its manager's name.
namespace InControl
{
    public static class InputManager
    {
    }
}
