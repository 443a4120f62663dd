/*
 * Tests the drama-state sync on shared static state. xUnit builds a fresh instance per test, so
 * the constructor resets that state before each one: four Exploration slots, no spectator, the
 * host in slot 1 and no local player.
 */
using Player;
using SNetwork;
using VoiceIntesifier;
using Xunit;
using static DRAMA_State;

namespace Tests
{
    public class VoiceIntensityTests
    {
        public VoiceIntensityTests()
        {
            DramaManager.SyncedPlayerStates = new SyncedStates { Exploration, Exploration, Exploration, Exploration };
            SNet.IsSpectator = false;
            SNet.Master = new SNet_Player { CharacterIndex = 1 };
            PlayerManager.LocalPlayerAgent = null;
        }

        [Fact]
        public void ChangeStateSyncsTheLocalSlot()
        {
            // CharacterID 2 picks slot 2, so only the third entry turns to Combat.
            PlayerManager.LocalPlayerAgent = new PlayerAgent { CharacterID = 2 };
            DramaManager.ChangeState(Combat);
            Assert.Equal(new[] { Exploration, Exploration, Combat, Exploration }, DramaManager.SyncedPlayerStates);
        }

        [Fact]
        public void NoSyncForMissingPlayerNoSyncOrSpectator()
        {
            // The local player is still null from the constructor, so this first call has no slot
            // to sync.
            DramaManager.ChangeState(Combat);
            PlayerManager.LocalPlayerAgent = new PlayerAgent();
            DramaManager.ChangeState(Combat, false);
            SNet.IsSpectator = true;
            DramaManager.ChangeState(Combat);
            Assert.All(DramaManager.SyncedPlayerStates, s => Assert.Equal(Exploration, s));
        }

        [Fact]
        public void IncludeAllPlayersSetsEverySlot()
        {
            VoiceIntesityMod.SyncLocalDramaState(Encounter, true);
            Assert.All(DramaManager.SyncedPlayerStates, s => Assert.Equal(Encounter, s));
        }

        [Fact]
        public void OnlyTheHostSlotDecides()
        {
            DramaManager.SyncedPlayerStates[1] = Sneaking;
            DramaManager.SyncedPlayerStates[3] = Combat;
            // The stub's own check would also find Combat in slot 3, so expecting only sneaking
            // means the result follows slot 1 alone, the host's CharacterIndex.
            DramaManager.CheckSyncedPlayerStates(out bool combat, out bool encounter, out bool sneaking);
            Assert.Equal((false, false, true), (combat, encounter, sneaking));
        }
    }
}
