/*
 * Log severity levels, a lock-guarded writer that appends time-stamped lines to one file, and a
 * command-line reader that turns arguments into dictionary keys.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DRM.MessagePro
{
    public enum InfoType
    {
        INFO,
        DEBUG,
        WARNING,
        ERROR
    }

    /// <summary>
    /// Writes the program's log file: one time-stamped line per entry. Debug lines are written
    /// only while IsDebug is set.
    /// </summary>
    public static class LogManager
    {
        /// <summary>
        /// One lock covers truncation and every append, so a clear and an append from different
        /// threads do not overlap.
        /// </summary>
        private static readonly object _lock = new object();
        private static string _logFile;

        public static bool IsDebug { get; set; }

        public static void SetLogFile(string fileName)
        {
            _logFile = fileName;
        }

        public static void ClearLog()
        {
            lock (_lock)
            {
                if (_logFile != null)
                {
                    File.WriteAllText(_logFile, string.Empty);
                }
            }
        }

        public static void WriteLine(string message)
        {
            WriteLine(message, InfoType.INFO);
        }

        public static void WriteLine(string message, InfoType type)
        {
            // Debug entries are dropped before the lock is taken; until SetLogFile is called,
            // entries of every type are dropped.
            if (type == InfoType.DEBUG && !IsDebug)
            {
                return;
            }
            lock (_lock)
            {
                if (_logFile == null)
                {
                    return;
                }
                try
                {
                    // Each line holds the local time to milliseconds, the type's enum name in
                    // brackets, then the message. An IOException on append is swallowed so a
                    // failed write does not reach the caller, though other exceptions still
                    // propagate.
                    File.AppendAllText(_logFile, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, type, message, Environment.NewLine));
                }
                catch (IOException)
                {
                }
            }
        }

        public static void WriteLineDebug(string message)
        {
            WriteLine(message, InfoType.DEBUG);
        }

        public static void WriteLineWarning(string message)
        {
            WriteLine(message, InfoType.WARNING);
        }

        public static void WriteLineError(string message)
        {
            WriteLine(message, InfoType.ERROR);
        }
    }

    /// <summary>
    /// Reads the command-line parameters: each argument is a key, with an empty value.
    /// </summary>
    public static class ArgvManager
    {
        public static Dictionary<string, string> GetParameters(string[] argv)
        {
            if (argv == null)
            {
                return null;
            }
            var ps = new Dictionary<string, string>();
            foreach (var arg in argv)
            {
                // A repeated argument is stored once, since the indexer overwrites it; a null argv
                // gives null rather than an empty dictionary.
                ps[arg] = string.Empty;
            }
            return ps;
        }
    }
}
