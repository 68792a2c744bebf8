/*
 * Listens to Unity's log from Awake until OnDestroy. For exception entries only, it appends the
 * message and stack trace to a text file named by date, reports them through WgPlatform.Instance,
 * and sends a crash line to RealTimeLog.
 */
using UnityEngine;

using System;
using System.IO;


public class ExceptionHandler : MonoBehaviour
{
    private StreamWriter _exceptionWriter = null;

    void Awake()
    {
        Application.RegisterLogCallback(ExceptionLogCallback);
    }

    void OnDestroy()
    {
        Application.RegisterLogCallback(null);
    }

    private void InitExceptionFile()
    {
        // The writer is opened once and then reused, so the file name keeps the date of the first
        // exception even after the day changes.
        if (_exceptionWriter != null)
        {
            return;
        }
        DateTime now = DateTime.Now;
        string path = string.Format("{0}/exception_{1}_{2}_{3}.txt", Utility.LocalStoragePath, now.Year, now.Month, now.Day);
        try
        {
            FileStream fs = null;
            // A missing file is created and an existing one is opened for appending, so earlier
            // entries from the same day are kept.
            if (!File.Exists(path))
            {
                fs = new FileStream(path, FileMode.OpenOrCreate);
                _exceptionWriter = new StreamWriter(fs);
            }
            else
            {
                fs = new FileStream(path, FileMode.Append);
                _exceptionWriter = new StreamWriter (fs);
            }
        }
        catch (Exception)
        {}
    }

    private void WriteExceptionFile(string condition, string stackTrace)
    {
        InitExceptionFile();
        DateTime now = DateTime.Now;
        _exceptionWriter.WriteLine(
            string.Format("\n>> [{0}:{1}:{2}] ========================================",
            now.Hour, now.Minute, now.Second));

        _exceptionWriter.WriteLine("condition :");
        _exceptionWriter.WriteLine(condition);
        _exceptionWriter.WriteLine("stackTrace :");
        _exceptionWriter.WriteLine(stackTrace);
        _exceptionWriter.WriteLine(">> ==================================================");

        // Flushing after each entry writes it to the file at once instead of waiting for the
        // writer to close.
        _exceptionWriter.Flush();
    }


    private void ExceptionLogCallback(string condition, string stackTrace, LogType type)
    {
        if (type == LogType.Exception)
        {
            WriteExceptionFile(condition, stackTrace);
            WgPlatform.Instance.ReportException(condition, stackTrace);
            RealTimeLog.LogError(string.Format("Crash!!! : {0}:\n {1}", condition, stackTrace));
        }
    }
}
