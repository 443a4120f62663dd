/*
 * Harmony postfix on the reactor's OnStateChange: when the new status is Active_Idle and the
 * active objective of the reactor's layer has a name containing [LightOffOnFinish], the reactor's
 * light collection gets SetMode(false).
 */
using GameData;
using HarmonyLib;
using LevelGeneration;

namespace Interference
{
    [HarmonyPatch(typeof(LG_WardenObjective_Reactor), nameof(LG_WardenObjective_Reactor.OnStateChange),
        new[] {typeof(pReactorState), typeof(pReactorState), typeof(bool) })]
    static class Inject_Reactor
    {
        // Harmony fills newState by matching the original parameter name, and fills __instance
        // with the patched reactor.
        static void Postfix(pReactorState newState, LG_WardenObjective_Reactor __instance)
        {
            if (newState.status == eReactorStatus.Active_Idle &&
                WardenObjectiveManager.ActiveWardenObjective(__instance.SpawnNode.LayerType).name.Contains("[LightOffOnFinish]")) {
                __instance.m_lightCollection.SetMode(false);                
            }
        }
    }
}
