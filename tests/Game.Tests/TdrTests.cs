/*
 * Builds a MilitaryCampConfig row byte by byte, as a table file holds it. It checks that load
 * reads the row, that pack and unpack round-trip it in network byte order, and that visualize
 * prints its fields. It also checks that a buffer too short for the row gives a TDR error code,
 * with the used count stopping where reading stopped.
 */
using System.IO;
using System.Text;
using RESINFO;
using tsf4g_tdr_csharp;
using Xunit;

/// <summary>The TDR runtime with the resource-table rows: load, pack/unpack, visualize, short buffers.</summary>
public class TdrTests
{
    // A MilitaryCampConfig row as a table file stores it: little-endian numbers, fixed-width strings.
    static byte[] CampRow()
    {
        var ms = new MemoryStream();
        var w = new BinaryWriter(ms);
        w.Write((ushort)0x0102);
        var name = new byte[32]; Encoding.UTF8.GetBytes("Camp").CopyTo(name, 0); w.Write(name);
        var icon = new byte[32]; Encoding.UTF8.GetBytes("icon_camp").CopyTo(icon, 0); w.Write(icon);
        w.Write(new byte[128]);
        w.Write((byte)2);
        // Two army ids, 0x0301 and 0x0302, are written, then zeros fill the rest of the fixed
        // array; the count byte above says 2.
        for (int i = 0; i < RESINFOMacros.MAX_ARMY_COUNT; i++) w.Write((ushort)(i < 2 ? 0x0301 + i : 0));
        return ms.ToArray();
    }

    [Fact]
    public void Table_row_loads_from_little_endian_bytes()
    {
        byte[] bytes = CampRow();
        int used = 0;
        var row = new MilitaryCampConfig();
        Assert.Equal(TdrError.ErrorType.TDR_NO_ERROR, row.load(ref bytes, bytes.Length, ref used, 0));
        // 2 bytes of wID plus two 32-byte strings make 66, followed by the 128 zero bytes, the
        // count byte and the ushort array.
        Assert.Equal(66 + 128 + 1 + 2 * RESINFOMacros.MAX_ARMY_COUNT, used);
        Assert.Equal(0x0102, row.wID);
        Assert.Equal("Camp", Encoding.UTF8.GetString(row.szName, 0, TdrTypeUtil.cstrlen(row.szName)));
        Assert.Equal("icon_camp", Encoding.UTF8.GetString(row.szIcon, 0, TdrTypeUtil.cstrlen(row.szIcon)));

        // pack writes network byte order and length-prefixed strings; unpack reads them back.
        var buf = new byte[256];
        Assert.Equal(TdrError.ErrorType.TDR_NO_ERROR, row.pack(ref buf, buf.Length, ref used, 0));
        // wID comes out big-endian as 01 02, then a four-byte length of 5, one more than the four
        // letters of "Camp", then the letters.
        Assert.Equal(new byte[] { 0x01, 0x02, 0, 0, 0, 5, (byte)'C' }, buf[..7]);
        var back = new MilitaryCampConfig();
        Assert.Equal(TdrError.ErrorType.TDR_NO_ERROR, back.unpack(ref buf, used, ref used, 0));
        Assert.Equal(row.wID, back.wID);
        Assert.Equal(row.szIcon, back.szIcon);
        // Only the first bArmyNum entries are compared; the rest of the array is zero padding.
        Assert.Equal(new ushort[] { 0x0301, 0x0302 }, back.ArmyIds[..back.bArmyNum]);
    }

    [Fact]
    public void Visualize_prints_the_fields()
    {
        var award = new AwardDesc { wId = 513, bType = 5, wNum = 7, dwOdd = 70000 };
        string text = null;
        Assert.Equal(TdrError.ErrorType.TDR_NO_ERROR, award.visualize(ref text, 0, '\n'));
        // bType prints in hex and the other fields in decimal, each field ending with the given
        // separator.
        Assert.Equal("[wId]  513\n[bType]  0x05\n[wNum]  7\n[dwOdd]  70000\n", text);

        byte[] bytes = CampRow();
        int used = 0;
        var camp = new MilitaryCampConfig();
        camp.load(ref bytes, bytes.Length, ref used, 0);
        camp.visualize(ref text, 1, ' ');
        Assert.Contains("[szName]  Camp ", text);
    }

    [Fact]
    public void Short_buffer_returns_the_error_code()
    {
        byte[] bytes = CampRow();
        int used = 0;
        var camp = new MilitaryCampConfig();
        Assert.Equal(TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ, camp.load(ref bytes, 40, ref used, 0));
        // wID and szName take 34 bytes; the 32-byte szIcon does not fit in the remaining 6, so
        // reading stops at 34.
        Assert.Equal(34, used);

        var award = new AwardDesc();
        var small = new byte[4];
        Assert.Equal(TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE, award.pack(ref small, small.Length, ref used, 0));
        Assert.Equal(TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ, award.unpack(ref small, small.Length, ref used, 0));
    }
}
