using System;
using GameData;
using LevelGeneration;
using Player;
using SNetwork;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The loader's part.
            new Interference.EntryPoint().Load();
            new VoiceIntesifier.VoiceIntesityMod().Load();

            // The game's part.
            string name = args.Length > 0 ? args[0] : "Reactor [LightOffOnFinish]";
            // Index 0 is MainLayer, the layer a new reactor's SpawnNode has by default.
            WardenObjectiveManager.ActiveObjectives[0] = new WardenObjectiveDataBlock { name = name };
            var reactor = new LG_WardenObjective_Reactor();
            reactor.OnStateChange(new pReactorState(), new pReactorState { status = eReactorStatus.Active_Idle }, false);
            Console.WriteLine("Reactor lights " + (reactor.m_lightCollection.IsOn ? "on" : "off"));

            PlayerManager.LocalPlayerAgent = new PlayerAgent();
            SNet.Master = new SNet_Player();
            DramaManager.ChangeState(args.Length > 1 ? Enum.Parse<DRAMA_State>(args[1]) : DRAMA_State.Combat);
            Console.WriteLine("Synced slots: " + string.Join(", ", DramaManager.SyncedPlayerStates));
            DramaManager.CheckSyncedPlayerStates(out bool combat, out bool encounter, out bool sneaking);
            Console.WriteLine($"Combat {combat}, encounter {encounter}, sneaking {sneaking}");
        }
    }
}
