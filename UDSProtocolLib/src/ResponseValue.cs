/*
 * Holds a received response as an array of longs plus an integer error code.
 */
namespace UDSProtocolLib
{
 
   
    public class ResponseValue
    {
         public long[] ReceivedData { get; set; }
        public int ErrorCode { get; set; }


    }
}
