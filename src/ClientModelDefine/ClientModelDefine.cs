/// <summary>
/// Named by EDTotalRankManager's usings; holds no types here.
/// </summary>
namespace ClientModelDefine
{
}
