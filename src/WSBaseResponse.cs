/*
 * Serializable data classes for web-service JSON replies. They cover a base result with error,
 * message and status, a variant that also carries a data string, and a list of game categories,
 * each holding games with a play flag.
 */
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class WSBaseResponse {
    public int error;
    public string message;
    public int status;
}

[Serializable]
public class WSBaseResponseData {
    public int error;
    public string message;
    public int status;
    public string data;
}

[Serializable]
public class WSGetListGameLockResponse
{
    public List<WSGetListTypeGameLockResponse> data;
}

[Serializable]
public class WSGetListTypeGameLockResponse {
    public string CateName;
    public List<WSGetListGameLockResponseItem> ListGame;
}

[Serializable]
public class WSGetListGameLockResponseItem
{
    public int Id;
    public int UserId;
    public int GameCateId;
    public int GameId;
    public string GameName;
    public bool IsPlay;
}
