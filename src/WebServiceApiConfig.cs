/*
 * Serializable web-service configuration holding several links, asset-bundle and version settings,
 * and key-value lists for API entries and messages.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class WebServiceApiConfig
{
    public string backup_link;
    public string listgame_link;
    public AllLinkSetting all_link;
    public AssetBundleSetting asset_setting;
    public VersionSetting version_setting;

    public List<WebServiceApiConfigItem> api;
    public List<WebServiceApiConfigItem> message;

}

[System.Serializable]
public class WebServiceApiConfigItem
{
    public int key;

    public string value;
}
