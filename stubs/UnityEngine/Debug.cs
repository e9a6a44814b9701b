// Stand-in for UnityEngine.Debug: log lines go to Host.Log (and the console when Host.Echo is on).
using System;

namespace UnityEngine
{
    public class Debug
    {
        public static void Log(object message) { Write(message); }
        public static void Log(object message, Object context) { Write(message); }
        /// <summary>
        /// Warnings and errors land in the same log as Log, with no severity marker.
        /// </summary>
        public static void LogWarning(object message) { Write(message); }
        public static void LogWarning(object message, Object context) { Write(message); }
        public static void LogError(object message) { Write(message); }
        public static void LogError(object message, Object context) { Write(message); }
        public static void LogException(Exception exception) { Engine.LogException(exception); }

        static void Write(object message)
        {
            string line = message == null ? "Null" : message.ToString();
            Host.Log.Add(line);
            if (Host.Echo) Console.WriteLine(line);
        }
    }
}
