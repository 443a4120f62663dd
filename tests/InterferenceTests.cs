/*
 * Checks, with both plugins loaded, whether a reactor's lights stay on after a state change. Each
 * check builds a reactor on the secondary layer, names that layer's objective and fires the
 * change. The tests expect the lights to go off only for the exact tag combined with Active_Idle.
 */
using System.Runtime.CompilerServices;
using GameData;
using LevelGeneration;
using Xunit;

// The game's state in the stand-in is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class InterferenceTests
    {
        // Each plugin is loaded once per run, as the loader does.
        [ModuleInitializer]
        internal static void LoadPlugins()
        {
            new Interference.EntryPoint().Load();
            new VoiceIntesifier.VoiceIntesityMod().Load();
        }

        static bool LightsOnAfter(string name, eReactorStatus status)
        {
            var reactor = new LG_WardenObjective_Reactor();
            // SecondaryLayer casts to 1, so ActiveWardenObjective for this reactor reads the entry
            // set at index 1 below.
            reactor.SpawnNode.LayerType = LG_LayerType.SecondaryLayer;
            WardenObjectiveManager.ActiveObjectives[1] = new WardenObjectiveDataBlock { name = name };
            reactor.OnStateChange(new pReactorState(), new pReactorState { status = status }, false);
            return reactor.m_lightCollection.IsOn;
        }

        [Fact]
        public void TaggedObjectiveTurnsLightsOff()
        {
            Assert.False(LightsOnAfter("A [LightOffOnFinish]", eReactorStatus.Active_Idle));
        }

        [Fact]
        public void LightsStayOnWithoutTagOrActiveIdle()
        {
            Assert.True(LightsOnAfter("A", eReactorStatus.Active_Idle));
            // The tag match is case-sensitive: the lowercase tag keeps the lights on.
            Assert.True(LightsOnAfter("A [lightoffonfinish]", eReactorStatus.Active_Idle));
            Assert.True(LightsOnAfter("A [LightOffOnFinish]", eReactorStatus.Startup));
        }
    }
}
