// The files import this namespace ("using UnityExtension;") but use none of its types here.
namespace UnityExtension
{
}
