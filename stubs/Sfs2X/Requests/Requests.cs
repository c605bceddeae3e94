// Stand-in for the SmartFox client's requests (plain stand-in): the values a request carries.
using Sfs2X.Entities;
using Sfs2X.Entities.Data;

namespace Sfs2X.Requests
{
    public interface IRequest
    {
    }

    public class PublicMessageRequest : IRequest
    {
        public PublicMessageRequest(string message, ISFSObject parameters, Room targetRoom)
        {
            Message = message;
            Params = parameters;
            TargetRoom = targetRoom;
        }

        public string Message { get; private set; }
        public ISFSObject Params { get; private set; }
        public Room TargetRoom { get; private set; }
    }
}
