using XLua;

namespace IxdeZo.Data
{
    public enum GuildAuthor
    {
    	/// <summary>
    	/// A lower value means a higher rank.
    	/// </summary>
    	Leader=0,//军团长
    	ViceLeader=1, //副军团长
		Member=2 //成员
    }
}
