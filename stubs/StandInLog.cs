// Shared by the stand-ins in stubs/: where they record what they were sent, and how they map the
// parts' Windows paths (backslashes) to this machine's paths.
using System;
using System.IO;
using System.Text;

namespace Stubs
{
    internal static class StandInLog
    {
        /// <summary>$POS_STUBS_DIR, else the temp folder's pos-stubs/ (e.g. /tmp/pos-stubs).</summary>
        public static string Dir
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("POS_STUBS_DIR");
                if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Path.GetTempPath(), "pos-stubs");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        private static readonly object gate = new object();

        /// <summary>Appends text to a log file in Dir (printer.log, drawer.log, ...).</summary>
        public static void Append(string file, string text)
        {
            lock (gate) File.AppendAllText(Path.Combine(Dir, file), text, new UTF8Encoding(false));
        }

        /// <summary>A path as the parts write it (C:\..\x or with doubled separators) as a local path.</summary>
        public static string LocalPath(string path)
        {
            if (path == null || Path.DirectorySeparatorChar != '/') return path;
            string p = path.Replace('\\', '/');
            while (p.Contains("//")) p = p.Replace("//", "/");
            return p;
        }
    }
}
