// Stand-in for the SmartFox client (plain stand-in; its server is a game server and is not rebuilt):
// real user, buddy and room managers; Send keeps each request it is given instead of sending it.
using System.Collections.Generic;
using Sfs2X.Entities.Managers;
using Sfs2X.Requests;

namespace Sfs2X
{
    public class SmartFox
    {
        public SmartFox()
        {
            UserManager = new SFSUserManager(this);
            BuddyManager = new SFSBuddyManager();
            RoomManager = new SFSRoomManager();
            SentRequests = new List<IRequest>();
        }

        public IUserManager UserManager { get; private set; }
        public IBuddyManager BuddyManager { get; private set; }
        public IRoomManager RoomManager { get; private set; }
        public List<IRequest> SentRequests { get; private set; }

        public void Send(IRequest request)
        {
            SentRequests.Add(request);
        }
    }
}
