/*
 * Defines a guild dungeon record in the TDR style: dungeon and level ids, an open time, and two
 * bounded arrays of monster and hurt entries, each preceded by a count byte. pack and unpack write
 * and read the fields in one fixed order and send only the counted entries of each array, passing
 * the same clamped cutVer to every element. load reads the same fields but always walks all 50
 * monster and 20 hurt slots. visualize renders the counted entries as indented text. The
 * byte-array overloads wrap a buffer and then call the buffer-based overloads.
 */
namespace PkgCS {
	
	/// <summary>
	/// Field order in pack, unpack, load and visualize must stay the same; reordering the calls
	/// changes the layout of the bytes.
	/// </summary>
	public class GangDungeon : tsf4g_csharp_interface {
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; both are
		/// 1 here.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public uint dwDungeonId;
		public uint dwLevelId;
		public uint dwOpenTime;
		/// <summary>
		/// Number of leading astMonInfo slots that pack, unpack and visualize use; those three fail
		/// with an error code when it is above 50.
		/// </summary>
		public byte bMonCnt;
		/// <summary>
		/// Capacity of 50 comes from the constructor, and every slot holds an object, so
		/// per-element calls need no null check.
		/// </summary>
		public GangDungeonMonsterInfo[] astMonInfo;
		/// <summary>
		/// Number of leading astHurtInfo slots that pack, unpack and visualize use; those three
		/// fail when it is above 20.
		/// </summary>
		public byte bHurtCnt;
		public GangDungeonHurtInfo[] astHurtInfo;
		
		/// <summary>
		/// Fills every slot up front so that unpack and load can read into existing elements
		/// without allocating.
		/// </summary>
		public GangDungeon() {
			astMonInfo=new GangDungeonMonsterInfo[50];
			for (int i=0; i < 50; ++i) {
				astMonInfo[i] = new GangDungeonMonsterInfo();
			}
			astHurtInfo=new GangDungeonHurtInfo[20];
			for (int i=0; i < 20; ++i) {
				astHurtInfo[i] = new GangDungeonHurtInfo();
			}
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType t_ret=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return t_ret;
		}
		
		/// <summary>
		/// Size must not exceed the array length; an empty or null buffer returns an error code
		/// before anything is written.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer , int size , ref int usedSize , uint cutVer ) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-19));
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf=new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType t_ret=pack(ref destBuf, cutVer);
			if (t_ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				// Buffer and usedSize are set only on success, so on failure the caller's usedSize
				// keeps its old value.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return t_ret;
		}
		
		/// <summary>
		/// Writes the fields in sequence and stops at the first failing write, so a partial record
		/// may already be in destBuf.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf , uint cutVer ) {
		
			tsf4g_tdr_csharp.TdrError.ErrorType t_ret=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Example: cutVer 0 or 7 becomes 1, and cutVer 1 is kept, so all later calls get 1.
			if ( 0==cutVer || CURRVERSION<cutVer)
				cutVer = CURRVERSION;
			
			if (BASEVERSION > cutVer) {
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-9));
			}
			
			// Write meta data DungeonId
			t_ret = destBuf.writeUInt32( dwDungeonId );
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Write meta data DungeonLevelId
			t_ret = destBuf.writeUInt32( dwLevelId );
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Write meta data DungeonOpenTime
			t_ret = destBuf.writeUInt32( dwOpenTime );
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Write meta data MonCnt
			t_ret = destBuf.writeUInt8( bMonCnt );
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Checked after the count byte is written, so a count of 51 returns an error with that
			// byte already in the buffer.
			if ( 50<bMonCnt )
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-7));
			// Only entries 0 to bMonCnt-1 go out; with a count of 0 nothing follows the count byte
			// except the hurt section.
			for (int i=0; i<bMonCnt; ++i)
			{
				t_ret = astMonInfo[i].pack(ref destBuf, cutVer);
				if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
					return t_ret;
				}
			}
			
			
			// Write meta data HurtCnt
			t_ret = destBuf.writeUInt8( bHurtCnt );
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Same rule as the monster section, with a limit of 20.
			if ( 20<bHurtCnt )
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-7));
			for (int i=0; i<bHurtCnt; ++i)
			{
				t_ret = astHurtInfo[i].pack(ref destBuf, cutVer);
				if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
					return t_ret;
				}
			}
			
			return t_ret;
		}
		
		/// <summary>
		/// Unlike pack, usedSize is set even when unpacking fails, showing how far reading got.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer ,  int size , ref int usedSize , uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) {
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-19));
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf=new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType t_ret=unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return t_ret;
		}
		
		/// <summary>
		/// Reads into this object's existing fields and array slots in the order pack wrote them,
		/// overwriting what was there.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf , uint cutVer ) {
		
			tsf4g_tdr_csharp.TdrError.ErrorType t_ret=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if ( 0==cutVer || CURRVERSION<cutVer)
				cutVer = CURRVERSION;
			
			if (BASEVERSION > cutVer) {
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-9));
			}
			// Read meta data DungeonId
			t_ret = srcBuf.readUInt32(ref dwDungeonId);
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Read meta data DungeonLevelId
			t_ret = srcBuf.readUInt32(ref dwLevelId);
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Read meta data DungeonOpenTime
			t_ret = srcBuf.readUInt32(ref dwOpenTime);
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Read meta data MonCnt
			t_ret = srcBuf.readUInt8(ref bMonCnt);
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Rejects the count before any element is read, so slots beyond it keep their old
			// contents.
			if ( 50<bMonCnt )
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-7));
			for (int i=0; i<bMonCnt; ++i)
			{
				t_ret = astMonInfo[i].unpack(ref srcBuf, cutVer);
				if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
					return t_ret;
				}
			}
			
			
			// Read meta data HurtCnt
			t_ret = srcBuf.readUInt8(ref bHurtCnt);
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			if ( 20<bHurtCnt )
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-7));
			for (int i=0; i<bHurtCnt; ++i)
			{
				t_ret = astHurtInfo[i].unpack(ref srcBuf, cutVer);
				if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
					return t_ret;
				}
			}
			
			return t_ret;
		}
		
		/// <summary>
		/// Same wrapping as unpack, but it calls the fixed-layout load instead.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer ,  int size , ref int usedSize , uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) {
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-19));
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf=new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType t_ret=load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return t_ret;
		}
		
		/// <summary>
		/// Unlike unpack, it reads every array slot whatever the count bytes say, so the input must
		/// hold all 50 monster and 20 hurt entries.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf , uint cutVer ) {
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType t_ret=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if ( 0==cutVer || CURRVERSION<cutVer)
				cutVer = CURRVERSION;
			
			if (BASEVERSION > cutVer) {
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-9));
			}
			// Load meta data DungeonId
			t_ret = srcBuf.readUInt32(ref dwDungeonId);
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Load meta data DungeonLevelId
			t_ret = srcBuf.readUInt32(ref dwLevelId);
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Load meta data DungeonOpenTime
			t_ret = srcBuf.readUInt32(ref dwOpenTime);
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Load meta data MonCnt
			t_ret = srcBuf.readUInt8(ref bMonCnt);
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Ignores bMonCnt: all 50 elements are loaded, and bMonCnt is not checked against 50
			// here.
			for (int i=0; i<50; ++i)
			{
				t_ret = astMonInfo[i].load(ref srcBuf, cutVer);
				if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
					return t_ret;
				}
			}
			
			
			// Load meta data HurtCnt
			t_ret = srcBuf.readUInt8(ref bHurtCnt);
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Likewise all 20 hurt elements are loaded regardless of bHurtCnt.
			for (int i=0; i<20; ++i)
			{
				t_ret = astHurtInfo[i].load(ref srcBuf, cutVer);
				if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
					return t_ret;
				}
			}
			
			return t_ret;
		}
		
		/// <summary>
		/// Builds a fresh visual buffer each call; buffer receives its text even when rendering
		/// stops on an error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer , int indent , char separator) {
			tsf4g_tdr_csharp.TdrVisualBuf destBuf=new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType t_ret=visualize(ref destBuf, indent, separator );
			buffer = destBuf.getVisualBuf();
			return t_ret;
		}
		
		/// <summary>
		/// Ids and time print in decimal, while the counts print as two hex digits, e.g. a count of
		/// 12 shows as 0x0c.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf , int indent , char separator) {
			tsf4g_tdr_csharp.TdrError.ErrorType t_ret=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Visualize meta data DungeonId
			t_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDungeonId]" , "{0:d}",this.dwDungeonId);
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Visualize meta data DungeonLevelId
			t_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLevelId]" , "{0:d}",this.dwLevelId);
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Visualize meta data DungeonOpenTime
			t_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwOpenTime]" , "{0:d}",this.dwOpenTime);
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Visualize meta data MonCnt
			t_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMonCnt]" , "0x{0:x2}",this.bMonCnt);
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			// Stops with an error before printing any entry if the count is over the array size.
			if ( 50<bMonCnt )
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-7));
			for (int i=0; i < bMonCnt; ++i)
			{
				// The constructor fills every slot, so this skip only applies if a slot was later
				// set to null.
				if (null == astMonInfo[i]) {
					continue;
				}
				t_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMonInfo]", i, true);
				if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
					return t_ret;
				}
				// A negative indent is passed through unchanged, while zero or more adds one level
				// for the nested entry.
				if (0 > indent) {
					t_ret = astMonInfo[i].visualize(ref destBuf, indent, separator);
					}
				else {
					t_ret = astMonInfo[i].visualize(ref destBuf, indent+1, separator);
					}
				if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
					return t_ret;
				}
			}
			
			
			// Visualize meta data HurtCnt
			t_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHurtCnt]" , "0x{0:x2}",this.bHurtCnt);
			if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				return t_ret;
			}
			
			
			if ( 20<bHurtCnt )
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-7));
			for (int i=0; i < bHurtCnt; ++i)
			{
				if (null == astHurtInfo[i]) {
					continue;
				}
				t_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astHurtInfo]", i, true);
				if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
					return t_ret;
				}
				if (0 > indent) {
					t_ret = astHurtInfo[i].visualize(ref destBuf, indent, separator);
					}
				else {
					t_ret = astHurtInfo[i].visualize(ref destBuf, indent+1, separator);
					}
				if (t_ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
					return t_ret;
				}
			}
			
			return t_ret;
		}
		
		/// <summary>
		/// Wraps the bytes in a read buffer and hands off to the overload below.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo ) {
			if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) {
				return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-19));
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf=new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType t_ret=getSizeInfo(srcBuf, ref sizeInfo);
			return t_ret;
		}
		
		/// <summary>
		/// Always returns the same error code and never changes sizeInfo.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf , ref uint sizeInfo) {
			return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-25));
		}
		
	}
}
