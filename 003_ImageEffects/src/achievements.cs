/*
 * Binds _ReportAchievement to a statically linked native function taking an ID and progress.
 */
using UnityEngine;

public static class achievements
{
    [System.Runtime.InteropServices.DllImport("__Internal")]
    public extern static void _ReportAchievement(string achievementID, float progress);
}
