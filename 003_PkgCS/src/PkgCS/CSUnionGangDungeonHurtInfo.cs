/*
 * Holds one of three message bodies, picked by a selector the caller passes to every call: 0 for
 * stGangDungeonRank, 1 for stGlobalGangDungeonRank, 2 for stGlobalGangDungeonTop. The encoded
 * bytes hold only the chosen member's data and nothing records which case was written, so the
 * reader must pass the same selector the writer used. Each method acts only on the selected member
 * and leaves the other two untouched. pack and visualize need that member to exist already, while
 * construct, unpack and load create it on demand.
 */
namespace PkgCS {
    /// <summary>
    /// Implements no tsf4g_csharp_interface, and each of its methods takes the selector as an extra
    /// first argument that the single-record classes' methods lack.
    /// </summary>
    public class CSUnionGangDungeonHurtInfo
    {
        //版本定义
        public static readonly uint BASEVERSION = (uint)(1);
        /// <summary>
        /// Both bounds are 1, so every cutVer is clamped to 1 before it reaches the selected
        /// member.
        /// </summary>
        public static readonly uint CURRVERSION = (uint)(1);

        //成员定义
        public CSGangDungeonHurtRankPage stGangDungeonRank;
        public CSGlobalGangDungeonHurtRankPage stGlobalGangDungeonRank;
        public CSGlobalGangDungeonTopPage stGlobalGangDungeonTop;

        /// <summary>
        /// All three cases start null; a member appears only after construct, unpack or load with
        /// its selector, or when the caller assigns it.
        /// </summary>
        public CSUnionGangDungeonHurtInfo()
        {
                stGangDungeonRank = null;
                stGlobalGangDungeonRank = null;
                stGlobalGangDungeonTop = null;
        }

        //初始化函数
       public tsf4g_tdr_csharp.TdrError.ErrorType construct(long selector)
       {
           tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
           // Allocates the selected member only if it is missing, so an existing instance is kept
           // and re-constructed; selector 2 on a fresh object creates stGlobalGangDungeonTop and
           // calls its construct.
           if (0 == selector)
           {
               if (null == stGangDungeonRank)
               {
                   stGangDungeonRank = new CSGangDungeonHurtRankPage();
               }

               iRet = stGangDungeonRank.construct();
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
           }
           else if (1 == selector)
           {
               if (null == stGlobalGangDungeonRank)
               {
                   stGlobalGangDungeonRank = new CSGlobalGangDungeonHurtRankPage();
               }

               iRet = stGlobalGangDungeonRank.construct();
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
           }
           else if (2 == selector)
           {
               if (null == stGlobalGangDungeonTop)
               {
                   stGlobalGangDungeonTop = new CSGlobalGangDungeonTopPage();
               }

               iRet = stGlobalGangDungeonTop.construct();
               if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
           }

           // Any selector other than 0, 1 or 2 reaches here with TDR_NO_ERROR and nothing created.
           return iRet;
       }

        //编码函数：将类中的各数据成员按定义的格式序列化成二进制数据流
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Compares only the array length against size; a 6-byte array with size 8 returns
            // TDR_ERR_INVALID_PARAM.
            if (0 == buffer.GetLength(0) || (size) > (buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new  tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(selector, ref destBuf, cutVer);
            // buffer and usedSize change only when the selected member packed successfully.
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(long selector, ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            // A 0 or too-new cutVer becomes CURRVERSION before any case is chosen, so every branch
            // passes the same clamped value.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
            }

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == selector) 
            {
                // Packing needs the member filled in beforehand; a missing case is an error rather
                // than an empty write.
                if (null == stGangDungeonRank)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNION_HAVE_NO_CASE;
                }

                iRet = stGangDungeonRank.pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (1 == selector) 
            {
                if (null == stGlobalGangDungeonRank)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNION_HAVE_NO_CASE;
                }

                iRet = stGlobalGangDungeonRank.pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (2 == selector) 
            {
                if (null == stGlobalGangDungeonTop)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNION_HAVE_NO_CASE;
                }

                iRet = stGlobalGangDungeonTop.pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            // An unknown selector writes nothing for this union yet still returns TDR_NO_ERROR.
            return iRet;
        }


        //解码函数：将二进制数据流按定义的格式反序列化成类中的各个数据成员
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (0 == buffer.GetLength(0) || (size) > (buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(selector, ref srcBuf, cutVer);
            // usedSize is set whether or not the selected unpack succeeded.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(long selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
            }

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == selector) 
            {
                // An existing member is reused and its fields are overwritten in place; a new one
                // is made only when none exists.
                if (null == stGangDungeonRank)
                {
                    stGangDungeonRank = new CSGangDungeonHurtRankPage();
                }

                iRet = stGangDungeonRank.unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (1 == selector) 
            {
                if (null == stGlobalGangDungeonRank)
                {
                    stGlobalGangDungeonRank = new CSGlobalGangDungeonHurtRankPage();
                }

                iRet = stGlobalGangDungeonRank.unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (2 == selector) 
            {
                if (null == stGlobalGangDungeonTop)
                {
                    stGlobalGangDungeonTop = new CSGlobalGangDungeonTopPage();
                }

                iRet = stGlobalGangDungeonTop.unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            // Unknown selectors read nothing and report success.
            return iRet;
        }

        //从文件中加载本类数值
        public tsf4g_tdr_csharp.TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (0 == buffer.GetLength(0) || (size) > (buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(selector, ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(long selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian handling is switched off before the version check, so it stays off even when
            // the version is rejected.
            srcBuf.disableEndian();

            if (0 == cutVer || CURRVERSION < cutVer)
            {
              cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
              return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
            }

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == selector) 
            {
                if (null == stGangDungeonRank)
                {
                    stGangDungeonRank = new CSGangDungeonHurtRankPage();
                }

                // Calls the member's load rather than its unpack, so the whole case is read
                // through the load path of the nested type.
                iRet = stGangDungeonRank.load(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (1 == selector) 
            {
                if (null == stGlobalGangDungeonRank)
                {
                    stGlobalGangDungeonRank = new CSGlobalGangDungeonHurtRankPage();
                }

                iRet = stGlobalGangDungeonRank.load(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (2 == selector) 
            {
                if (null == stGlobalGangDungeonTop)
                {
                    stGlobalGangDungeonTop = new CSGlobalGangDungeonTopPage();
                }

                iRet = stGlobalGangDungeonTop.load(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            return iRet;
        }

        
        /// <summary>
        /// Private, so outside code must use the TdrVisualBuf overload and fetch the text itself;
        /// here the string is copied out even after an error.
        /// </summary>
        private tsf4g_tdr_csharp.TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(selector, ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(long selector, ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
          tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

          if (0 == selector) 
          {
            // As in pack, a missing member is reported as TDR_ERR_UNION_HAVE_NO_CASE instead of
            // being created.
            if (null == stGangDungeonRank)
            {
              return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNION_HAVE_NO_CASE;
            }

             // The label is printed at the caller's indent and the member's fields one level
             // deeper.
             iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGangDungeonRank]", true);
             if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
             {
               return iRet;
             }

              // A negative indent passes through unchanged; indent 0 prints the label at 0 and
              // stGangDungeonRank's fields at 1.
              if (0 > indent) {
                iRet = stGangDungeonRank.visualize(ref destBuf, indent, separator );
              } else {
                iRet = stGangDungeonRank.visualize(ref destBuf, indent + 1, separator );
              }
              if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
              {
                return iRet;
              }
          }
            else if (1 == selector) 
            {
            if (null == stGlobalGangDungeonRank)
            {
              return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNION_HAVE_NO_CASE;
            }

             iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGlobalGangDungeonRank]", true);
             if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
             {
               return iRet;
             }

              if (0 > indent) {
                iRet = stGlobalGangDungeonRank.visualize(ref destBuf, indent, separator );
              } else {
                iRet = stGlobalGangDungeonRank.visualize(ref destBuf, indent + 1, separator );
              }
              if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
              {
                return iRet;
              }
          }
            else if (2 == selector) 
            {
            if (null == stGlobalGangDungeonTop)
            {
              return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNION_HAVE_NO_CASE;
            }

             iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGlobalGangDungeonTop]", true);
             if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
             {
               return iRet;
             }

              if (0 > indent) {
                iRet = stGlobalGangDungeonTop.visualize(ref destBuf, indent, separator );
              } else {
                iRet = stGlobalGangDungeonTop.visualize(ref destBuf, indent + 1, separator );
              }
              if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
              {
                return iRet;
              }
          }
          
          // Returns TDR_NO_ERROR with nothing printed for a selector outside 0 to 2.
          return iRet;
        }
    }
} // end of namespace
