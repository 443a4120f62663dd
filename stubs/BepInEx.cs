// Stand-in for the BepInEx plugin loader (IL2CPP flavour): only what the plugins use.
using System;
using System.Reflection;
using BepInEx.Logging;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public string GUID, Name, Version;

        public BepInPlugin(string guid, string name, string version)
        {
            GUID = guid;
            Name = name;
            Version = version;
        }
    }

    public class BepInProcess : Attribute
    {
        public string ProcessName;

        public BepInProcess(string processName)
        {
            ProcessName = processName;
        }
    }
}

namespace BepInEx.IL2CPP
{
    public abstract class BasePlugin
    {
        // As the loader does, the log is named after the plugin and ready before Load.
        public ManualLogSource Log;

        protected BasePlugin()
        {
            Log = new ManualLogSource(GetType().GetCustomAttribute<BepInPlugin>().Name);
        }

        public abstract void Load();
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        string sourceName;

        public ManualLogSource(string sourceName)
        {
            this.sourceName = sourceName;
        }

        public void LogError(object data)
        {
            Console.WriteLine($"[Error: {sourceName}] {data}");
        }
    }
}
