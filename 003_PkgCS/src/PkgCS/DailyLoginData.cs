/*
 * Stores a fixed record of 20 32-bit integers and converts it to and from the TDR binary format or
 * a readable text dump. The record holds a day count, money, exp and heart values, three
 * five-element arrays and an open flag. Each overload that takes a raw byte array wraps it in a
 * TdrWriteBuf or TdrReadBuf and hands off to the overload that takes that buffer. That overload
 * clamps the version and then walks the fields in one fixed order. pack, unpack, load and
 * visualize all repeat that order, so a field added or moved in one must be changed in all four.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS {

public class DailyLoginData : tsf4g_csharp_interface {

/// <summary>
/// BASEVERSION and CURRVERSION bound the accepted cutVer; with both at 1, every cutVer passed to
/// pack, unpack or load ends up as 1.
/// </summary>
public static readonly uint BASEVERSION = 1;
public static readonly uint CURRVERSION = 1;
public  uint dwConDays;
public  Int32 iMoney;
public  Int32 iExp;
public  Int32 iHeart;
public  Int32[] Item;
public  Int32[] Level;
public  Int32[] Limit;
public  Int32 iIsOpen;
    /// <summary>
    /// Each array gets exactly five elements because pack and visualize index 0 to 4 without
    /// checking length. A caller that swaps in a shorter array gets an IndexOutOfRangeException
    /// there.
    /// </summary>
    public DailyLoginData()
    {
        this.Item = new Int32[5];
Level = new Int32[5];
Limit = new Int32[5];
    }
    /// <summary>
    /// Does no work and always reports success, so fields keep their constructor values: zeros and
    /// three zero-filled arrays.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        return ret;
    }

    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array, before any writing. buffer
    /// and usedSize are only reassigned when packing succeeds, so on failure the caller's values
    /// stay as they were.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return  TdrError.ErrorType.TDR_ERR_USER_BUF_NOT_ENOUGH;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);

        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return ret;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 or above CURRVERSION is treated as the current version; for example,
        // cutVer 7 becomes 1 and cutVer 0 becomes 1.
        if (0 == cutVer || DailyLoginData.CURRVERSION < cutVer) {
            cutVer = DailyLoginData.CURRVERSION;
        }

        if(DailyLoginData.BASEVERSION > cutVer)
        {
            ret = TdrError.ErrorType.TDR_ERR_META_VERSION_NOT_MATCH;

            return ret;
        }

        // Wire order is dwConDays, iMoney, iExp, iHeart, Item[0..4], Level[0..4], Limit[0..4],
        // iIsOpen: 20 values. The first write that fails stops packing and returns its error,
        // leaving a partly written buffer.
        ret = destBuf.writeUInt32(this.dwConDays);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        } 
        ret = destBuf.writeInt32(this.iMoney);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        } 
        ret = destBuf.writeInt32(this.iExp);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        } 
        ret = destBuf.writeInt32(this.iHeart);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        } 
        // Arrays go out with no length prefix; both sides assume exactly five entries each, so the
        // reader must use the same count.
        for (int i = 0; i < 5; ++i) {

            ret = destBuf.writeInt32(this.Item[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;}}


        for (int i = 0; i < 5; ++i) {

            ret = destBuf.writeInt32(this.Level[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;}}


        for (int i = 0; i < 5; ++i) {

            ret = destBuf.writeInt32(this.Limit[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;}}


        ret = destBuf.writeInt32(this.iIsOpen);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        } 

        return ret;
    }

    /// <summary>
    /// Unlike pack, usedSize is set whether or not reading succeeded, so a caller can see how many
    /// bytes were consumed before an error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
         if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_USER_BUF_NOT_ENOUGH;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return ret;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
        if (0 == cutVer || DailyLoginData.CURRVERSION < cutVer) {
            cutVer = DailyLoginData.CURRVERSION;
        }

        if(DailyLoginData.BASEVERSION > cutVer)
        {
            ret = TdrError.ErrorType.TDR_ERR_META_VERSION_NOT_MATCH;

            return ret;
        }

        // Fields are overwritten in place as they are read. If a read fails partway, earlier
        // fields hold new values and later ones keep their old values.
        ret = srcBuf.readUInt32(ref this.dwConDays);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        } 
        ret = srcBuf.readInt32(ref this.iMoney);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        } 
        ret = srcBuf.readInt32(ref this.iExp);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        } 
        ret = srcBuf.readInt32(ref this.iHeart);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        } 
        // Reads into the existing arrays rather than allocating, so they must already hold at
        // least five elements.
        for (int i = 0; i < 5; ++i) {

            ret = srcBuf.readInt32(ref this.Item[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;}}


        for (int i = 0; i < 5; ++i) {

            ret = srcBuf.readInt32(ref this.Level[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;}}


        for (int i = 0; i < 5; ++i) {

            ret = srcBuf.readInt32(ref this.Limit[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;}}


        ret = srcBuf.readInt32(ref this.iIsOpen);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        } 

        return ret;
    }

    /// <summary>
    /// Same checks and usedSize handling as the raw unpack overload, but delegates to load instead.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
         if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_USER_BUF_NOT_ENOUGH;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return ret;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Turns off byte-order conversion on the source buffer before reading. This is the only
        // difference from unpack; field order and version handling are identical.
        srcBuf.disableEndian(); 
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
        if (0 == cutVer || DailyLoginData.CURRVERSION < cutVer) {
            cutVer = DailyLoginData.CURRVERSION;
        }

        if(DailyLoginData.BASEVERSION > cutVer)
        {
            ret = TdrError.ErrorType.TDR_ERR_META_VERSION_NOT_MATCH;

            return ret;
        }

        ret = srcBuf.readUInt32(ref this.dwConDays);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        } 
        ret = srcBuf.readInt32(ref this.iMoney);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        } 
        ret = srcBuf.readInt32(ref this.iExp);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        } 
        ret = srcBuf.readInt32(ref this.iHeart);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        } 
        for (int i = 0; i < 5; ++i) {

            ret = srcBuf.readInt32(ref this.Item[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;}}


        for (int i = 0; i < 5; ++i) {

            ret = srcBuf.readInt32(ref this.Level[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;}}


        for (int i = 0; i < 5; ++i) {

            ret = srcBuf.readInt32(ref this.Limit[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;}}


        ret = srcBuf.readInt32(ref this.iIsOpen);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        } 

        return ret;
    }
    
    /// <summary>
    /// Renders into a fresh TdrVisualBuf and copies its text out even when an error is returned, so
    /// the string can hold a partial dump.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
       TdrVisualBuf visualBuf = new TdrVisualBuf();

       TdrError.ErrorType ret = this.visualize(ref visualBuf, indent, separator);

       buffer = visualBuf.getVisualBuf();

       return ret;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Each scalar is printed with a bracketed name label and a decimal format, using indent
		// and separator as given; the first print that fails ends the dump.
		if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwConDays]", "{0:d}", dwConDays)))
		{
			return ret;
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoney]", "{0:d}", iMoney)))
		{
			return ret;
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExp]", "{0:d}", iExp)))
		{
			return ret;
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeart]", "{0:d}", iHeart)))
		{
			return ret;
		}
		// printArray writes the array's label with its count of 5. Each element then follows on
		// the same line with a leading space, e.g. values 1,2,3,4,5 print as " 1 2 3 4 5".
		if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[Item]", 5)))
		{
			return ret;
		}
		for(int i=0; i< 5; ++i)
		{
			if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf(" {0:d}", Item[i])))
			{
				return ret;
			}
		}
		// The element loop writes no separator of its own, so one is appended here to end the
		// array's line before the next field.
		if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf("{0}", separator)))
		{
			return ret;
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[Level]", 5)))
		{
			return ret;
		}
		for(int i=0; i< 5; ++i)
		{
			if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf(" {0:d}", Level[i])))
			{
				return ret;
			}
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf("{0}", separator)))
		{
			return ret;
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[Limit]", 5)))
		{
			return ret;
		}
		for(int i=0; i< 5; ++i)
		{
			if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf(" {0:d}", Limit[i])))
			{
				return ret;
			}
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf("{0}", separator)))
		{
			return ret;
		}
		// iIsOpen is printed last, matching its place at the end of the binary layout.
		if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsOpen]", "{0:d}", iIsOpen)))
		{
			return ret;
		}

        return ret;
    }

    /// <summary>
    /// Checks the array size the same way as the other raw overloads. The result then comes from
    /// the buffer overload below.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return  TdrError.ErrorType.TDR_ERR_USER_BUF_NOT_ENOUGH;
        }

       
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size); 
        
        TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

        return ret;
    }

    /// <summary>
    /// Never reads srcBuf and never assigns sizeInfo. It always reports TDR_ERR_INVALID_BUF_LEN, so
    /// callers of either getSizeInfo overload get that error whenever the size check passes.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUF_LEN;
    }
} // end of class DailyLoginData
} // end of namespace
