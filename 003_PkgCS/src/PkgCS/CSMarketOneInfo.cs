/*
 * Serializes one market entry: eight scalar fields, then a variable-length list of up to 20
 * CSMarketItemInfo records counted by dwMarketItemCount, then a trailing dwActRuleData_StageScore.
 * The byte[] overloads check the array, wrap it in a TdrWriteBuf or TdrReadBuf and pass it to the
 * buffer overloads. Those overloads walk the fields in one fixed order and hand each list entry
 * the same buffer and cutVer, so each nested record continues where the previous data stopped.
 * pack and unpack cover only the first dwMarketItemCount entries, while load reads all 20 slots.
 * visualize prints the fields in the same order as indented text, and getSizeInfo reports that no
 * size indicator exists.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSMarketOneInfo : tsf4g_csharp_interface
{
	public UInt32 dwMarketID;
	public UInt32 dwMarketVersion;
	public Byte bActiveState;
	public Int32 iToActiveEndtime;
	public UInt32 dwActiveUseRuleID;
	public UInt32 dwManulRefreshNum;
	public Int32 iToNextAutoRefreshtime;
	/// <summary>
	/// Number of used slots in astMarketItemInfoList; pack, unpack and visualize reject any value
	/// above 20 with the array-refer-too-big error.
	/// </summary>
	public UInt32 dwMarketItemCount;
	/// <summary>
	/// Fixed-capacity storage of 20 entries allocated by the constructor; only the first
	/// dwMarketItemCount entries are used by pack, unpack and visualize.
	/// </summary>
	public CSMarketItemInfo[] astMarketItemInfoList;
	public UInt32 dwActRuleData_StageScore;
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	public CSMarketOneInfo()
	{
		// Every slot is filled up front, so the serializers can call pack, unpack or load on
		// astMarketItemInfoList[i] without creating entries. load indexes all 20 slots, so the
		// array must keep this length.
		astMarketItemInfoList = new CSMarketItemInfo[20 ];
		for( int i=0; i<20 ; i++ )
		{
			astMarketItemInfoList[i] = new CSMarketItemInfo();
		}
	}
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		// size may equal but not exceed the array length; when this check fails, nothing is
		// written.
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf hostBuf =new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.pack( ref hostBuf, cutVer );
		// buffer and usedSize reach the caller only on success; a failure leaves usedSize
		// untouched even if some fields were already written into hostBuf.
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR )
		{
			buffer = hostBuf.getBeginPtr();
			usedSize = hostBuf.getUsedSize();
		}
		return iRet;
	}
	public TdrError.ErrorType pack( ref TdrWriteBuf  destBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Both version constants are 1, so cutVer clamps to 1 (0 becomes 1, 7 becomes 1). The
		// unsupported-version return fires only if BASEVERSION is raised, and the clamped value is
		// passed on to each list entry.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION ;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERION_NOT_SUPPORT_ERROR;
		}
		// Fields go out in this exact order, and unpack and load read them back in the same order.
		// Adding or moving a field therefore means changing all three methods together.
		iRet = destBuf.writeUInt32(this.dwMarketID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}     
		iRet = destBuf.writeUInt32(this.dwMarketVersion);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}     
		iRet = destBuf.writeUInt8(this.bActiveState);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}     
		iRet = destBuf.writeInt32(this.iToActiveEndtime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}     
		iRet = destBuf.writeUInt32(this.dwActiveUseRuleID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}     
		iRet = destBuf.writeUInt32(this.dwManulRefreshNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}     
		iRet = destBuf.writeInt32(this.iToNextAutoRefreshtime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}     
		// The count is written before it is checked, so with a dwMarketItemCount of 21 the count
		// is already in destBuf when the error below is returned.
		iRet = destBuf.writeUInt32(this.dwMarketItemCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}     
		if (20 < this.dwMarketItemCount)
		{
			return TdrError.ErrorType.TDR_ERR_SET_ARRAY_REFER_VALUE_TOO_BIG_ERROR;
		}
		// Only used slots are written: with a count of 3, entries 0 to 2 are packed and the stage
		// score follows directly after entry 2.
		for (int i = 0; i < this.dwMarketItemCount; ++i )
		{
			iRet = (this.astMarketItemInfoList[i]).pack( ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		iRet = destBuf.writeUInt32(this.dwActRuleData_StageScore);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}     
		return iRet;
	}
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if( null == buffer ||	0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf hostBuf =new TdrReadBuf( ref buffer, size );
		TdrError.ErrorType iRet = this.unpack( ref hostBuf, cutVer );
		// usedSize is set even on failure, showing how far reading got.
		usedSize = hostBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType unpack( ref TdrReadBuf  srcBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION ;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERION_NOT_SUPPORT_ERROR;
		}
		// Each read overwrites its field at once, so an error partway through leaves the earlier
		// fields already replaced and the later ones unchanged.
		iRet = srcBuf.readUInt32(ref this.dwMarketID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}      
		iRet = srcBuf.readUInt32(ref this.dwMarketVersion);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}      
		iRet = srcBuf.readUInt8(ref this.bActiveState);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}      
		iRet = srcBuf.readInt32(ref this.iToActiveEndtime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}      
		iRet = srcBuf.readUInt32(ref this.dwActiveUseRuleID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}      
		iRet = srcBuf.readUInt32(ref this.dwManulRefreshNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}      
		iRet = srcBuf.readInt32(ref this.iToNextAutoRefreshtime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}      
		// The count read from the stream decides how many list entries follow, so it must be
		// checked against the capacity of 20 before the array is indexed.
		iRet = srcBuf.readUInt32(ref this.dwMarketItemCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}      
		if (20 < this.dwMarketItemCount)
		{
			return TdrError.ErrorType.TDR_ERR_SET_ARRAY_REFER_VALUE_TOO_BIG_ERROR;
		}
		// Slots at or beyond the new count are not cleared, so a reused instance keeps entries
		// from an earlier unpack or load there. Code that reads the array must stop at
		// dwMarketItemCount.
		for (int i = 0; i < this.dwMarketItemCount; ++i)
		{
			iRet = (this.astMarketItemInfoList[i]).unpack( ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		iRet = srcBuf.readUInt32(ref this.dwActRuleData_StageScore);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}      
		return iRet;
	}
	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if( null == buffer ||	0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf hostBuf =new TdrReadBuf( ref buffer, size );
		TdrError.ErrorType iRet = this.load( ref hostBuf, cutVer );
		usedSize = hostBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType load( ref TdrReadBuf  srcBuf, uint cutVer )
	{
		// disableEndian is applied to the read buffer before any field is read; unpack never makes
		// this call.
		srcBuf.disableEndian();  
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION ;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERION_NOT_SUPPORT_ERROR;
		}
		iRet = srcBuf.readUInt32(ref this.dwMarketID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}      
		iRet = srcBuf.readUInt32(ref this.dwMarketVersion);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}      
		iRet = srcBuf.readUInt8(ref this.bActiveState);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}      
		iRet = srcBuf.readInt32(ref this.iToActiveEndtime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}      
		iRet = srcBuf.readUInt32(ref this.dwActiveUseRuleID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}      
		iRet = srcBuf.readUInt32(ref this.dwManulRefreshNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}      
		iRet = srcBuf.readInt32(ref this.iToNextAutoRefreshtime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}      
		// load neither compares this count with 20 nor uses it to bound the list.
		iRet = srcBuf.readUInt32(ref this.dwMarketItemCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}      
		// All 20 slots are read whatever dwMarketItemCount says: a count of 3 still loads entries
		// 0 to 19. The loaded input therefore holds a fixed-length list, and the stage score
		// follows the twentieth entry.
		for (int i = 0; i < 20; ++i)
		{
			iRet = (this.astMarketItemInfoList[i]).load( ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		iRet = srcBuf.readUInt32(ref this.dwActRuleData_StageScore);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}      
		return iRet;
	}
	public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
	{
		TdrVisualBuf hostBuf = new TdrVisualBuf();
		// hostBuf's text is copied to buffer even when visualize fails, so the caller gets
		// whatever was printed before the error.
		TdrError.ErrorType iRet = this.visualize( ref hostBuf, indent, separator );
		buffer = hostBuf.getVisualBuf();
		return iRet;
	}
	public TdrError.ErrorType visualize( ref TdrVisualBuf  destBuf, int indent, char separator )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Each field is printed under its bracketed name with the given indent and separator, in
		// the same order that pack writes them.
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwMarketID]", "{0:d}",this.dwMarketID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)						
		{																	
			return iRet;													
		}
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwMarketVersion]", "{0:d}",this.dwMarketVersion);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)						
		{																	
			return iRet;													
		}
		// bActiveState is a byte and prints as two hex digits, so 1 appears as 0x01; the other
		// numbers print in decimal.
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bActiveState]", "0x{0:x2}",this.bActiveState);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)						
		{																	
			return iRet;													
		}
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iToActiveEndtime]", "{0:d}",this.iToActiveEndtime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)						
		{																	
			return iRet;													
		}
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwActiveUseRuleID]", "{0:d}",this.dwActiveUseRuleID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)						
		{																	
			return iRet;													
		}
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwManulRefreshNum]", "{0:d}",this.dwManulRefreshNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)						
		{																	
			return iRet;													
		}
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iToNextAutoRefreshtime]", "{0:d}",this.iToNextAutoRefreshtime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)						
		{																	
			return iRet;													
		}
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwMarketItemCount]", "{0:d}",this.dwMarketItemCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)						
		{																	
			return iRet;													
		}
		// This check runs only after the count itself has been printed, so the text up to
		// dwMarketItemCount is already in destBuf when the error is returned.
		if (20 < this.dwMarketItemCount)
		{
			return TdrError.ErrorType.TDR_ERR_SET_ARRAY_REFER_VALUE_TOO_BIG_ERROR;
		}
		for (int i = 0; i < this.dwMarketItemCount; ++i)
		{
			// Null entries are skipped. The constructor fills every slot, so this matters only if
			// the public array's contents are replaced from outside.
			if (null == this.astMarketItemInfoList[i])
			{
				continue;
			}
			// Emits the list name with index i ahead of the entry's own fields.
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astMarketItemInfoList]", i, true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 												
			{																		
				return iRet;														
			}
			// A negative indent is passed to nested entries unchanged. A zero or positive indent
			// is increased by one, so each entry's fields sit one level deeper than this record's:
			// an indent of 2 gives nested fields an indent of 3.
			if (0 > indent)
			{
				iRet = (this.astMarketItemInfoList[i]).visualize( ref destBuf, indent, separator);
			}
			else
			{

				iRet = (this.astMarketItemInfoList[i]).visualize( ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		// The stage score is printed after the list, matching its position in the packed data.
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwActRuleData_StageScore]", "{0:d}",this.dwActRuleData_StageScore);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)						
		{																	
			return iRet;													
		}
		return iRet;
	}
	public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref UInt32 sizeInfo )
	{
		if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf hostBuf =new TdrReadBuf( ref buffer, size );
		TdrError.ErrorType iRet = this.getSizeInfo( hostBuf, ref sizeInfo );
		return iRet;
	}
	public TdrError.ErrorType getSizeInfo( TdrReadBuf  srcBuf,  ref UInt32 sizeInfo )
	{
		// No field of this record serves as a size indicator, so the buffer is not examined and
		// sizeInfo is left as passed in.
		return TdrError.ErrorType.TDR_ERR_NO_SUCH_SIZE_INDICATE;
	}
}
}
