using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using GameRes.Common;
using Xunit;

/// <summary>The launcher's data files: version, MD5 manifest and net connection switch.</summary>
[Collection("Engine")]
public class ManifestTests
{
    [Fact]
    public void Version_file_reads_version_urls_and_numbers()
    {
        var v = new VersionFile();
        v.Parse("1.2.x|http://a|http://apk");
        Assert.Equal(new[] { 1, 2, 0 }, v.IntVersion);
        Assert.Equal("http://a", v.ServerUrl);
        Assert.Equal("http://apk", v.NewApkServerUrl);
        v.Build("3.4", "http://b", null);
        Assert.Equal("3.4|http://b", v.Text);
        Assert.Equal("", v.NewApkServerUrl);
        Assert.Throws<IndexOutOfRangeException>(() => v.Parse("1.0"));
    }

    [Fact]
    public void Net_connection_file_is_a_boolean()
    {
        var n = new NetConnectionFile();
        n.Parse("true");
        Assert.True(n.Enable);
        n.Build(false);
        Assert.Equal("False", n.Text);
        Assert.Throws<FormatException>(() => n.Parse("yes"));
    }

    [Fact]
    public void Md5_manifest_builds_and_parses_relative_paths()
    {
        string root = Directory.CreateTempSubdirectory("game-md5").FullName;
        Environment.SetEnvironmentVariable("GAME_STREAMING_ASSETS_PATH", root);
        Directory.CreateDirectory(Path.Combine(root, "ui"));
        File.WriteAllText(Path.Combine(root, "a.txt"), "abc");
        File.WriteAllText(Path.Combine(root, "ui", "b.bytes"), "hello");
        var built = new MD5File();
        built.Build(new List<string> { Path.Combine(root, "a.txt"), Path.Combine(root, "ui", "b.bytes") }, "1.0");

        var parsed = new MD5File();
        parsed.Parse(built.Text);
        Assert.Equal(new[] { "a.txt", "ui/b.bytes" }, parsed.DicMD5.Keys);
        Assert.Equal(Convert.ToHexString(MD5.HashData("hello"u8.ToArray())), parsed.DicMD5["ui/b.bytes"]._md5);
        Assert.Equal(5, parsed.DicMD5["ui/b.bytes"]._size);

        parsed.Parse("<files allSize=\"3\"><file path=\"x\" size=\"3\" md5=\"00\" /></files>");
        Assert.Equal(new[] { "x" }, parsed.DicMD5.Keys);
        Assert.Throws<ArgumentException>(() => parsed.Parse("<files allSize=\"0\"><file path=\"x\" size=\"1\" md5=\"1\" /><file path=\"x\" size=\"1\" md5=\"1\" /></files>"));
    }
}
