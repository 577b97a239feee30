/*
 * Appends timestamped, level-tagged lines to a log file under the roaming application data folder
 * and rolls the file into a daily zip once it reaches 1024 KB. A static lock serializes calls, so
 * concurrent callers write whole lines in turn. Each call creates missing folders, opens the file
 * in append mode, writes, flushes and closes it, then checks the size. A full file is renamed to a
 * time-based name, added to the zip through ZipFileCompressor.AddFileToZip and deleted, so the
 * next call starts a new log. Exceptions reach the caller.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace RALROLIXPresenter.Utils
{
    public static class RALROLIXLogger
    {
        public enum RALROLIXLogLevel
        {
            Info = 0,
            Debug = 1,
            Warning = 2,
            Error = 3,
        }
        
        /// <summary>
        /// Shared by all callers.
        /// </summary>
        private static object syncRoot = new System.Object();
        public static void WriteLog(RALROLIXLogLevel level, string message)
        {
            lock (syncRoot)
            {
                
            
                StreamWriter logWriter = null;
                try
                {
                    string roamingPrefix;
                    roamingPrefix = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

                    // The log is written to ZALRALIO\Logs in the user's roaming application data.
                    string logFolder = roamingPrefix + "\\ZALRALIO\\";
                    if (!Directory.Exists(logFolder))
                        Directory.CreateDirectory(logFolder);

                    logFolder = logFolder + "Logs\\";
                    if (!Directory.Exists(logFolder))
                        Directory.CreateDirectory(logFolder);

                
                    string filename = logFolder + "\\RALROLIXNetUi.log";

                    // true opens the file in append mode and creates it if absent.
                    logWriter = new StreamWriter(filename, true);

                    // Returns null for a value outside the enum, such as (RALROLIXLogLevel)7, and
                    // that line is then written without a level tag.
                    string lvl = Enum.GetName(typeof(RALROLIXLogLevel), level);
                
                    if(lvl != null)
                        logWriter.WriteLine(DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond.ToString() + ":" + lvl.ToUpper() + ": " + message);
                    else
                        logWriter.WriteLine(DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond.ToString() + ": " + message);

                    logWriter.Flush();
                    // Close the stream   
                    logWriter.Close();
                    FileInfo logfileInfo = new FileInfo(filename);
                    // Whole kilobytes, rounded down: 1,048,575 bytes gives 1023 and no rollover,
                    // 1,048,576 gives 1024.
                    long filesize = logfileInfo.Length/1024;
                    if (filesize >= 1024)
                    {
                        DateTime dt = DateTime.Now;
                        // One archive per day, so all rollovers of a day go into the same zip.
                        string zipFile = logFolder + "\\AppLog_" + dt.Day + "_" + dt.Month + "_" + dt.Year + ".zip";
                        // The time down to milliseconds gives each rolled file its own entry name
                        // inside that day's zip.
                        string fileToAdd = logFolder + "\\" + dt.Hour + "_" + dt.Minute + "_" + dt.Second + "_" + dt.Millisecond + "_.log";
                        File.Move(filename, fileToAdd);
                        ZipFileCompressor.AddFileToZip(zipFile, fileToAdd);
                        File.Delete(fileToAdd);
                        File.Delete(filename);
                    }

                }
                catch (Exception)
                {
                    // A bare throw rethrows with the original stack trace.
                    throw;
                }
                finally
                {
                    // Closes the file also when writing the line failed.
                    if (logWriter != null)
                        logWriter.Dispose();
                }
            }

     
        }
    }
}
