// The files import this namespace ("using IxdeZo.Field;") but use none of its types here.
namespace IxdeZo.Field
{
}
