/*
 * Holds a request made of a nested OpenAuth record, a platform id and a client version, and
 * converts it to and from a byte buffer with the TDR library. Each byte[] entry point checks the
 * buffer, wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the overload of the same name.
 * That overload clamps cutVer, then writes or reads stOpenAuth, then iPlatID, then dwClientVersion
 * only when cutVer is at least 89. Fields are read back purely by position, so the order in pack,
 * unpack and load must stay the same.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSGetSvrAreaListReq : tsf4g_csharp_interface
    {
    	/// <summary>
    	/// cutVer is clamped to CURRVERSION when it is 0 or above it. A field with a VERSION_
    	/// constant is encoded only when the clamped cutVer reaches that constant.
    	/// </summary>
    	public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)89;
        public static readonly uint VERSION_dwClientVersion = (uint)89;
        public OpenAuth stOpenAuth;
        public int iPlatID;
        public uint dwClientVersion;
    	public CSGetSvrAreaListReq ()
    	{
            // stOpenAuth is created here because pack, unpack, load and visualize call methods on
            // it without a null check.
            stOpenAuth = new OpenAuth();
    	}
        /// <summary>
        /// Changes no field and returns TDR_NO_ERROR, so the fields keep whatever values they
        /// already hold.
        /// </summary>
        public TdrError.ErrorType construct() 
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			
            return iRet;
        }
        /// <summary>
        /// Fails before writing if buffer is null, empty or shorter than size. buffer and usedSize
        /// are updated only on success, so after an error the caller's usedSize is left unchanged.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
				// Reassigning buffer from destBuf keeps the caller's reference in step with the
				// array destBuf wrote into.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
            // Worked example: cutVer 0 or 120 becomes 89, so every field is written, while cutVer
            // 88 stays 88.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
                                
        {
            iRet = stOpenAuth.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
            iRet = destBuf.writeInt32(iPlatID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            // With cutVer 88 this branch is skipped, and the record is the OpenAuth bytes plus the
            // four bytes of iPlatID.
            if (VERSION_dwClientVersion <= cutVer)
            {

            iRet = destBuf.writeUInt32(dwClientVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            }
        
            return iRet;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize even on failure, which shows how far the read got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
                                
        {
            iRet = stOpenAuth.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
            iRet = srcBuf.readInt32(ref iPlatID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            if (VERSION_dwClientVersion <= cutVer)
            {

            iRet = srcBuf.readUInt32(ref dwClientVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            }
            else
            {
                // An encoding too old to carry dwClientVersion clears it to 0, so no value from an
                // earlier decode survives.
                dwClientVersion = 0;
            }
        
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the same field sequence as unpack, but it first calls disableEndian on the buffer
        /// and uses stOpenAuth.load in place of unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
                                
            {
                iRet = stOpenAuth.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = srcBuf.readInt32(ref iPlatID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            if (VERSION_dwClientVersion <= cutVer)
            {
                iRet = srcBuf.readUInt32(ref dwClientVersion);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                dwClientVersion = 0;
            }
        
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stOpenAuth]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            // A negative indent is passed to the nested record unchanged. Otherwise the nested
            // fields are printed one level deeper.
            if (0 > indent)
            {
                iRet = stOpenAuth.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stOpenAuth.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlatID]", "{0:d}", iPlatID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwClientVersion]", "{0:d}", dwClientVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) 
		{
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }
        
        /// <summary>
        /// Always reports that no size info is defined for this type. The byte[] overload only
        /// checks the buffer before calling this.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) 
		{
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

	}
}
