// Stand-in for the TDR runtime (tsf4g_tdr_csharp): the header in front of the records of a table file.
namespace tsf4g_tdr_csharp
{
    public class TResHead
    {
        public int iCount;
    }

    public class TResHeadAll
    {
        public TResHead mHead = new TResHead();

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf)
        {
            return srcBuf.readInt32(ref mHead.iCount);
        }

        public TdrError.ErrorType save(ref TdrWriteBuf destBuf)
        {
            return destBuf.writeInt32(mHead.iCount);
        }
    }
}
