/*
 * Registers a BepInEx plugin for GTFO.exe that applies this assembly's Harmony patches on load.
 */
using BepInEx;
using BepInEx.IL2CPP;
using HarmonyLib;

namespace Interference
{
    [BepInPlugin("GTFO.InterferencePlugin", "Plugin for Interference", "1.0.0.0")]
    [BepInProcess("GTFO.exe")]
    public class EntryPoint : BasePlugin
    {
        public override void Load()
        {
            Log.LogError("LOADED");
            var harmony = new Harmony("Yo");
            // PatchAll finds every HarmonyPatch-attributed class in this assembly, such as
            // Inject_Reactor.
            harmony.PatchAll();
            Logger._Logger = Log;
        }
    }
}
