/*
 * In-game chat panel: Init shows it, stores the Smartfox layer, room and message list, and renders
 * the history. Sending goes through the layer's chat request, and AddChat appends each line to one
 * accumulated string shown in a single text field.
 */
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Logging;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIGameChatController : MonoBehaviour
{
    public InputField inputChat;
    public Text txtContent;

    public List<ChatData> chatDatas;
    private Room room;
    private UILayerSmartfox layer;

    private string stringContent;

    private string uid;
    private string displayname;

    public void Start() {
        chatDatas = new List<ChatData>();
    }

    public void ButtonChatClickListener() {
        if (string.IsNullOrEmpty(inputChat.text)) {
            return;
        }

        // Focus is cleared before sending and returned to the input field afterwards, ready for
        // the next message.
        EventSystem.current.SetSelectedGameObject(null);
        layer.SFSSendChatInGameRequest(inputChat.text, uid, displayname);
        inputChat.text = "";
        EventSystem.current.SetSelectedGameObject(inputChat.gameObject);
    }

    public void ButtonCloseClickListener() {
        gameObject.SetActive(false);
        txtContent.text = "";
        stringContent = "";
    }

    /// <summary>
    /// Must run before sending, because the send handler uses the layer, uid and display name set
    /// here.
    /// </summary>
    public void Init(UILayerSmartfox layer, List<ChatData> chatDatas, Room room) {
        gameObject.SetActive(true);
        this.layer = layer;
        this.chatDatas = chatDatas;
        this.room = room;

        stringContent = "";

        uid = Database.Instance.uid;
        displayname = Database.Instance.displayname;

        foreach (ChatData data in chatDatas) {
            AddChat(data);
        }
    }

    public void AddChat(ChatData data) {
        // Lines are separated by newlines, each shown as the coloured, bracketed sender name
        // followed by the message.
        if (!string.IsNullOrEmpty(stringContent)) {
            stringContent += "\n";
        }

        stringContent += Common.FillColorString("[" + data.displayName + "]: ", Common.HEX_BLUE_LIGHT) + data.chat;
        txtContent.text = stringContent;
    }

}
