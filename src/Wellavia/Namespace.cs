// The files import this namespace ("using Wellavia;") but use none of its types here.
namespace Wellavia
{
}
