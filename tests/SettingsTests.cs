/*
 * Checks that the server settings document deserializes through Unity's JsonUtility into
 * WebServiceApiConfig, and that its helpers answer maintenance, version and asset-bundle
 * questions. Tests that involve versions first call MakeConfig, because maintenance and version
 * answers are compared against the client version held by the GameConfig it creates. Asset and
 * response tests need no client version.
 */
using UnityEngine;
using Xunit;

public class SettingsTests
{
    /// <summary>
    /// The document has only a Windows version entry and a maintenance block for all versions on
    /// win and android. It has two bundle entries, of which only "slot" lists game ids, and
    /// slot-type lists [1, 2] and [7].
    /// </summary>
    const string Config = @"{
        ""backup_link"": ""http://127.0.0.1/backup"", ""listgame_link"": ""http://127.0.0.1/games"",
        ""all_link"": { ""support"": ""s"", ""slopen"": ""http://127.0.0.1/slopen"", ""slclose"": ""http://127.0.0.1/slclose"", ""domainot"": ""ot.local"", ""domainslot"": ""slot.local"" },
        ""asset_setting"": { ""link"": ""http://127.0.0.1/ab"", ""game_slot_type_1"": [ 1, 2 ], ""game_slot_type_2"": [ 7 ],
            ""data"": [ { ""name"": ""lobby"", ""v_window"": 3, ""v_android"": 9 }, { ""name"": ""slot"", ""gid"": [ 5, 6 ], ""v_window"": 4 } ] },
        ""version_setting"": { ""version_win"": { ""version"": ""1.2.0"", ""link"": ""http://127.0.0.1/win"" },
            ""maintain"": { ""version"": ""all"", ""platform"": ""win,android"", ""msg"": ""soon"" } },
        ""api"": [ { ""key"": 1, ""value"": ""login"" } ], ""message"": [ { ""key"": 2, ""value"": ""hello"" } ] }";

    static GameConfig MakeConfig(string version)
    {
        // Resets the engine host so each test builds its GameConfig in an empty scene.
        EngineHost.Reset();
        GameConfig config = new GameObject("config").AddComponent<GameConfig>();
        config.version = version;
        return config;
    }

    [Fact]
    public void ServerSettingsDocumentIsReadAndAnswersMaintenanceAndAssetLookups()
    {
        MakeConfig("1.0.0");
        WebServiceApiConfig config = JsonUtility.FromJson<WebServiceApiConfig>(Config);

        Assert.Equal("http://127.0.0.1/backup", config.backup_link);
        Assert.Equal("ot.local", config.all_link.domainot);
        Assert.Equal("login", config.api[0].value);
        Assert.Equal(2, config.message[0].key);
        Assert.True(config.version_setting.IsHaveMaintenance());
        Assert.Equal("1.2.0", config.version_setting.GetVersionSetting().version);
        // The document has no version_android entry, yet its version reads as the client version
        // "1.0.0" set by MakeConfig.
        Assert.Equal("1.0.0", config.version_setting.version_android.version);
        // The lobby entry is expected to give its window version 3, not the Android 9.
        Assert.Equal(3, config.asset_setting.GetAssetItemByName("lobby").GetVersion());
        // Game id 6 is in the slot entry's gid list [5, 6].
        Assert.Equal("slot", config.asset_setting.GetAssetItemByGameId(6).name);
        Assert.True(config.asset_setting.IsHaveGameSlotType1(2));
        Assert.False(config.asset_setting.IsHaveGameSlotType2(2));
    }

    [Theory]
    [InlineData("1.0.1,1.0.2", "all", true)]
    [InlineData("1.0.3", "all", false)]
    [InlineData("all", "android,win", true)]
    [InlineData("all", "android,ios", false)]
    [InlineData("all", "", false)]
    [InlineData("", "all", false)]
    public void MaintenanceNeedsVersionAndPlatformToMatch(string version, string platform, bool expected)
    {
        // The client version is 1.0.2. Maintenance applies when the version list names it or says
        // "all" and the platform list includes win, so "1.0.3", an empty version or an empty
        // platform gives false.
        MakeConfig("1.0.2");
        VersionSetting setting = new VersionSetting { maintain = new MaintenanceSetting { version = version, platform = platform } };

        Assert.Equal(expected, setting.IsHaveMaintenance());
    }

    [Fact]
    public void NoMaintenanceBlockMeansNoMaintenance()
    {
        MakeConfig("1.0.0");

        // A VersionSetting with no maintain block answers false.
        Assert.False(new VersionSetting().IsHaveMaintenance());
    }

    [Fact]
    public void AssetLookupsWithoutDataOrMatchGiveNothing()
    {
        AssetBundleSetting empty = new AssetBundleSetting();
        Assert.Null(empty.GetAssetItemByName("lobby"));
        Assert.Null(empty.GetAssetItemByGameId(5));
        Assert.False(empty.IsHaveGameSlotType1(1));

        AssetBundleSetting setting = JsonUtility.FromJson<WebServiceApiConfig>(Config).asset_setting;
        // Name lookup is case-sensitive, and game id 1 is in no gid list, since the lobby entry
        // has none.
        Assert.Null(setting.GetAssetItemByName("Lobby"));
        Assert.Null(setting.GetAssetItemByGameId(1));
    }

    [Fact]
    public void ResponsesBindByFieldName()
    {
        // The data field stays the raw JSON string and is not parsed into an object.
        WSBaseResponseData data = JsonUtility.FromJson<WSBaseResponseData>(@"{ ""error"": 0, ""status"": 1, ""message"": ""ok"", ""data"": ""{\""a\"":1}"" }");
        Assert.Equal(1, data.status);
        Assert.Equal("{\"a\":1}", data.data);

        // Nested lists bind by exact field names such as CateName and ListGame.
        WSGetListGameLockResponse locks = JsonUtility.FromJson<WSGetListGameLockResponse>(
            @"{ ""data"": [ { ""CateName"": ""slot"", ""ListGame"": [ { ""Id"": 3, ""GameId"": 8, ""GameName"": ""x"", ""IsPlay"": true } ] } ] }");
        Assert.Equal("slot", locks.data[0].CateName);
        Assert.True(locks.data[0].ListGame[0].IsPlay);
        Assert.Equal(8, locks.data[0].ListGame[0].GameId);
    }
}
