/*
 * Runs the launcher's update check against a LocalServer that serves a version file and a
 * manifest, while local streaming assets hold a.txt "same" and b.txt "old". Run writes the local
 * and served versions, adds the test UI and waits for the first terminal state. Updated then reads
 * what landed in the external asset folder. The cases cover a downloading update, a dead server,
 * and the version comparison that chooses between no update, a download and a new APK.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using GameRes.Common;
using GameRes.Launcher;
using UnityEngine;
using Xunit;

/// <summary>
/// Every test class marked "Engine" joins this collection, so xUnit runs those classes one after
/// another rather than in parallel, since they share the engine and its statics.
/// </summary>
[CollectionDefinition("Engine")]
public class EngineCollection { }

/// <summary>The launcher against a folder served on 127.0.0.1: local streaming assets a.txt "same", b.txt "old".</summary>
[Collection("Engine")]
public class LauncherTests : IDisposable
{
    // ResCommon caches the update folder, so every test shares one persistent path.
    private static readonly string Persistent = Directory.CreateTempSubdirectory("game-persistent").FullName;
    /// <summary>
    /// Each test gets its own folder for the streaming and served files, and Dispose deletes it.
    /// </summary>
    private readonly string _dir = Directory.CreateTempSubdirectory("game-launcher").FullName;
    private LocalServer _server;

    public LauncherTests()
    {
        LoginTests.NewScene();
        Environment.SetEnvironmentVariable("GAME_PERSISTENT_DATA_PATH", Persistent);
        Environment.SetEnvironmentVariable("GAME_STREAMING_ASSETS_PATH", Path.Combine(_dir, "streaming"));
        // The persistent folder is shared, so earlier downloads are wiped here; otherwise a test
        // would see the previous test's files.
        if (Directory.Exists(ResCommon.ExternalAssetPath)) Directory.Delete(ResCommon.ExternalAssetPath, true);
        Write("streaming/a.txt", "same");
        Write("streaming/b.txt", "old");
        Write("streaming/NetConnectionFile.bytes", "True");
        Write("streaming/MD5File.bytes", Manifest(("a.txt", "same"), ("b.txt", "old")));
    }

    public void Dispose()
    {
        _server?.Dispose();
        Directory.Delete(_dir, true);
    }

    private void Write(string rel, string text)
    {
        string path = Path.Combine(_dir, rel);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }

    /// <summary>
    /// The size is the text's length and the md5 is the uppercase hex MD5 of its UTF-8 bytes. For
    /// "same", the size is 4.
    /// </summary>
    private static string Manifest(params (string path, string text)[] files) =>
        "<files allSize=\"0\">" + string.Concat(files.Select(f => $"<file path=\"{f.path}\" size=\"{f.text.Length}\" md5=\"{Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(f.text)))}\" />")) + "</files>";

    /// <summary>Serves version serverVersion (or nothing when serverVersion is null) and runs the launcher to a final state.</summary>
    private EUpdateState Run(string localVersion, string serverVersion)
    {
        // When serverVersion is null this fresh port, with nothing bound to it, stays the address,
        // so every request fails.
        string url = "http://127.0.0.1:" + LocalServer.FreePort();
        if (serverVersion != null)
        {
            _server = new LocalServer(ctx =>
            {
                // A request path such as /1.0.1/b.txt maps to served/1.0.1/b.txt; a missing file
                // gives null and so a 404.
                string path = Path.Combine(_dir, "served" + ctx.Request.Url.AbsolutePath);
                return File.Exists(path) ? File.ReadAllBytes(path) : null;
            });
            url = _server.Url;
            Write("served/VersionFile.bytes", serverVersion + "|" + url);
            Write("served/NetConnectionFile.bytes", "True");
            // Compared with the local manifest, a.txt matches, b.txt differs and sub/c.txt is new,
            // so only the last two should download.
            Write($"served/{serverVersion}/MD5File.bytes", Manifest(("a.txt", "same"), ("b.txt", "new"), ("sub/c.txt", "added")));
            Write($"served/{serverVersion}/a.txt", "same");
            Write($"served/{serverVersion}/b.txt", "new");
            Write($"served/{serverVersion}/sub/c.txt", "added");
        }
        Write("streaming/VersionFile.bytes", localVersion + "|" + url);

        EUpdateState? final = null;
        new GameObject("UI Root").AddComponent<UILauncherTest>();
        Launcher launcher = UnityEngine.Object.FindObjectOfType<Launcher>();
        launcher.CheckNetWorkTimeOut = 0.3f;
        launcher.OnStateChange += s =>
        {
            // Only the three terminal states end the wait; the states in between are ignored.
            if (s == EUpdateState.EComplete || s == EUpdateState.ENetWorkErro || s == EUpdateState.ENeedUpdateApk) final = s;
        };
        Assert.True(EngineLoop.RunUntil(() => final != null, 900), "the launcher did not finish");
        return final.Value;
    }

    private static string Updated(string rel)
    {
        string path = Path.Combine(ResCommon.ExternalAssetPath, rel);
        return File.Exists(path) ? File.ReadAllText(path) : null;
    }

    [Fact]
    public void Update_downloads_the_files_whose_md5_differ()
    {
        Assert.Equal(EUpdateState.EComplete, Run("1.0.0", "1.0.1"));
        Assert.Equal("new", Updated("b.txt"));
        Assert.Equal("added", Updated("sub/c.txt"));
        Assert.Null(Updated("a.txt"));
        Assert.StartsWith("1.0.1|", Updated("VersionFile.bytes"));
    }

    [Fact]
    public void Server_down_ends_in_network_error()
    {
        Assert.Equal(EUpdateState.ENetWorkErro, Run("1.0.0", null));
        Assert.Null(Updated("VersionFile.bytes"));
    }

    [Theory]
    [InlineData("1.2.3", "2.0.0", EUpdateState.ENeedUpdateApk, false)]
    [InlineData("1.2.3", "1.2.2", EUpdateState.EComplete, false)]
    [InlineData("1.2.3", "1.2.3", EUpdateState.EComplete, false)]
    [InlineData("1.2.3", "1.3", EUpdateState.EComplete, true)]
    [InlineData("1.2.3", "1.2.3.1", EUpdateState.EComplete, true)]
    [InlineData("1.2.3.0", "1.2.3", EUpdateState.EComplete, false)]
    public void Version_compare_decides_the_update(string local, string server, EUpdateState state, bool downloads)
    {
        Assert.Equal(state, Run(local, server));
        Assert.Equal(downloads, Updated("b.txt") == "new");
    }
}
