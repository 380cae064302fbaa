/*
 * Writes timestamped lines to one log file per run, shared through static state. InitLogFile
 * creates the Log folder under the application path, deletes the previous log file and starts a
 * new one. The new file's name holds the application name and the current time down to the
 * millisecond. WriteLog appends only while EnableLog is true and that file exists, and it empties
 * the file after every 2000 lines. ReleaseLogFile deletes the current file.
 */
using System;
using System.IO;
using System.Text;

namespace CommonUse
{
    public class LogFile
    {
        // 已經開啟的檔案
        private static string file_path_name = string.Empty;
        // 可以寫多少行
        private static int MAX_COUNT = 2000;
        /// <summary>
        /// Number of lines written since the file was created or last emptied; it is compared with
        /// MAX_COUNT.
        /// </summary>
        private static int Count = 0;

        public static bool EnableLog = false;

        /// <summary>
        /// Public lock object; WriteLog holds it for the whole write.
        /// </summary>
        public static Object mutex = new Object();



        public static void InitLogFile()
        {
            string path_name = SysFunction.GetAPPath() + "\\Log";
            if (!Directory.Exists(path_name))
            {
                //Create Log Directory
                DirectoryInfo di = Directory.CreateDirectory(path_name);

                File.GetAttributes(path_name);
            }

            // Release last log file .
            ReleaseLogFile();

            // New one .
            DateTime now = DateTime.Now;
            // The date and time parts are joined with underscores and are not zero-padded, so
            // minute 5 appears as _5_.
            string new_log = SysFunction.GetAPPath() + "\\Log\\" + SysFunction.GetAPName() + "_Log_" + now.Year + "_" + now.Month + "_" + now.Day + "_" + now.Hour + "_" + now.Minute + "_" + now.Second + "_" + now.Millisecond + ".txt";
            CreateFile(new_log);
            file_path_name = new_log;
            Count = 0;
        }

        public static void CreateFile(String file_name)
        {
            if (file_name == string.Empty) { return; }

            if(File.Exists(file_name)) { return; } // 存在直接返回

            // File don't exist, so create one .
            FileStream fs = File.Create(file_name);
            if (fs != null)
            {
                fs.Close();
            }
        }
        
        // Write to txt file & close file .
        public static void WriteLog(string cotent)
        {
            lock (mutex)
            {
                // EnablOff直接返回
                if (!EnableLog)
                {
                    return;
                }

                // 內容為空字串直接返回
                if (cotent == string.Empty) { return; }

                if (file_path_name == string.Empty) { return; }
                if (!File.Exists(file_path_name)) { return; }


                
                // Monitor locks are reentrant, so taking mutex a second time on the same thread
                // does not block.
                lock (mutex)
                {

                    // 先確認是否有 Overflow.
                    // -->清空檔案
                    if (Count >= MAX_COUNT)
                    {
                        // At 2000 lines the file is cut to zero length and counting starts again,
                        // so the older lines are lost rather than kept in another file.
                        FileStream fs = File.Open(file_path_name, FileMode.OpenOrCreate, FileAccess.Write);
                        fs.Seek(0, SeekOrigin.Begin);
                        fs.SetLength(0);
                        fs.Close();
                        Count = 0;
                    }


                    //先組字串
                    DateTime date = DateTime.Now;

                    StringBuilder sb = new StringBuilder();
                    // [2010/02/03 15:23:45.112]
                    sb.Append("[");
                    sb.Append(date.ToShortDateString());
                    sb.Append(" ");
                    sb.Append(date.ToLongTimeString());
                    // Milliseconds are not zero-padded, so 5 ms prints as .5. The date and time
                    // text follow the current culture.
                    sb.Append("." + date.Millisecond);
                    sb.Append("] ");

                    sb.Append(cotent);

                    // Each line reopens the file with ReadWrite sharing, seeks to the end, writes
                    // and closes it again, so the file is not held open between calls.
                    FileStream auto = new FileStream(file_path_name, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);//建議使用此種方式，以避免檔案存取被權阻
                    auto.Seek(0, SeekOrigin.End);                 
                    StreamWriter sw = new StreamWriter(auto, System.Text.Encoding.Default);

                    sw.WriteLine(sb.ToString());

                    // calling close() will 「force」 any remaining output to be written and flushes the memory. 
                    sw.Close();
                    auto.Close();

                    Count++;
                }
            }
        }

        public static void ReleaseLogFile()
        {
            if (file_path_name != string.Empty)
            {
                if (File.Exists(file_path_name))
                {
                    string dls_path_name = file_path_name;
                    file_path_name = string.Empty;
                    // The path is cleared and the file deleted only when the file exists. If the
                    // file is already gone, the path stays set.
                    File.Delete(dls_path_name);
                    Count = 0;
                }
            }
        }



    }
}
