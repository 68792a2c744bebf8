/*
 * Packs a time of day and a calendar date into one 32-bit value and unpacks them again. The low 16
 * bits hold the hour or year, the next 8 bits the minute or month, and the top 8 bits the second
 * or day. The constructor or parse fills the fields, and toTime or toDate rebuilds the value.
 */
using System;
using tsf4g_tdr_csharp;

namespace tsf4g_tdr_csharp
{
  public class TdrTime
  {
    public Int16 nHour;
    public Byte bMin;
    public Byte bSec;

    public TdrTime()
    {
    }

    public TdrTime(UInt32 time)
    {
      // For example, 0x1E0F000C gives hour 12, minute 15 and second 30.
      nHour = (Int16)(time & 0xFFFF);
      bMin = (Byte)((time >> 16) & 0xFF);
      bSec = (Byte)((time >> 24) & 0xFF);
    }

    public TdrError.ErrorType parse(UInt32 time)
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      nHour = (Int16)(time & 0xFFFF);
      bMin = (Byte)((time >> 16) & 0xFF);
      bSec = (Byte)((time >> 24) & 0xFF);
      
      if (!isValid())
      {
        iRet = TdrError.ErrorType.TDR_ERR_INVALID_TDRTIME_VALUE;
      }

      return iRet;
    }

    public Boolean isValid()
    {
      return true;
    }

    public void toTime(out UInt32 time)
    {
      // Casting nHour to UInt16 first keeps a negative hour from sign-extending into the minute
      // and second bytes.
      time = (UInt32)((UInt16)nHour | (UInt32)bMin << 16 | (UInt32)bSec << 24);
    }

  }


  public class TdrDate
  {
    public Int16 nYear;
    public Byte bMon;
    public Byte bDay;

    public TdrDate()
    {
    }

    public TdrDate(UInt32 date)
    {
      nYear = (Int16)(date & 0xFFFF);
      bMon = (Byte)((date >> 16) & 0xFF);
      bDay = (Byte)((date >> 24) & 0xFF);
    }

    public TdrError.ErrorType parse(UInt32 date)
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      nYear = (Int16)(date & 0xFFFF);
      bMon = (Byte)((date >> 16) & 0xFF);
      bDay = (Byte)((date >> 24) & 0xFF);

      if (!isValid())
      {
        iRet = TdrError.ErrorType.TDR_ERR_INVALID_TDRTIME_VALUE;
      }

      return iRet;

    }

    public Boolean isValid()
    {
      return true;
      
    }

    public void toDate(out UInt32 date) 
    {
      // The UInt16 cast on nYear keeps a negative year out of the month and day bytes.
      date = (UInt32)((UInt16)nYear | (UInt32)bMon << 16 | (UInt32)bDay << 24);
    }
  }

}
