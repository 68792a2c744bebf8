/*
 * Serializes a rank notification made of two signed counts, an unsigned prosper value and up to 50
 * Prosper entries. Each byte-array overload of pack, unpack and load wraps the caller's array in a
 * TDR buffer and hands off to the buffer overload of the same name. That overload clamps the
 * cutoff version, handles the three scalar fields in a fixed order and then recurses into each
 * Prosper entry. pack and unpack move only the first iRankNum entries and reject counts outside
 * 0..50, while load always reads all 50 slots after calling disableEndian on the source buffer.
 */
using System;
namespace PkgCS
{
	public class CSCommonRankGetNtf : tsf4g_csharp_interface
	{
		/// <summary>
		/// All 50 slots are allocated here so that unpack and load can fill existing objects in
		/// place instead of creating them.
		/// </summary>
		public CSCommonRankGetNtf()
		{
			astRankNode=new Prosper[50];
			for(int i0=0;i0<50;++i0)
			{
				astRankNode[i0]=new Prosper();
			}
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		
		/// <summary>
		/// A null or empty array, or a size larger than the array, is rejected before anything is
		/// written. buffer and usedSize are updated only when packing succeeds; on any error both
		/// keep the caller's values.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer , int size , ref int usedSize , uint cutVer )
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRITEBUF_NOT_ENOUGH_FOR_NEW_ELEMENT;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf,cutVer);
			if(ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return ret;
		}
		
		/// <summary>
		/// Writes iRankNum, iMyRankNum and dwMyProsper, then iRankNum Prosper entries; unpack reads
		/// in this same order, so the two must change together. Each step returns the first
		/// non-success code.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf , uint cutVer )
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			int i = 0;

            // A cutoff of 0 or above CURRVERSION means the current version. With both versions at
            // 1, a cutVer of 0, 1 or 7 all become 1, and that value is passed on to every Prosper
            // entry.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            if( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BIND_META_VERSION_FAILURE;
            }
            

			
			ret = destBuf.writeInt32(this.iRankNum);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(this.iMyRankNum);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeUInt32(this.dwMyProsper);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
                        
            // The count is checked only after the three scalar fields are written, so on this
            // error those fields are already in destBuf. The limit of 50 matches the array built
            // in the constructor.
            if( 0 > iRankNum )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CONV_VALUE_BELOW_LOW_LIMIT;
            }
            
            if( 50 < iRankNum )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CONV_VALUE_EXCEED_HIGH_LIMIT;
            }			
			
		// Only the leading entries are written: for iRankNum 3, slots 0..2 go out and slots 3..49
		// are ignored.
		for(i=0;i<iRankNum;++i)
		{
			ret = astRankNode[i].pack(ref destBuf,cutVer);
			if(ret!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				
		}
			
			return ret;
		}

	
		/// <summary>
		/// usedSize is taken from the read buffer whatever unpack returns, so it is also set on
		/// failure.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer , int size , ref int usedSize , uint cutVer )
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRITEBUF_NOT_ENOUGH_FOR_NEW_ELEMENT;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		/// <summary>
		/// Reads straight into the fields, so a failure partway leaves earlier fields overwritten
		/// and later ones unchanged.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf , uint cutVer )
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			int i = 0;

            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            if( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BIND_META_VERSION_FAILURE;
            }
            

			
			ret = srcBuf.readInt32(ref this.iRankNum);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iMyRankNum);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readUInt32(ref this.dwMyProsper);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
                        
            // The count just read is range-checked before it bounds the loop; a received 51
            // returns here instead of indexing past the 50-slot array.
            if( 0 > iRankNum )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CONV_VALUE_BELOW_LOW_LIMIT;
            }
            
            if( 50 < iRankNum )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CONV_VALUE_EXCEED_HIGH_LIMIT;
            }			
			
		// Entries past iRankNum keep whatever they held before this call.
		for(i=0;i<iRankNum;++i)
		{
			ret = astRankNode[i].unpack(ref srcBuf,cutVer);
			if(ret!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				
		}
			
			return ret;
		}
		
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer , int size , ref int usedSize , uint cutVer )
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRITEBUF_NOT_ENOUGH_FOR_NEW_ELEMENT;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf,cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		/// <summary>
		/// Unlike unpack, this calls disableEndian first and reads a fixed layout: the three
		/// scalars, then all 50 Prosper entries whatever iRankNum says, with no check on the count.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf , uint cutVer )
		{
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			int i = 0;

            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            if( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BIND_META_VERSION_FAILURE;
            }


			ret = srcBuf.readInt32(ref this.iRankNum);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iMyRankNum);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readUInt32(ref this.dwMyProsper);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			for( i=0; i<50; ++i)
			{
				ret = astRankNode[i].load(ref srcBuf, cutVer);
				if(ret!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}				
			}
			return ret;
		}
		

		
		/// <summary>
		/// The text is copied out of the visual buffer even when the walk returns an error, so
		/// buffer can hold partial output.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer , int indent , char separator )
		{
			tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref visualBuf, indent , separator );
			
			buffer = visualBuf.getVisualBuf();
			
			return ret;
		}

		/// <summary>
		/// Scalars print as decimal, then each entry gets an index line followed by its own fields.
		/// A negative indent is passed to entries unchanged; otherwise they get indent plus one, so
		/// indent 0 prints entries at 1.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf , int indent , char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			int i = 0;
			
			
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRankNum]", "{0:d}", iRankNum );
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMyRankNum]", "{0:d}", iMyRankNum );
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMyProsper]", "{0:d}", dwMyProsper );
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
                        
            // The same 0..50 check as pack guards the loop; an out-of-range count returns after
            // the scalars are printed.
            if( 0 > iRankNum )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CONV_VALUE_BELOW_LOW_LIMIT;
            }
            
            if( 50 < iRankNum )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CONV_VALUE_EXCEED_HIGH_LIMIT;
            }			
			
		for(i=0; i<iRankNum; ++i)
		{
			if(null == astRankNode[i])
			{
				continue;
			}
			
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRankNode]", i, true);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if( indent < 0 )
			{
				ret = astRankNode[i].visualize(ref destBuf , indent , separator );
			}
			else
			{
				ret = astRankNode[i].visualize(ref destBuf, indent + 1, separator );
			}
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
			
			return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer , int size , ref uint sizeInfo )
		{
			if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRITEBUF_NOT_ENOUGH_FOR_NEW_ELEMENT;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf,ref sizeInfo);
			return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf , ref uint sizeInfo )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENT; 
		}
		
		/// <summary>
		/// Both versions are 1, so the version clamp in each method resolves every cutoff to 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Number of valid leading entries in astRankNode; pack, unpack and visualize accept only
		/// 0..50.
		/// </summary>
		public System.Int32 iRankNum;
		public System.Int32 iMyRankNum;
		public System.UInt32 dwMyProsper;
		public Prosper[] astRankNode;	

	}
}
