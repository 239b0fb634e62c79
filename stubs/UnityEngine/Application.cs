// A plain stand-in for the Unity engine, not the engine: the platform and paths from the running program's folder.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor,
        IPhonePlayer,
        Android,
        LinuxPlayer,
    }

    public static class Application
    {
        /// <summary>
        /// Settable, so a scene or a test can run as another platform; it starts as the Linux player.
        /// </summary>
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

        public static string dataPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Data"); }
        }

        public static string streamingAssetsPath
        {
            get { return dataPath + "/StreamingAssets"; }
        }

        public static string persistentDataPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Persistent"); }
        }
    }
}
