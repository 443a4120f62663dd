/*
 * Static holder for the plugin's log source, null until EntryPoint.Load assigns it.
 */
using BepInEx.Logging;

namespace Interference
{
    public static class Logger
    {
        public static ManualLogSource _Logger;
    }
}
