// Stand-in for the engine (Unity): sprites. Art is blank; a sprite is its name.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
