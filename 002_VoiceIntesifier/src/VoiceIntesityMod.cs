/*
 * A BepInEx IL2CPP plugin that uses Harmony postfixes on DramaManager to change how per-player
 * drama states are shared and read. When a state change is requested with sync on a non-spectator
 * client, that state is written into the synced slot matching the local player's character. After
 * CheckSyncedPlayerStates runs, its combat, encounter and sneaking flags are recomputed from the
 * master's slot alone.
 */
using BepInEx;
using BepInEx.IL2CPP;
using HarmonyLib;
using Player;
using SNetwork;
using System;
using UnityEngine;

namespace VoiceIntesifier
{
    [BepInPlugin(GUID, MODNAME, VERSION)]
    public class VoiceIntesityMod : BasePlugin
    {
        public const string MODNAME = "VoiceIntensity";
        public const string AUTHOR = "evlania";

        public const string GUID = "com.VoiceIntensity";
        public const string VERSION = "1.0.0";
        public static VoiceIntesityMod Current;
        public bool AllowOtherPlayers;
        public bool SkipHostCheck;
        public override void Load()
        {
            // PatchAll applies every HarmonyPatch class in this assembly, so both nested patch
            // classes take effect here.
            new Harmony(MODNAME).PatchAll();
            VoiceIntesityMod.Current = this;
            AllowOtherPlayers = false;
            SkipHostCheck = false;
        }

        [HarmonyPatch(typeof(DramaManager), "ChangeState")]
        public class Patch_DramaManagerChangeState
        {
            public static void Postfix(DRAMA_State state, bool doSync = true)
            {
              
                if (!SNet.IsSpectator && doSync)
                {
                    SyncLocalDramaState(state);
                }
            }
        }
        /// <summary>
        /// Requests a sync only for slots whose state differs from the new one, sending the current
        /// Tension along. With IncludeAllPlayers false, only the slot whose index equals the local
        /// character ID is updated; for example, local CharacterID 2 updates slot 2 alone.
        /// </summary>
        public static void SyncLocalDramaState(DRAMA_State state, bool IncludeAllPlayers = false)
        {
            for (int i = 0; i < DramaManager.SyncedPlayerStates.Count; i++)
            {
                if (DramaManager.SyncedPlayerStates[i] != state)
                {
                    if  (IncludeAllPlayers  || IsCharacterIDLocal(i))
                    {
                        DramaManager.WantToSyncState(i, state, DramaManager.Tension);
                    }
                }
            }
        }
        public static bool IsCharacterIDLocal(int CharacterID)
        {
            PlayerAgent playerAgent;
            // Yields false while no local player agent exists, so no slot is synced then.
            return PlayerManager.TryGetLocalPlayerAgent(out playerAgent) && playerAgent.CharacterID == CharacterID;
        }

        [HarmonyPatch(typeof(DramaManager), "CheckSyncedPlayerStates")]
        public class CheckSyncedPlayerStates
        {
            public static void Postfix(out bool hasCombat, out bool hasEncounter, out bool hasSneaking)
            {
                // Cleared first, so all three flags stay false unless the master's slot matches a
                // state.
                hasCombat = false;
                hasEncounter = false;
                hasSneaking = false;
                // Only the master's slot sets the flags. For example, with a master index of 0 and
                // slot 1 in Combat, hasCombat stays false.
                int CharacterIndex = SNet.Master.CharacterIndex;
                for (int i = 0; i < DramaManager.SyncedPlayerStates.Length; i++)
                {
                    if (CharacterIndex == i)
                    {
                        if (DramaManager.SyncedPlayerStates[i] == DRAMA_State.Encounter)
                        {
                            hasEncounter = true;
                        }
                        if (DramaManager.SyncedPlayerStates[i] == DRAMA_State.Combat)
                        {
                            hasCombat = true;
                        }
                        if (DramaManager.SyncedPlayerStates[i] == DRAMA_State.Sneaking)
                        {
                            hasSneaking = true;
                        }
                    }
                }
            }

        }
    }
}
