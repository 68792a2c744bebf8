/*
 * Converts one record between this object and byte buffers through the tsf4g TDR buffer classes:
 * it holds fixed-capacity zero-terminated byte strings, numeric fields, two nested
 * ResActivityCycleInfo entries and five Int32 parameters. pack writes the fields in declaration
 * order and puts a 4-byte length in front of every string, filled in after the string and its
 * terminating zero are written; unpack reads that same layout back and checks each length. load
 * reads a second layout: it first calls disableEndian on the read buffer, then reads every string
 * at its full fixed width and always reads both cycle entries. visualize renders the fields as
 * text, and getSizeInfo returns TDR_ERR_HAVE_NOT_SET_SIZEINFO. Each byte[] overload wraps the
 * array in a TDR buffer and delegates to the buffer-object overload, and every step returns the
 * first non-success code at once, leaving the fields handled before it already written or read.
 */
#pragma warning disable 109
namespace RESINFO
{
	using System;
	using tsf4g_tdr_csharp;

	/// <summary>
	/// A message type under the tsf4g_csharp_interface contract; pack, unpack, load and visualize
	/// all walk the fields in the same order, so a field added or moved in one method must be moved
	/// the same way in all of them, or the layouts stop matching.
	/// </summary>
	public class ResActivityInfo : tsf4g_csharp_interface
	{
		/// <summary>
		/// Lower bound for the cutVer argument. Every entry point first clamps cutVer, then returns
		/// TDR_ERR_CUTVER_TOO_SMALL if it is below this value.
		/// </summary>
		public static readonly uint BASEVERSION=1;
		/// <summary>
		/// Upper bound for cutVer. A cutVer of 0 or above this value is replaced by it, so with
		/// both constants at 1 every call ends up working with cutVer 1.
		/// </summary>
		public static readonly uint CURRVERSION=1;
		public UInt32 dwID;
		public Byte bDisplay;
		public UInt32 dwSortID;
		public UInt32 dwAffectCount;
		/// <summary>
		/// Zero-terminated string in a 32-byte array. pack accepts at most 31 bytes before the
		/// first zero, so the terminator still fits.
		/// </summary>
		public Byte[] szSvrID;
		public Byte bType;
		public Byte[] szTitle;
		public Byte[] szDesc;
		public Byte[] szMailContent;
		public Byte bTag;
		public Byte[] szIconUrl;
		public Byte[] szIconBg;
		public Byte[] szProgressTitle;
		public Byte[] szCurProgressText;
		public Byte[] szDestProgressText;
		public Byte[] szFuncBtnText;
		public Byte[] szFuncBtnParam;
		public Byte[] szPreNoticeTime;
		public Byte[] szStartTime;
		public Byte[] szFinishTime;
		/// <summary>
		/// Number of astCycleInfo entries that pack, unpack and visualize handle. It is checked
		/// against the limit 2 and rejected with TDR_ERR_REFER_SURPASS_COUNT when larger.
		/// </summary>
		public UInt32 dwCycleCount;
		/// <summary>
		/// Always two slots. Only the first dwCycleCount of them are serialized by pack and unpack,
		/// but load reads both.
		/// </summary>
		public ResActivityCycleInfo[] astCycleInfo;
		public Byte bUseMail;
		/// <summary>
		/// Five values, always written and read in full whatever the other fields hold.
		/// </summary>
		public Int32[] TargetParam;
		/// <summary>
		/// The array sizes set here are the capacities the serializers rely on. unpack compares
		/// incoming lengths with each array's current length, while pack and load use the literal
		/// sizes. Replacing an array with one of another length therefore changes only unpack's
		/// limit.
		/// </summary>
		public ResActivityInfo()
		{
			szSvrID=new Byte[32];
			szTitle=new Byte[32];
			szDesc=new Byte[1024];
			szMailContent=new Byte[1024];
			szIconUrl=new Byte[128];
			szIconBg=new Byte[128];
			szProgressTitle=new Byte[32];
			szCurProgressText=new Byte[32];
			szDestProgressText=new Byte[32];
			szFuncBtnText=new Byte[32];
			szFuncBtnParam=new Byte[128];
			szPreNoticeTime=new Byte[32];
			szStartTime=new Byte[32];
			szFinishTime=new Byte[32];
			// Both entries are created up front because pack, unpack and load call methods on them
			// without a null check.
			astCycleInfo=new ResActivityCycleInfo[2];
			for(int i = 0; i < 2; i++)
			{
				astCycleInfo[i]=new ResActivityCycleInfo();
			}
			TargetParam=new Int32[5];
		}

		/// <summary>
		/// Does no work and returns TDR_NO_ERROR; the fields keep whatever the constructor or
		/// earlier calls left in them.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}


		/// <summary>
		/// Rejects a null or empty array, and a size larger than the array. The buffer and usedSize
		/// are updated only when packing succeeds; on any error usedSize keeps the caller's value.
		/// </summary>
		public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if( null==buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			// The TDR write buffer is limited to the first size bytes of the array, so size is the
			// packing limit, not the array length.
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// Hands back whatever array the write buffer reports as its start, together with
				// the number of bytes written.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		/// <summary>
		/// Writes the fields in declaration order. Each string becomes a 4-byte length followed by
		/// its bytes and a zero, and the nested entries are written in place through their own
		/// pack.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Clamping example: cutVer 0 or 7 becomes CURRVERSION (1), and cutVer 1 stays 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
			 	cutVer = CURRVERSION;
			}
			
			// After clamping, cutVer is at least 1, so with BASEVERSION at 1 this return is
			// reached only if BASEVERSION is raised above 1.
			if (BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
		// Fixed-width fields come first, in this order: dwID, bDisplay, dwSortID, dwAffectCount.
		// unpack reads them back in the same order.
		iRet = destBuf.writeUInt32(dwID);    
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
		iRet = destBuf.writeUInt8(bDisplay);    
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
		iRet = destBuf.writeUInt32(dwSortID);    
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
		iRet = destBuf.writeUInt32(dwAffectCount);    
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int iPackLenSzSvrID = 0; 
		
				// The string layout starts here. The current offset is saved so the length can be
				// written into it once the string's size is known.
				int iPackLenPosszSvrID = destBuf.getUsedSize();
				
				// Reserves 4 bytes for the length prefix now; the value is filled in below.
				iRet = destBuf.reserve(4);	
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// The length counts from here, so it covers the string bytes and the terminator
				// but not the prefix itself.
				int iPackSizeBeginszSvrID = destBuf.getUsedSize();
			
			
				// Counts bytes up to the first zero. Example: an array starting "abc\0" gives 3,
				// and an all-zero array gives 0.
				int lenSzSvrID	=	TdrTypeUtil.cstrlen(szSvrID);
			    // A length of 32 or more would leave no room for the terminator inside the 32-byte
			    // array, so at most 31 bytes are accepted.
			    if (lenSzSvrID >= 32)
				{	
					return ((TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG));
				}
							
				iRet = destBuf.writeCString(szSvrID,lenSzSvrID) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// The terminating zero is written on its own, so the stored length is always
				// string length plus one. Example: "abc" stores 4, and an empty string stores 1.
				iRet = destBuf.writeUInt8(0) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iPackLenSzSvrID = destBuf.getUsedSize() - iPackSizeBeginszSvrID;
				// Back-fills the reserved slot at the saved offset with the number of bytes
				// written since it. Without this step the prefix keeps whatever reserve left
				// there, and unpack's length checks would fail.
				iRet = destBuf.writeUInt32((UInt32)iPackLenSzSvrID,iPackLenPosszSvrID); 
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
		// bType sits between the server-id string and the title; this position must match unpack
		// and load.
		iRet = destBuf.writeUInt8(bType);    
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// szTitle follows the same reserve, write, back-fill pattern as szSvrID.
			int iPackLenTitle = 0; 
		
				int iPackLenPosTitle = destBuf.getUsedSize();
				
				iRet = destBuf.reserve(4);	
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				int iPackSizeBeginTitle = destBuf.getUsedSize();
			
			
				int lenTitle	=	TdrTypeUtil.cstrlen(szTitle);
			    // The title allows at most 31 bytes before the zero, because its array holds 32.
			    if (lenTitle >= 32)
				{	
					return ((TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG));
				}
							
				iRet = destBuf.writeCString(szTitle,lenTitle) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iRet = destBuf.writeUInt8(0) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iPackLenTitle = destBuf.getUsedSize() - iPackSizeBeginTitle;
				iRet = destBuf.writeUInt32((UInt32)iPackLenTitle,iPackLenPosTitle); 
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
			// Description block. Its array holds 1024 bytes, so the text may be up to 1023 bytes
			// long.
			int iPackLenDesc = 0; 
		
				int iPackLenPosDesc = destBuf.getUsedSize();
				
				iRet = destBuf.reserve(4);	
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				int iPackSizeBeginDesc = destBuf.getUsedSize();
			
			
				int lenDesc	=	TdrTypeUtil.cstrlen(szDesc);
			    // Example: 1023 bytes of text plus the zero fill the array exactly and pass, while
			    // 1024 bytes of text would not fit with the zero and are rejected.
			    if (lenDesc >= 1024)
				{	
					return ((TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG));
				}
							
				iRet = destBuf.writeCString(szDesc,lenDesc) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iRet = destBuf.writeUInt8(0) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iPackLenDesc = destBuf.getUsedSize() - iPackSizeBeginDesc;
				iRet = destBuf.writeUInt32((UInt32)iPackLenDesc,iPackLenPosDesc); 
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
			// Mail content uses the same 1024-byte limit and prefix layout as the description.
			int iPackLenMailContent = 0; 
		
				int iPackLenPosMailContent = destBuf.getUsedSize();
				
				iRet = destBuf.reserve(4);	
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				int iPackSizeBeginMailContent = destBuf.getUsedSize();
			
			
				int lenMailContent	=	TdrTypeUtil.cstrlen(szMailContent);
			    if (lenMailContent >= 1024)
				{	
					return ((TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG));
				}
							
				iRet = destBuf.writeCString(szMailContent,lenMailContent) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iRet = destBuf.writeUInt8(0) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iPackLenMailContent = destBuf.getUsedSize() - iPackSizeBeginMailContent;
				iRet = destBuf.writeUInt32((UInt32)iPackLenMailContent,iPackLenPosMailContent); 
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
		// bTag is written between the mail content and the icon strings.
		iRet = destBuf.writeUInt8(bTag);    
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Icon URL block. The array holds 128 bytes, so up to 127 bytes of text are accepted.
			int iPackLenIconUrl = 0; 
		
				int iPackLenPosIconUrl = destBuf.getUsedSize();
				
				iRet = destBuf.reserve(4);	
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				int iPackSizeBeginIconUrl = destBuf.getUsedSize();
			
			
				int lenIconUrl	=	TdrTypeUtil.cstrlen(szIconUrl);
			    if (lenIconUrl >= 128)
				{	
					return ((TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG));
				}
							
				iRet = destBuf.writeCString(szIconUrl,lenIconUrl) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iRet = destBuf.writeUInt8(0) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iPackLenIconUrl = destBuf.getUsedSize() - iPackSizeBeginIconUrl;
				iRet = destBuf.writeUInt32((UInt32)iPackLenIconUrl,iPackLenPosIconUrl); 
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
			// szIconBg also has a 128-byte array and follows the same pattern.
			int iPackLenIconBg = 0; 
		
				int iPackLenPosIconBg = destBuf.getUsedSize();
				
				iRet = destBuf.reserve(4);	
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				int iPackSizeBeginIconBg = destBuf.getUsedSize();
			
			
				int lenIconBg	=	TdrTypeUtil.cstrlen(szIconBg);
			    if (lenIconBg >= 128)
				{	
					return ((TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG));
				}
							
				iRet = destBuf.writeCString(szIconBg,lenIconBg) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iRet = destBuf.writeUInt8(0) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iPackLenIconBg = destBuf.getUsedSize() - iPackSizeBeginIconBg;
				iRet = destBuf.writeUInt32((UInt32)iPackLenIconBg,iPackLenPosIconBg); 
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
			// The next four strings (progress title, current and target progress text, button
			// text) each hold 32 bytes, so each allows 31 bytes of text.
			int iPackLenProgressTitle = 0; 
		
				int iPackLenPosProgressTitle = destBuf.getUsedSize();
				
				iRet = destBuf.reserve(4);	
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				int iPackSizeBeginProgressTitle = destBuf.getUsedSize();
			
			
				int lenProgressTitle	=	TdrTypeUtil.cstrlen(szProgressTitle);
			    if (lenProgressTitle >= 32)
				{	
					return ((TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG));
				}
							
				iRet = destBuf.writeCString(szProgressTitle,lenProgressTitle) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iRet = destBuf.writeUInt8(0) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iPackLenProgressTitle = destBuf.getUsedSize() - iPackSizeBeginProgressTitle;
				iRet = destBuf.writeUInt32((UInt32)iPackLenProgressTitle,iPackLenPosProgressTitle); 
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
			int iPackLenCurProgressText = 0; 
		
				int iPackLenPosCurProgressText = destBuf.getUsedSize();
				
				iRet = destBuf.reserve(4);	
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				int iPackSizeBeginCurProgressText = destBuf.getUsedSize();
			
			
				int lenCurProgressText	=	TdrTypeUtil.cstrlen(szCurProgressText);
			    if (lenCurProgressText >= 32)
				{	
					return ((TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG));
				}
							
				iRet = destBuf.writeCString(szCurProgressText,lenCurProgressText) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iRet = destBuf.writeUInt8(0) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iPackLenCurProgressText = destBuf.getUsedSize() - iPackSizeBeginCurProgressText;
				iRet = destBuf.writeUInt32((UInt32)iPackLenCurProgressText,iPackLenPosCurProgressText); 
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
			int iPackLenDestProgressText = 0; 
		
				int iPackLenPosDestProgressText = destBuf.getUsedSize();
				
				iRet = destBuf.reserve(4);	
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				int iPackSizeBeginDestProgressText = destBuf.getUsedSize();
			
			
				int lenDestProgressText	=	TdrTypeUtil.cstrlen(szDestProgressText);
			    if (lenDestProgressText >= 32)
				{	
					return ((TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG));
				}
							
				iRet = destBuf.writeCString(szDestProgressText,lenDestProgressText) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iRet = destBuf.writeUInt8(0) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iPackLenDestProgressText = destBuf.getUsedSize() - iPackSizeBeginDestProgressText;
				iRet = destBuf.writeUInt32((UInt32)iPackLenDestProgressText,iPackLenPosDestProgressText); 
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
			int iPackLenFuncBtnText = 0; 
		
				int iPackLenPosFuncBtnText = destBuf.getUsedSize();
				
				iRet = destBuf.reserve(4);	
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				int iPackSizeBeginFuncBtnText = destBuf.getUsedSize();
			
			
				int lenFuncBtnText	=	TdrTypeUtil.cstrlen(szFuncBtnText);
			    if (lenFuncBtnText >= 32)
				{	
					return ((TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG));
				}
							
				iRet = destBuf.writeCString(szFuncBtnText,lenFuncBtnText) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iRet = destBuf.writeUInt8(0) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iPackLenFuncBtnText = destBuf.getUsedSize() - iPackSizeBeginFuncBtnText;
				iRet = destBuf.writeUInt32((UInt32)iPackLenFuncBtnText,iPackLenPosFuncBtnText); 
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
			// The button parameter holds 128 bytes, the only one of the later strings with the
			// larger limit.
			int iPackLenFuncBtnParam = 0; 
		
				int iPackLenPosFuncBtnParam = destBuf.getUsedSize();
				
				iRet = destBuf.reserve(4);	
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				int iPackSizeBeginFuncBtnParam = destBuf.getUsedSize();
			
			
				int lenFuncBtnParam	=	TdrTypeUtil.cstrlen(szFuncBtnParam);
			    if (lenFuncBtnParam >= 128)
				{	
					return ((TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG));
				}
							
				iRet = destBuf.writeCString(szFuncBtnParam,lenFuncBtnParam) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iRet = destBuf.writeUInt8(0) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iPackLenFuncBtnParam = destBuf.getUsedSize() - iPackSizeBeginFuncBtnParam;
				iRet = destBuf.writeUInt32((UInt32)iPackLenFuncBtnParam,iPackLenPosFuncBtnParam); 
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
			// The three time strings (pre-notice, start, finish) each hold 32 bytes and are
			// written as text in the same prefixed form.
			int iPackLenPreNoticeTime = 0; 
		
				int iPackLenPosPreNoticeTime = destBuf.getUsedSize();
				
				iRet = destBuf.reserve(4);	
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				int iPackSizeBeginPreNoticeTime = destBuf.getUsedSize();
			
			
				int lenPreNoticeTime	=	TdrTypeUtil.cstrlen(szPreNoticeTime);
			    if (lenPreNoticeTime >= 32)
				{	
					return ((TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG));
				}
							
				iRet = destBuf.writeCString(szPreNoticeTime,lenPreNoticeTime) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iRet = destBuf.writeUInt8(0) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iPackLenPreNoticeTime = destBuf.getUsedSize() - iPackSizeBeginPreNoticeTime;
				iRet = destBuf.writeUInt32((UInt32)iPackLenPreNoticeTime,iPackLenPosPreNoticeTime); 
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
			int iPackLenStartTime = 0; 
		
				int iPackLenPosStartTime = destBuf.getUsedSize();
				
				iRet = destBuf.reserve(4);	
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				int iPackSizeBeginStartTime = destBuf.getUsedSize();
			
			
				int lenStartTime	=	TdrTypeUtil.cstrlen(szStartTime);
			    if (lenStartTime >= 32)
				{	
					return ((TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG));
				}
							
				iRet = destBuf.writeCString(szStartTime,lenStartTime) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iRet = destBuf.writeUInt8(0) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iPackLenStartTime = destBuf.getUsedSize() - iPackSizeBeginStartTime;
				iRet = destBuf.writeUInt32((UInt32)iPackLenStartTime,iPackLenPosStartTime); 
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
			int iPackLenFinishTime = 0; 
		
				int iPackLenPosFinishTime = destBuf.getUsedSize();
				
				iRet = destBuf.reserve(4);	
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				int iPackSizeBeginFinishTime = destBuf.getUsedSize();
			
			
				int lenFinishTime	=	TdrTypeUtil.cstrlen(szFinishTime);
			    if (lenFinishTime >= 32)
				{	
					return ((TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG));
				}
							
				iRet = destBuf.writeCString(szFinishTime,lenFinishTime) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iRet = destBuf.writeUInt8(0) ;	   
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iPackLenFinishTime = destBuf.getUsedSize() - iPackSizeBeginFinishTime;
				iRet = destBuf.writeUInt32((UInt32)iPackLenFinishTime,iPackLenPosFinishTime); 
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
		// The count is written before it is checked, so a count above 2 is already in the buffer
		// when the error below returns.
		iRet = destBuf.writeUInt32(dwCycleCount);    
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
		//pack object ref member
			if (2 < dwCycleCount)
			{	
				return ((TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT));
			}
				
			// Only the first dwCycleCount entries are packed: 0 writes none and 2 writes both.
			// Each entry receives the clamped cutVer.
			for( int i = 0; i < (long)dwCycleCount; i++)
			{
				iRet = astCycleInfo[i].pack(ref destBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
		// bUseMail comes after the cycle entries, so its offset depends on how many entries were
		// packed.
		iRet = destBuf.writeUInt8(bUseMail);    
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
		// All five TargetParam values are written unconditionally, which ends the packed record.
		for (int i = 0; i < 5; i++)
		{
			iRet = destBuf.writeInt32(TargetParam[i]);    
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		return iRet;
		}
		
		/// <summary>
		/// Same parameter checks as pack, but usedSize is set even when unpack fails, to the number
		/// of bytes consumed before the failure.
		/// </summary>
		public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if( null==buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		/// <summary>
		/// Reads the layout that pack writes, filling this object's fields in place. Fields read
		/// before an error keep their new values, and the fields after it keep their old ones.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
			 	cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The fixed fields are read in the same order pack wrote them.
			iRet = srcBuf.readUInt32(ref dwID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bDisplay );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwSortID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwAffectCount );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
				// String read pattern: read the 4-byte length, which counts the terminator; check
				// it against the remaining bytes, the array capacity and a minimum of 1; read that
				// many bytes; then check that the last byte is zero and that no earlier zero
				// exists.
				UInt32 lenSvrID = 0;
				iRet = srcBuf.readUInt32(ref lenSvrID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// Stops a length larger than the rest of the input before any bytes are copied.
				if (lenSvrID > srcBuf.getLeftSize())
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				// Compares with the array's current length (32). A prefix of 32 means 31 bytes of
				// text plus the zero, the same limit pack enforces.
				if (lenSvrID > szSvrID.GetLength(0))
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				// A length of 0 is refused because even an empty string carries its terminator,
				// and the index check below needs at least one byte.
				if (1 > lenSvrID )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				iRet = srcBuf.readCString(ref szSvrID, (int)lenSvrID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// Indexing at length minus one is in range because the checks above kept the
				// length between 1 and the array capacity.
				if ( 0 != szSvrID[lenSvrID - 1])
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
				// Catches an earlier zero. Example: prefix 4 with bytes "ab\0\0" gives cstrlen 2,
				// and 2+1=3 differs from 4, so TDR_ERR_STR_LEN_CONFLICT is returned.
				int checkLenSzSvrID = TdrTypeUtil.cstrlen(szSvrID)+1;
				if (lenSvrID != checkLenSzSvrID )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			
		// bType is read between the server id and the title, matching pack.
		iRet = srcBuf.readUInt8(ref bType );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
				// The title length is checked against szTitle's current capacity, 32 after the
				// constructor.
				UInt32 lenTitle = 0;
				iRet = srcBuf.readUInt32(ref lenTitle);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if (lenTitle > srcBuf.getLeftSize())
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				if (lenTitle > szTitle.GetLength(0))
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				if (1 > lenTitle )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				iRet = srcBuf.readCString(ref szTitle, (int)lenTitle);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if ( 0 != szTitle[lenTitle - 1])
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
				int checkLenSzTitle = TdrTypeUtil.cstrlen(szTitle)+1;
				if (lenTitle != checkLenSzTitle )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			
			
				// The description may declare up to 1024 bytes including the terminator.
				UInt32 lenDesc = 0;
				iRet = srcBuf.readUInt32(ref lenDesc);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if (lenDesc > srcBuf.getLeftSize())
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				if (lenDesc > szDesc.GetLength(0))
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				if (1 > lenDesc )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				iRet = srcBuf.readCString(ref szDesc, (int)lenDesc);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if ( 0 != szDesc[lenDesc - 1])
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
				int checkLenSzDesc = TdrTypeUtil.cstrlen(szDesc)+1;
				if (lenDesc != checkLenSzDesc )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			
			
				// Mail content has the same 1024-byte capacity check as the description.
				UInt32 lenMailContent = 0;
				iRet = srcBuf.readUInt32(ref lenMailContent);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if (lenMailContent > srcBuf.getLeftSize())
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				if (lenMailContent > szMailContent.GetLength(0))
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				if (1 > lenMailContent )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				iRet = srcBuf.readCString(ref szMailContent, (int)lenMailContent);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if ( 0 != szMailContent[lenMailContent - 1])
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
				int checkLenSzMailContent = TdrTypeUtil.cstrlen(szMailContent)+1;
				if (lenMailContent != checkLenSzMailContent )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			
		// bTag precedes the icon strings, as in pack.
		iRet = srcBuf.readUInt8(ref bTag );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
				// The icon URL length may reach 128, the array's size.
				UInt32 lenIconUrl = 0;
				iRet = srcBuf.readUInt32(ref lenIconUrl);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if (lenIconUrl > srcBuf.getLeftSize())
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				if (lenIconUrl > szIconUrl.GetLength(0))
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				if (1 > lenIconUrl )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				iRet = srcBuf.readCString(ref szIconUrl, (int)lenIconUrl);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if ( 0 != szIconUrl[lenIconUrl - 1])
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
				int checkLenSzIconUrl = TdrTypeUtil.cstrlen(szIconUrl)+1;
				if (lenIconUrl != checkLenSzIconUrl )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			
			
				// The icon background string is validated the same way against its 128-byte array.
				UInt32 lenIconBg = 0;
				iRet = srcBuf.readUInt32(ref lenIconBg);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if (lenIconBg > srcBuf.getLeftSize())
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				if (lenIconBg > szIconBg.GetLength(0))
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				if (1 > lenIconBg )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				iRet = srcBuf.readCString(ref szIconBg, (int)lenIconBg);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if ( 0 != szIconBg[lenIconBg - 1])
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
				int checkLenSzIconBg = TdrTypeUtil.cstrlen(szIconBg)+1;
				if (lenIconBg != checkLenSzIconBg )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			
			
				// The next four blocks (progress title, current and target progress text, button
				// text) each accept a length up to 32.
				UInt32 lenProgressTitle = 0;
				iRet = srcBuf.readUInt32(ref lenProgressTitle);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if (lenProgressTitle > srcBuf.getLeftSize())
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				if (lenProgressTitle > szProgressTitle.GetLength(0))
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				if (1 > lenProgressTitle )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				iRet = srcBuf.readCString(ref szProgressTitle, (int)lenProgressTitle);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if ( 0 != szProgressTitle[lenProgressTitle - 1])
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
				int checkLenSzProgressTitle = TdrTypeUtil.cstrlen(szProgressTitle)+1;
				if (lenProgressTitle != checkLenSzProgressTitle )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			
			
				UInt32 lenCurProgressText = 0;
				iRet = srcBuf.readUInt32(ref lenCurProgressText);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if (lenCurProgressText > srcBuf.getLeftSize())
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				if (lenCurProgressText > szCurProgressText.GetLength(0))
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				if (1 > lenCurProgressText )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				iRet = srcBuf.readCString(ref szCurProgressText, (int)lenCurProgressText);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if ( 0 != szCurProgressText[lenCurProgressText - 1])
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
				int checkLenSzCurProgressText = TdrTypeUtil.cstrlen(szCurProgressText)+1;
				if (lenCurProgressText != checkLenSzCurProgressText )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			
			
				UInt32 lenDestProgressText = 0;
				iRet = srcBuf.readUInt32(ref lenDestProgressText);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if (lenDestProgressText > srcBuf.getLeftSize())
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				if (lenDestProgressText > szDestProgressText.GetLength(0))
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				if (1 > lenDestProgressText )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				iRet = srcBuf.readCString(ref szDestProgressText, (int)lenDestProgressText);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if ( 0 != szDestProgressText[lenDestProgressText - 1])
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
				int checkLenSzDestProgressText = TdrTypeUtil.cstrlen(szDestProgressText)+1;
				if (lenDestProgressText != checkLenSzDestProgressText )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			
			
				UInt32 lenFuncBtnText = 0;
				iRet = srcBuf.readUInt32(ref lenFuncBtnText);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if (lenFuncBtnText > srcBuf.getLeftSize())
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				if (lenFuncBtnText > szFuncBtnText.GetLength(0))
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				if (1 > lenFuncBtnText )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				iRet = srcBuf.readCString(ref szFuncBtnText, (int)lenFuncBtnText);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if ( 0 != szFuncBtnText[lenFuncBtnText - 1])
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
				int checkLenSzFuncBtnText = TdrTypeUtil.cstrlen(szFuncBtnText)+1;
				if (lenFuncBtnText != checkLenSzFuncBtnText )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			
			
				// The button parameter length may reach 128.
				UInt32 lenFuncBtnParam = 0;
				iRet = srcBuf.readUInt32(ref lenFuncBtnParam);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if (lenFuncBtnParam > srcBuf.getLeftSize())
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				if (lenFuncBtnParam > szFuncBtnParam.GetLength(0))
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				if (1 > lenFuncBtnParam )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				iRet = srcBuf.readCString(ref szFuncBtnParam, (int)lenFuncBtnParam);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if ( 0 != szFuncBtnParam[lenFuncBtnParam - 1])
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
				int checkLenSzFuncBtnParam = TdrTypeUtil.cstrlen(szFuncBtnParam)+1;
				if (lenFuncBtnParam != checkLenSzFuncBtnParam )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			
			
				// The pre-notice, start and finish time strings are each limited to 32 bytes
				// including the zero.
				UInt32 lenPreNoticeTime = 0;
				iRet = srcBuf.readUInt32(ref lenPreNoticeTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if (lenPreNoticeTime > srcBuf.getLeftSize())
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				if (lenPreNoticeTime > szPreNoticeTime.GetLength(0))
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				if (1 > lenPreNoticeTime )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				iRet = srcBuf.readCString(ref szPreNoticeTime, (int)lenPreNoticeTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if ( 0 != szPreNoticeTime[lenPreNoticeTime - 1])
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
				int checkLenSzPreNoticeTime = TdrTypeUtil.cstrlen(szPreNoticeTime)+1;
				if (lenPreNoticeTime != checkLenSzPreNoticeTime )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			
			
				UInt32 lenStartTime = 0;
				iRet = srcBuf.readUInt32(ref lenStartTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if (lenStartTime > srcBuf.getLeftSize())
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				if (lenStartTime > szStartTime.GetLength(0))
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				if (1 > lenStartTime )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				iRet = srcBuf.readCString(ref szStartTime, (int)lenStartTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if ( 0 != szStartTime[lenStartTime - 1])
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
				int checkLenSzStartTime = TdrTypeUtil.cstrlen(szStartTime)+1;
				if (lenStartTime != checkLenSzStartTime )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			
			
				UInt32 lenFinishTime = 0;
				iRet = srcBuf.readUInt32(ref lenFinishTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if (lenFinishTime > srcBuf.getLeftSize())
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				if (lenFinishTime > szFinishTime.GetLength(0))
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				if (1 > lenFinishTime )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				iRet = srcBuf.readCString(ref szFinishTime, (int)lenFinishTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				if ( 0 != szFinishTime[lenFinishTime - 1])
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
				int checkLenSzFinishTime = TdrTypeUtil.cstrlen(szFinishTime)+1;
				if (lenFinishTime != checkLenSzFinishTime )
				{
					return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			
			// dwCycleCount is stored in the field before the range check, so a rejected value
			// above 2 remains in the object after the error.
			iRet = srcBuf.readUInt32(ref dwCycleCount );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
			//unpack object ref member
			if (2 < dwCycleCount)
			{
				return ((TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT));
			}
			
			
			
			// Only the first dwCycleCount entries are overwritten. Example: a count of 1 leaves
			// astCycleInfo[1] holding whatever it held before the call.
			for( int i = 0;	i < (long)dwCycleCount; i++)
			{
				iRet = astCycleInfo[i].unpack(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

		// bUseMail follows the cycle entries actually present in the input.
		iRet = srcBuf.readUInt8(ref bUseMail );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		// Reads exactly five Int32 values into TargetParam, ending the record.
		for (int i = 0; i < 5; i++)
		{
			iRet = srcBuf.readInt32(ref TargetParam[i]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

			return iRet;
		}
		
		/// <summary>
		/// Wrapper for the fixed-width layout. Like unpack, it reports the bytes consumed in
		/// usedSize even after an error.
		/// </summary>
		public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		/// <summary>
		/// Reads a layout with no length prefixes: every string occupies its full array width. This
		/// data does not share unpack's layout, so the two readers cannot be swapped.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// disableEndian is called on the read buffer before anything is read, so it applies to
			// every numeric read below and to the nested load calls.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The cutVer handling is the same as in pack and unpack, although load passes cutVer
			// only to the nested entries.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
			 	cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The numeric fields are read in the same order as in the other layout.
			iRet = srcBuf.readUInt32(ref dwID);    
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bDisplay);    
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwSortID);    
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwAffectCount);    
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The width is the array capacity, so each string takes exactly 32 bytes in this
			// layout whatever text it holds.
			int lenSvrID	=	32;
			    
			iRet = srcBuf.readCString(ref szSvrID, lenSvrID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bType);    
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int lenTitle	=	32;
			    
			iRet = srcBuf.readCString(ref szTitle, lenTitle);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The description takes a full 1024 bytes here, and so does the mail content below.
			int lenDesc	=	1024;
			    
			iRet = srcBuf.readCString(ref szDesc, lenDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int lenMailContent	=	1024;
			    
			iRet = srcBuf.readCString(ref szMailContent, lenMailContent);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bTag);    
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Each icon string takes a full 128 bytes.
			int lenIconUrl	=	128;
			    
			iRet = srcBuf.readCString(ref szIconUrl, lenIconUrl);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int lenIconBg	=	128;
			    
			iRet = srcBuf.readCString(ref szIconBg, lenIconBg);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Each of the following 32-byte strings is read at full width, apart from the 128-byte
			// button parameter.
			int lenProgressTitle	=	32;
			    
			iRet = srcBuf.readCString(ref szProgressTitle, lenProgressTitle);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int lenCurProgressText	=	32;
			    
			iRet = srcBuf.readCString(ref szCurProgressText, lenCurProgressText);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int lenDestProgressText	=	32;
			    
			iRet = srcBuf.readCString(ref szDestProgressText, lenDestProgressText);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int lenFuncBtnText	=	32;
			    
			iRet = srcBuf.readCString(ref szFuncBtnText, lenFuncBtnText);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int lenFuncBtnParam	=	128;
			    
			iRet = srcBuf.readCString(ref szFuncBtnParam, lenFuncBtnParam);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int lenPreNoticeTime	=	32;
			    
			iRet = srcBuf.readCString(ref szPreNoticeTime, lenPreNoticeTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int lenStartTime	=	32;
			    
			iRet = srcBuf.readCString(ref szStartTime, lenStartTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int lenFinishTime	=	32;
			    
			iRet = srcBuf.readCString(ref szFinishTime, lenFinishTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The count is read but neither checked against 2 nor used to limit the loop below.
			iRet = srcBuf.readUInt32(ref dwCycleCount);    
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
		// Both entries are always loaded, whatever dwCycleCount says, so this layout always
		// carries two cycle records.
		for (int i = 0; i < 2; ++i)
		{
			iRet = astCycleInfo[i].load(ref srcBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
			// bUseMail and then the five TargetParam values close the fixed-width record.
			iRet = srcBuf.readUInt8(ref bUseMail);    
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
		for (int i = 0; i < 5; i++)
		{
			iRet = srcBuf.readInt32(ref TargetParam[i]);    
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

			return iRet;
		}
		
		/// <summary>
		/// buffer is assigned the text even when visualize fails, so it may hold a partly rendered
		/// record.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf= new TdrVisualBuf();
			
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		
		/// <summary>
		/// Prints one entry per field in declaration order at the given indent, ending each entry
		/// with separator. Nested entries get their own sub-block.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// UInt32 fields use decimal "{0:d}" and byte fields use two-digit hex, so a bDisplay
			// of 10 prints as 0x0a.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDisplay]", "0x{0:x2}", bDisplay);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSortID]", "{0:d}", dwSortID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAffectCount]", "{0:d}", dwAffectCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// String fields go through printString, which receives the whole byte array rather
			// than a converted string.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSvrID]", szSvrID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTitle]", szTitle);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", szDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMailContent]", szMailContent);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTag]", "0x{0:x2}", bTag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIconUrl]", szIconUrl);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIconBg]", szIconBg);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szProgressTitle]", szProgressTitle);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szCurProgressText]", szCurProgressText);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDestProgressText]", szDestProgressText);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFuncBtnText]", szFuncBtnText);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFuncBtnParam]", szFuncBtnParam);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPreNoticeTime]", szPreNoticeTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szStartTime]", szStartTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFinishTime]", szFinishTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
				// The count is printed before it is checked, so a count above 2 appears in the
				// output and then the error is returned.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCycleCount]", "{0:d}", dwCycleCount);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (2 < dwCycleCount)
				{	
					return ((TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT));
				}
				
			// Walks only the first dwCycleCount entries. A null slot is skipped rather than
			// rendered, which can only happen if a caller replaced an entry, since the constructor
			// fills both.
			for( int i = 0; i < dwCycleCount; ++i)
			{
			if (null == astCycleInfo[i])
			{
				continue;
			}
				// Prints the entry header with index i before the entry's own fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCycleInfo]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// A negative indent is passed through unchanged; otherwise nested entries are
				// indented one level deeper.
				if (0 > indent)
				{
					iRet = astCycleInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astCycleInfo[i].visualize(ref destBuf, indent + 1, separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUseMail]", "0x{0:x2}", bUseMail);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// TargetParam is printed as one line: a header, then each value prefixed by a space,
			// then the separator. Example: {1,2,3,0,0} gives " 1 2 3 0 0" after the header.
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[TargetParam]", 5);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			for(int i = 0; i < 5; ++i)
			{
				iRet = destBuf.sprintf(" {0:d}", TargetParam[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
				
			iRet = destBuf.sprintf("{0}", separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		/// <summary>
		/// Checks the buffer's length and size the same way as the other wrappers, then delegates.
		/// The result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO because the inner overload returns
		/// nothing else.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf= new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}
			
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf and leaves sizeInfo at the
		/// caller's value.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			 return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	}
}
#pragma warning restore 109
