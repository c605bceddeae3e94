/*
 * Holds a player's profile and money, filled from a SmartFox user's variables or from an SFSObject
 * through one shared reader. Apply sends every field through Read, which takes whatever the lookup
 * gives for the field's name and converts it to the field's type. When a value is missing, the
 * field either keeps its current value or resets to its type's default, depending on the mode. The
 * object stores its local clock time on construction, on every Apply and on every money change, so
 * IsNewestUpdate can tell whether it changed after a given moment.
 */
using System;
using System.Globalization;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;

/// <summary>
/// The player's profile and money. The server gives them as an SFSUser's variables or as an
/// SFSObject, each under the field's own name (the user's name is the SFSUser's Name).
/// </summary>
public class UserPlayingInfo
{
    public string displayName;
    public string userName;
    public string avatar;
    public double money;
    public double coin;
    public double cash;
    public string sex;
    public int device;
    public string level;
    public string vipPoint;
    public int vipIndex;
    public bool isViewer;
    public DateTime lastTimeUpdate;

    public UserPlayingInfo()
    {
        this.lastTimeUpdate = DateTime.Now;
    }

    public UserPlayingInfo(double money) : this()
    {
        this.money = money;
    }

    public UserPlayingInfo(SFSUser user) : this()
    {
        // This uses reset mode, and then userName is overwritten with the user's Name, so a
        // "userName" variable never survives.
        Apply(key => user.ContainsVariable(key) ? user.GetVariable(key).Value : null, false);
        this.userName = user.Name;
    }

    public UserPlayingInfo(SFSObject data) : this()
    {
        SetUserPlayingInfo(data);
    }

    /// <summary>
    /// Takes every field from the data; a field the data lacks goes back to its default.
    /// </summary>
    public void SetUserPlayingInfo(SFSObject data)
    {
        Apply(key => data.IsNull(key) ? null : data.GetData(key).Data, false);
    }

    /// <summary>
    /// Takes only the fields the data holds.
    /// </summary>
    public void UpdateInfo(SFSObject data)
    {
        Apply(key => data.IsNull(key) ? null : data.GetData(key).Data, true);
    }

    public void UpdateInfo(UserPlayingInfo info)
    {
        this.displayName = info.displayName;
        this.userName = info.userName;
        this.avatar = info.avatar;
        this.money = info.money;
        this.coin = info.coin;
        this.cash = info.cash;
        this.sex = info.sex;
        this.device = info.device;
        this.level = info.level;
        this.vipPoint = info.vipPoint;
        this.vipIndex = info.vipIndex;
        this.isViewer = info.isViewer;
        // The source's time is copied instead of taking the current time, so IsNewestUpdate
        // afterwards answers as it would for the source.
        this.lastTimeUpdate = info.lastTimeUpdate;
    }

    public void IncreaseMoney(double money)
    {
        // With money at 100, IncreaseMoney(25) calls UpdateMoney(125), which also takes a new
        // time; DecreaseMoney(30) would leave 70.
        UpdateMoney(this.money + money);
    }

    public void DecreaseMoney(double money)
    {
        UpdateMoney(this.money - money);
    }

    public void UpdateMoney(double money)
    {
        this.money = money;
        this.lastTimeUpdate = DateTime.Now;
    }

    /// <summary>
    /// True when this info has changed after the given time.
    /// </summary>
    public bool IsNewestUpdate(DateTime lastTime)
    {
        // The test is strictly later, so an equal time gives false.
        return this.lastTimeUpdate > lastTime;
    }

    private void Apply(Func<string, object> get, bool onlyGiven)
    {
        this.displayName = Read(get, "displayName", this.displayName, onlyGiven);
        this.userName = Read(get, "userName", this.userName, onlyGiven);
        this.avatar = Read(get, "avatar", this.avatar, onlyGiven);
        this.money = Read(get, "money", this.money, onlyGiven);
        this.coin = Read(get, "coin", this.coin, onlyGiven);
        this.cash = Read(get, "cash", this.cash, onlyGiven);
        this.sex = Read(get, "sex", this.sex, onlyGiven);
        this.device = Read(get, "device", this.device, onlyGiven);
        this.level = Read(get, "level", this.level, onlyGiven);
        this.vipPoint = Read(get, "vipPoint", this.vipPoint, onlyGiven);
        this.vipIndex = Read(get, "vipIndex", this.vipIndex, onlyGiven);
        this.isViewer = Read(get, "isViewer", this.isViewer, onlyGiven);
        // The time is taken even in onlyGiven mode when the data held none of the fields.
        this.lastTimeUpdate = DateTime.Now;
    }

    private static T Read<T>(Func<string, object> get, string key, T current, bool onlyGiven)
    {
        object value = get(key);
        if (value == null)
        {
            // default(T) is null for the strings, 0 for the numbers and false for isViewer.
            return onlyGiven ? current : default(T);
        }
        // Under the invariant culture, the string "12.5" becomes 12.5 whatever the device's
        // decimal separator is. A value that cannot convert, or overflows an int, throws and stops
        // Apply partway, with the earlier fields already set.
        return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
    }
}
