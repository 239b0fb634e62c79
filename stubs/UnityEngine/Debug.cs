// A plain stand-in for the Unity engine, not the engine: each message goes to the console as one line.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message, Object context)
        {
            Console.Out.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void LogWarning(object message, Object context)
        {
            LogWarning(message);
        }

        public static void LogError(object message, Object context)
        {
            Console.Error.WriteLine(message);
        }
    }
}
