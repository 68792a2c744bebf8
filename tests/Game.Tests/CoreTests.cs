/*
 * Checks the client rules the rest of the suite leans on: a packet built by ssProtocolUtility
 * survives pack and unpack with the login identity and a new sequence, TimeHandle runs due calls
 * once, VDMath repeats under one seed, and StringUtility formats times, coins and name lengths.
 * The tests work on process-wide static state, not on fixtures.
 */
using System.Text;
using Assets.Scripts.GameSystem;
using PkgCS;
using Xunit;

/// <summary>The core rules other code rests on: request packets, timed calls, seeded rolls, time text.</summary>
public class CoreTests
{
    [Fact]
    public void Built_packet_reads_back_with_login_identity_and_new_sequence()
    {
        ssProtocolUtility.OpenID = Encoding.UTF8.GetBytes("player-1");
        ssProtocolUtility.SvrAreaId = 7;
        // The second build's sequence must be the first's plus one, so successive builds share one
        // counter.
        CSPKG first = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_HEARTBEAT);
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_HEARTBEAT);
        msg.stBody.stCSHeartBeat.ullServerTime = 1234567890UL;

        byte[] buffer = new byte[4096];
        int used = 0;
        Assert.Equal(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR, msg.pack(ref buffer, buffer.Length, ref used, 0));
        CSPKG back = (CSPKG)ssProtocolUtility.UnpackCSPKG(buffer, used);

        Assert.NotEqual(0u, first.stHead.dwSequenceId);
        Assert.Equal(first.stHead.dwSequenceId + 1, back.stHead.dwSequenceId);
        Assert.Equal((uint)CSCMDID.CS_HEARTBEAT, back.stHead.dwCmd);
        Assert.Equal(7u, back.stHead.dwSvrAreaId);
        Assert.Equal("player-1", StringUtility.UTF8BytesToString(back.stHead.szOpenid));
        Assert.Equal(1234567890UL, back.stBody.stCSHeartBeat.ullServerTime);
        // Three stray bytes give null rather than an exception.
        Assert.Null(ssProtocolUtility.UnpackCSPKG(new byte[] { 1, 2, 3 }, 3));
    }

    [Fact]
    public void Time_handle_runs_due_calls_once_and_drops_removed_keys()
    {
        var fired = new System.Collections.Generic.List<object>();
        TimeHandle.Instance.PushTimeHandle(100, fired.Add, "a");
        TimeHandle.Instance.PushTimeHandle(new TimeMsgHandle { time = 100, msg = "b", delgt = fired.Add, key = "k" });
        TimeHandle.Instance.PushTimeHandle(200, fired.Add, "c");
        // Removing key "k" drops only "b"; "a" stays due at 100 and "c" at 200.
        TimeHandle.Instance.RemoveTimeHandle("k");

        TimeHandle.Instance.Update(99);
        Assert.Empty(fired);
        TimeHandle.Instance.Update(150);
        // A second update at 150 doesn't fire "a" again, because a due call runs once.
        TimeHandle.Instance.Update(150);
        Assert.Equal(new object[] { "a" }, fired);
        TimeHandle.Instance.Update(200);
        Assert.Equal(new object[] { "a", "c" }, fired);
    }

    [Fact]
    public void Same_seed_gives_same_rolls()
    {
        VDMath.ResetRandom(42);
        int[] a = { VDMath.Random(0, 100), VDMath.Random(0, 100), VDMath.Random(1, 7) };
        VDMath.ResetRandom(42);
        int[] b = { VDMath.Random(0, 100), VDMath.Random(0, 100), VDMath.Random(1, 7) };
        Assert.Equal(a, b);
        Assert.InRange(b[2], 1, 6);
    }

    [Fact]
    public void Durations_and_name_lengths_read_as_the_forms_show_them()
    {
        // 90061 s is 25 h 1 min 1 s. GetTimeString keeps the hours past 24, while
        // GetFormatTimeString takes 86400 as one day and leaves 3661 as 01:01:01.
        Assert.Equal("25:01:01", StringUtility.GetTimeString(90061));
        Assert.Equal("1天01:01:01", StringUtility.GetFormatTimeString(90061));
        Assert.Equal("00:00:59", StringUtility.GetFormatTimeString(59));
        Assert.Equal("1,234,567", StringUtility.GetCoinString(1234567));
        // Latin letters count 1 and CJK characters count 2 (2 + 2 × 2 = 6). UTF-8 bytes would give
        // 8 here.
        Assert.Equal(6, StringUtility.GetStringByteLength("ab名字"));
    }
}
