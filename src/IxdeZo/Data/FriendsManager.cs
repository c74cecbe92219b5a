using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// The player's friends and the friend requests waiting for an answer.
    /// </summary>
    public class FriendsManager : Singleton<FriendsManager>
    {
        public List<FriendInfo> FriendsList = new List<FriendInfo>();

        public List<FriendInfo> FriendRequestList = new List<FriendInfo>();
    }
}
