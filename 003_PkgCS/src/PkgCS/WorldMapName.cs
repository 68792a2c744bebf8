/*
 * Acts as a selector-driven union of a gang name and a role name. The caller passes selector 0 to
 * act on stGangName and selector 1 to act on stRoleName. Any other selector reads, writes and
 * prints nothing and returns success. The selector is never written to the buffer, so the reader
 * must be given the same selector the writer used. pack and visualize need the chosen member to
 * exist already, while construct, unpack and load create it when it is null. The member that is
 * not chosen is never touched.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class WorldMapName 
	{
		/// <summary>
		/// Used only when the selector is 0.
		/// </summary>
		public  MapGangName stGangName;
		/// <summary>
		/// Used only when the selector is 1.
		/// </summary>
		public  MapRoleName stRoleName;
		/// <summary>
		/// Both members start null. pack or visualize called before construct, unpack or load then
		/// returns TDR_ERR_ARG_IS_NULL.
		/// </summary>
		public WorldMapName()
		{
			this.stGangName = null;
			this.stRoleName = null;
		}

		/// <summary>
		/// Creates the selected member if it is missing and then calls its construct. Selector 2,
		/// for example, creates nothing and returns TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct( long selector )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 ==selector )
			{
				if (null == this.stGangName)
				{
					this.stGangName = new MapGangName();
				}
				iRet = this.stGangName.construct();
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;;
			}
			else if( 1 ==selector )
			{
				if (null == this.stRoleName)
				{
					this.stRoleName = new MapRoleName();
				}
				iRet = this.stRoleName.construct();
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;;
			}
			return iRet;
		}

		/// <summary>
		/// Wraps the array in a TdrWriteBuf limited to size. buffer and usedSize are updated only
		/// when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack( long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
		{
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );
				TdrError.ErrorType ret = this.pack( selector, ref destBuf, cutVer );
				if( ret == TdrError.ErrorType.TDR_NO_ERROR )
				{
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
				return ret;
			}
		}

		/// <summary>
		/// Clamps cutVer the same way as the read paths, then writes only the selected member. No
		/// tag is written, so the bytes alone do not show which member they hold.
		/// </summary>
		public TdrError.ErrorType pack( long selector, ref TdrWriteBuf destBuf, uint cutVer ) 
		{
			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 ==selector )
			{
				// Packing needs an existing member and does not create one, unlike unpack and
				// load.
				if( null == this.stGangName )
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				iRet = this.stGangName.pack(  ref destBuf, cutVer );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;;		}
			else if( 1 ==selector )
			{
				if( null == this.stRoleName )
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				iRet = this.stRoleName.pack(  ref destBuf, cutVer );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;;		}
			// Reached with nothing written when the selector is neither 0 nor 1. The caller then
			// still gets success and usedSize unchanged.
			return iRet;
		}

		/// <summary>
		/// usedSize is assigned whether or not the read succeeded.
		/// </summary>
		public TdrError.ErrorType unpack( long selector, ref byte[] buffer, int size, ref int usedSize,  uint cutVer ) 
		{
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
				TdrError.ErrorType ret = this.unpack( selector, ref srcBuf, cutVer );
				usedSize = srcBuf.getUsedSize();
				return ret;
			}
		}

		/// <summary>
		/// Reuses an existing member instance and reads over its fields. It allocates a member only
		/// when the selected slot is null.
		/// </summary>
		public TdrError.ErrorType unpack( long selector, ref TdrReadBuf srcBuf,  uint cutVer ) 
		{
			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 ==selector )
			{
				if (null == this.stGangName)
				{
					this.stGangName = new MapGangName();
				}
				iRet = this.stGangName.unpack( ref  srcBuf, cutVer );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;;
			}
			else if( 1 ==selector )
			{
				if (null == this.stRoleName)
				{
					this.stRoleName = new MapRoleName();
				}
				iRet = this.stRoleName.unpack( ref  srcBuf, cutVer );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;;
			}
			return iRet;
		}

		public TdrError.ErrorType load( long selector, ref byte[] buffer, int size, ref int usedSize,  uint cutVer ) 
		{
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
				TdrError.ErrorType ret = this.load( selector, ref srcBuf, cutVer );
				usedSize = srcBuf.getUsedSize();
				return ret;
			}
		}

		/// <summary>
		/// Behaves like unpack but calls disableEndian on srcBuf first. It also dispatches to the
		/// member's load rather than its unpack.
		/// </summary>
		public TdrError.ErrorType load( long selector, ref TdrReadBuf srcBuf,  uint cutVer ) 
		{
			srcBuf.disableEndian();
			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 ==selector )
			{
				if (null == this.stGangName)
				{
					this.stGangName = new MapGangName();
				}
				iRet = this.stGangName.load( ref  srcBuf, cutVer );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;;
			}
			else if( 1 ==selector )
			{
				if (null == this.stRoleName)
				{
					this.stRoleName = new MapRoleName();
				}
				iRet = this.stRoleName.load( ref  srcBuf, cutVer );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;;
			}
			return iRet;
		}

		/// <summary>
		/// Private, so string output is only available from inside the class. Outside callers must
		/// use the TdrVisualBuf overload.
		/// </summary>
		private TdrError.ErrorType visualize( long selector, ref string buffer, int indent, char separator ) 
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize( selector, ref destBuf, indent, separator );
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Prints a header for the selected member, then the member itself one level deeper. An
		/// indent of 2 nests it at 3, while a negative indent such as -1 is passed through
		/// unchanged.
		/// </summary>
		public TdrError.ErrorType visualize( long selector, ref TdrVisualBuf destBuf, int indent, char separator ) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 ==selector )
			{
				if( null == this.stGangName )
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				iRet = TdrBufUtil.printVariable( ref destBuf,  indent, separator, "[stGangName]",true );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				if ( 0 > indent )
				{
					iRet = this.stGangName.visualize( ref  destBuf,  indent, separator );
				}
				else
				{
					iRet = this.stGangName.visualize( ref  destBuf,  indent+1, separator );
				}
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;;		}
			else if( 1 ==selector )
			{
				if( null == this.stRoleName )
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				iRet = TdrBufUtil.printVariable( ref destBuf,  indent, separator, "[stRoleName]",true );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				if ( 0 > indent )
				{
					iRet = this.stRoleName.visualize( ref  destBuf,  indent, separator );
				}
				else
				{
					iRet = this.stRoleName.visualize( ref  destBuf,  indent+1, separator );
				}
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;;		}
			return iRet;
		}

		/// <summary>
		/// Both limits are 1, so any accepted cutVer resolves to 1.
		/// </summary>
		public static readonly uint  BASEVERSION =(uint)1;
		public static readonly uint  CURRVERSION =(uint)1;
	}
}
