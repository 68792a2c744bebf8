/*
 * Holds a latest-dungeon id and up to five GangDungeon entries, and converts them to and from TDR
 * buffers. The byte[] overloads of pack, unpack and load check the array, wrap it in a TdrWriteBuf
 * or TdrReadBuf and pass it to the buffer overloads. Those write or read dwLatestDungeon, then
 * bDungeonCnt, then the counted entries, in that order, so both sides must keep this order for a
 * round trip. Each entry is handled by its own GangDungeon methods at the same clamped version.
 * visualize renders the same fields as text, and getSizeInfo checks its input and then returns an
 * error code.
 */
namespace PkgCS {
	public class GangDungeonList : tsf4g_csharp_interface {
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public uint dwLatestDungeon;
		public byte bDungeonCnt;
		/// <summary>
		/// Fixed capacity of five entries; only the first bDungeonCnt take part in pack, unpack and
		/// visualize, while load reads all five.
		/// </summary>
		public GangDungeon[] astDungeon;
		
		public GangDungeonList() {
			// Every slot is filled here so the serialization loops can call methods on
			// astDungeon[i] directly; replacing a slot with null would make pack, unpack or load
			// throw when they reach that index.
			astDungeon=new GangDungeon[5];
			for (int i=0; i < 5; ++i) {
				astDungeon[i] = new GangDungeon();
			}
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType t_ret=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return t_ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer , int size , ref int usedSize , uint cutVer ) {
			// Rejects a null or empty array, or a size larger than the array, with a negative
			// error code before any write buffer is built; a size smaller than the array is
			// accepted.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-19));
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf=new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType t_ret=pack(ref destBuf, cutVer);
			// buffer and usedSize are updated only on success, so after a failed pack the caller's
			// usedSize is unchanged.
			if (t_ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return t_ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf , uint cutVer ) {
		
			tsf4g_tdr_csharp.TdrError.ErrorType t_ret=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION; with both
			// versions at 1, passing 0 or 7 yields 1.
			if ( 0==cutVer || CURRVERSION<cutVer)
				cutVer = CURRVERSION;
			
			if (BASEVERSION > cutVer) {
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-9));
			}
			
			// Write meta data dwLatestDungeon
			t_ret = destBuf.writeUInt32( dwLatestDungeon );
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Write meta data DungeonCnt
			t_ret = destBuf.writeUInt8( bDungeonCnt );
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// The count is already written when this bound is checked, so a count of 6 fails after
			// dwLatestDungeon and the count are in destBuf; the byte[] overload then copies back
			// neither buffer nor usedSize.
			if ( 5<bDungeonCnt )
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-7));
			for (int i=0; i<bDungeonCnt; ++i)
			{
				// Each entry is packed with the clamped cutVer, so nested entries serialize at the
				// same version as this list.
				t_ret = astDungeon[i].pack(ref destBuf, cutVer);
				if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
					return t_ret;
				}
			}
			
			return t_ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer ,  int size , ref int usedSize , uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) {
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-19));
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf=new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType t_ret=unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpack fails, which reports how far reading got before the
			// error.
			usedSize = srcBuf.getUsedSize();
			return t_ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf , uint cutVer ) {
		
			tsf4g_tdr_csharp.TdrError.ErrorType t_ret=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if ( 0==cutVer || CURRVERSION<cutVer)
				cutVer = CURRVERSION;
			
			if (BASEVERSION > cutVer) {
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-9));
			}
			// Read meta data dwLatestDungeon
			t_ret = srcBuf.readUInt32(ref dwLatestDungeon);
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Read meta data DungeonCnt
			t_ret = srcBuf.readUInt8(ref bDungeonCnt);
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// The count comes from the stream, so it is bounded before indexing; a read count of 6
			// stops here with bDungeonCnt holding 6 and dwLatestDungeon already overwritten.
			if ( 5<bDungeonCnt )
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-7));
			for (int i=0; i<bDungeonCnt; ++i)
			{
				t_ret = astDungeon[i].unpack(ref srcBuf, cutVer);
				if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
					return t_ret;
				}
			}
			
			return t_ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer ,  int size , ref int usedSize , uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) {
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-19));
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf=new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType t_ret=load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return t_ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf , uint cutVer ) {
			// Unlike unpack, load calls disableEndian on the read buffer before reading anything.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType t_ret=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if ( 0==cutVer || CURRVERSION<cutVer)
				cutVer = CURRVERSION;
			
			if (BASEVERSION > cutVer) {
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-9));
			}
			// Load meta data dwLatestDungeon
			t_ret = srcBuf.readUInt32(ref dwLatestDungeon);
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Load meta data DungeonCnt
			t_ret = srcBuf.readUInt8(ref bDungeonCnt);
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// load reads all five slots regardless of bDungeonCnt, so its input must contain five
			// encoded entries even when the count is lower; bDungeonCnt is not range-checked on
			// this path.
			for (int i=0; i<5; ++i)
			{
				t_ret = astDungeon[i].load(ref srcBuf, cutVer);
				if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
					return t_ret;
				}
			}
			
			return t_ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer , int indent , char separator) {
			tsf4g_tdr_csharp.TdrVisualBuf destBuf=new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType t_ret=visualize(ref destBuf, indent, separator );
			buffer = destBuf.getVisualBuf();
			return t_ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf , int indent , char separator) {
			tsf4g_tdr_csharp.TdrError.ErrorType t_ret=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Visualize meta data dwLatestDungeon
			t_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLatestDungeon]" , "{0:d}",this.dwLatestDungeon);
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Visualize meta data DungeonCnt
			t_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDungeonCnt]" , "0x{0:x2}",this.bDungeonCnt);
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			if ( 5<bDungeonCnt )
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-7));
			for (int i=0; i < bDungeonCnt; ++i)
			{
				if (null == astDungeon[i]) {
					continue;
				}
				// Writes an indexed header for this entry before the entry's own fields.
				t_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDungeon]", i, true);
				if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
					return t_ret;
				}
				// A negative indent is passed through unchanged; otherwise nested fields go one
				// level deeper, so indent 2 renders the entry's fields at 3.
				if (0 > indent) {
					t_ret = astDungeon[i].visualize(ref destBuf, indent, separator);
					}
				else {
					t_ret = astDungeon[i].visualize(ref destBuf, indent+1, separator);
					}
				if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
					return t_ret;
				}
			}
			
			return t_ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo ) {
			if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) {
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-19));
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf=new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType t_ret=getSizeInfo(srcBuf, ref sizeInfo);
			return t_ret;
		}
		
		/// <summary>
		/// Always returns the same negative error code and touches neither sizeInfo nor srcBuf, so
		/// the byte[] overload above adds only parameter checks.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf , ref uint sizeInfo) {
			return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-25));
		}
		
	}
	
}
