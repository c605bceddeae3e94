using Sfs2X;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using UnityEngine;

public class UILayerSmartfox : UILayer
{
    [Space(30)]
    public SmartFox sfs;
    public Room room;

    /// <summary>
    /// Sends the chat line to the layer's room as a public message; the sender's uid and display
    /// name go with it as its parameters.
    /// </summary>
    public void SFSSendChatInGameRequest(string chat, string uid, string displayname)
    {
        ISFSObject data = new SFSObject();
        data.PutUtfString("uid", uid);
        data.PutUtfString("displayname", displayname);
        sfs.Send(new PublicMessageRequest(chat, data, room));
    }
}
