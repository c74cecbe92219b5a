// The files import this namespace ("using IxdeZo.DataValueObject;") but use none of its types here.
namespace IxdeZo.DataValueObject
{
}
