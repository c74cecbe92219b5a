// The files import this namespace ("using Network;" inside IxdeZo) but use none of its types here.
namespace IxdeZo.Network
{
}
