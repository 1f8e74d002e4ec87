// Stand-in for Unity's Social API (UnityEngine.Social): keeps every achievement progress it is told and answers success.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Social
	{
		/// <summary>Host side: each report, in order, as achievement id and progress in percent.</summary>
		public static readonly List<KeyValuePair<string, double>> reported = new List<KeyValuePair<string, double>>();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			reported.Add(new KeyValuePair<string, double>(achievementID, progress));
			if (callback != null) callback(true);
		}

		internal static void Reset() { reported.Clear(); }
	}
}
