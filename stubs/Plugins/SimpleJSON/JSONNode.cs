// Stand-in for the SimpleJSON library: the files only import its namespace, so it holds only its node type's name.
namespace SimpleJSON
{
    public abstract class JSONNode
    {
    }
}
