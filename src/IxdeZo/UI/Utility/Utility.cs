/// <summary>
/// Named by PrivilegeData's usings; holds no types here.
/// </summary>
namespace IxdeZo.UI.Utility
{
}
