using System;
using System.Collections.Generic;

namespace AntiMalwareToolkit.Logging
{
    /// <summary>
    /// The program's debug log: keeps every line written since the start. Safe to call from any
    /// thread; MessageAdded is raised on the thread that wrote the line.
    /// </summary>
    public static class Logger
    {
        private static readonly List<string> lines = new();

        public static event MessageAddedEventHandler MessageAdded;

        /// <summary>
        /// A copy of the lines logged so far, oldest first.
        /// </summary>
        public static string[] Lines
        {
            get
            {
                lock (lines)
                {
                    return lines.ToArray();
                }
            }
        }

        public static void WriteLine(string text)
        {
            var line = $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] {text}";

            lock (lines)
            {
                lines.Add(line);
            }

            MessageAdded?.Invoke(null, new MessageEventArgs(line));
        }
    }
}
