// Stand-in for the Master Audio plug-in (not the plug-in), in place of the sound device: it prints
// the sound group that the game plays and keeps the list of what was played.
using System;
using System.Collections.Generic;

namespace DarkTonic.MasterAudio
{
    public static class MasterAudio
    {
        /// <summary>The sound groups played, in order.</summary>
        public static readonly List<string> Played = new List<string>();

        public static void PlaySound(string sType, float volumePercentage = 1f, float? pitch = null)
        {
            Played.Add(sType);
            Console.WriteLine("sound: " + sType);
        }
    }
}
