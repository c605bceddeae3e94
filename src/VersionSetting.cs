/*
 * Serializable settings data: per-platform version entries, an optional maintenance notice, asset
 * bundle lists and a set of service links. VersionSetting starts every platform at 1.0.0 with no
 * maintenance. It reports whether maintenance applies to the running version and platform, and
 * returns the Windows entry. AssetBundleSetting looks items up by name or game id and checks slot
 * type lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

[Serializable]
public class VersionSetting
{
    public VersionData version_android;
    public VersionData version_ios;
    public VersionData version_win;
    public VersionData version_macos;
    public MaintenanceSetting maintain;
    public VersionSetting()
    {
        this.version_android = new VersionData
        {
            version = "1.0.0"
        };
        this.version_ios = new VersionData
        {
            version = "1.0.0"
        };
        this.version_win = new VersionData
        {
            version = "1.0.0"
        };
        this.version_macos = new VersionData
        {
            version = "1.0.0"
        };
        // Null means no maintenance, and IsHaveMaintenance returns false for it.
        this.maintain = null;
    }
    public bool IsHaveMaintenance()
    {
        // Version and platform must both match, each either by containing all or by containing the
        // current value. Example: version 1.0.2,1.0.3 with VersionGame returning 1.0.3 and
        // platform all gives true. An empty platform gives false.
        if (this.maintain != null && !string.IsNullOrEmpty(this.maintain.version))
        {
            if (this.maintain.version.Contains("all") || this.maintain.version.Contains(GameConfig.Instance.VersionGame()))
            {
                if (!string.IsNullOrEmpty(this.maintain.platform))
                {
                    if (this.maintain.platform.Contains("all") || this.maintain.platform.Contains(GameConfig.Platform()))
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Returns version_win whatever the platform; the other three entries are not read here.
    /// </summary>
    public VersionData GetVersionSetting()
    {
        return this.version_win;
    }
}
[Serializable]
public class VersionData
{
    public string version;
    public string link;
}
[Serializable]
public class AssetBundleLoadSetting
{
    public string link;
    public List<string> data;
}
[Serializable]
public class AssetBundleSetting
{
    public string link;
    public List<AssetBundleSettingItem> data;
    public List<int> game_slot_type_1;
    public List<int> game_slot_type_2;
    public AssetBundleSettingItem GetAssetItemByName(string name)
    {
        if (this.data == null)
        {
            return null;
        }
        // Exact, case-sensitive match; when names repeat the first item wins, and no match gives
        // null.
        return this.data.FirstOrDefault(a => a.name.Equals(name));
    }
    public AssetBundleSettingItem GetAssetItemByGameId(int gameId)
    {
        if (this.data == null)
        {
            return null;
        }
        // Items with a null gid are skipped; an id listed by several items returns the first of
        // them.
        return this.data.FirstOrDefault(a => a.gid != null && a.gid.Contains(gameId));
    }
    public bool IsHaveGameSlotType1(int id)
    {
        // A missing list counts as containing no ids, as in IsHaveGameSlotType2.
        return this.game_slot_type_1 != null && this.game_slot_type_1.Contains(id);
    }
    public bool IsHaveGameSlotType2(int id)
    {
        return this.game_slot_type_2 != null && this.game_slot_type_2.Contains(id);
    }
}
[Serializable]
public class AssetBundleSettingItem
{
    public List<int> gid;
    public string name;
    public int v_android;
    public int v_ios;
    public int v_window;
    public int v_webgl;
    public int GetVersion()
    {
        // Like GetVersionSetting, only the Windows field is used; the other platform versions are
        // not read.
        return this.v_window;
    }
}
[Serializable]
public class MaintenanceSetting
{
    public string version;
    public string platform;
    public string msg;
    public string link;
}
[Serializable]
public class AllLinkSetting
{
    public string support;
    public string chattaixiu;
    public string levent;
    public string news;
    public string server;
    public string tutorial;

    public string slclose;
    public string slopen;

    public string domainot;
    public string domainslot;
}
