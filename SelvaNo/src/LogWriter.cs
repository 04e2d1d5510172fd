using System;
using System.IO;

namespace SelvaNo
{
    public class LogWriter
    {
        // The installer runs inside the installing tool's process and a service starts in the
        // system's folder, so the log goes beside this assembly.
        public void LogWrite(string logMessage)
        {
            string folder = Path.GetDirectoryName(typeof(LogWriter).Assembly.Location);
            File.AppendAllText(Path.Combine(folder, "Log.txt"), DateTime.Now + " " + logMessage + Environment.NewLine);
        }
    }
}
