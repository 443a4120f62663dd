// Stand-in for the game: only the members the plugins call, its state kept static.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GameData;
using LevelGeneration;

namespace UnityEngine
{
    /// <summary>
    /// Unity's MonoBehaviour is a component that Unity warns about when created with new; this
    /// empty class lets the subclasses here be built with new.
    /// </summary>
    public class MonoBehaviour
    {
    }
}

namespace GameData
{
    public class WardenObjectiveDataBlock
    {
        public string name;
    }
}

namespace LevelGeneration
{
    public enum LG_LayerType { MainLayer, SecondaryLayer, ThirdLayer }

    public enum eReactorStatus { Inactive_Idle, Startup, Active_Idle }

    public struct pReactorState
    {
        public eReactorStatus status;
    }

    public class LG_Node
    {
        public LG_LayerType LayerType;
    }

    public class LG_LightCollection
    {
        public bool IsOn = true;

        public void SetMode(bool on)
        {
            IsOn = on;
        }
    }

    public class LG_WardenObjective_Reactor : UnityEngine.MonoBehaviour
    {
        public LG_Node SpawnNode = new LG_Node();
        public LG_LightCollection m_lightCollection = new LG_LightCollection();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnStateChange(pReactorState oldState, pReactorState newState, bool isDropinState)
        {
        }
    }
}

public static class WardenObjectiveManager
{
    public static WardenObjectiveDataBlock[] ActiveObjectives = new WardenObjectiveDataBlock[3];

    public static WardenObjectiveDataBlock ActiveWardenObjective(LG_LayerType layer)
    {
        return ActiveObjectives[(int)layer];
    }
}

namespace Player
{
    public class PlayerAgent : UnityEngine.MonoBehaviour
    {
        public int CharacterID;
    }

    public static class PlayerManager
    {
        public static PlayerAgent LocalPlayerAgent;

        public static bool TryGetLocalPlayerAgent(out PlayerAgent agent)
        {
            agent = LocalPlayerAgent;
            return agent != null;
        }
    }
}

namespace SNetwork
{
    public class SNet_Player
    {
        public int CharacterIndex;
    }

    public static class SNet
    {
        public static bool IsSpectator;
        public static SNet_Player Master;
    }
}

public enum DRAMA_State { Exploration, Sneaking, Encounter, Combat }

// One entry per player slot, read as a list or as an array.
public class SyncedStates : List<DRAMA_State>
{
    public int Length => Count;
}

public static class DramaManager
{
    public static SyncedStates SyncedPlayerStates = new SyncedStates { 0, 0, 0, 0 };
    public static float Tension;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ChangeState(DRAMA_State state, bool doSync = true)
    {
    }

    public static void WantToSyncState(int slot, DRAMA_State state, float tension)
    {
        SyncedPlayerStates[slot] = state;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckSyncedPlayerStates(out bool hasCombat, out bool hasEncounter, out bool hasSneaking)
    {
        hasCombat = SyncedPlayerStates.Contains(DRAMA_State.Combat);
        hasEncounter = SyncedPlayerStates.Contains(DRAMA_State.Encounter);
        hasSneaking = SyncedPlayerStates.Contains(DRAMA_State.Sneaking);
    }
}
