// Stand-in for the Everyplay replay-recording service: keeps what it is told; it cannot record unless a test's own call says so.
using System.Collections.Generic;

public static class Everyplay
{
	/// <summary>Host side: set only by a test that wants a device that can record.</summary>
	public static bool recordingSupported;

	/// <summary>Host side: whether a recording is running.</summary>
	public static bool recording;

	/// <summary>Host side: the metadata set on the recording.</summary>
	public static readonly Dictionary<string, object> metadata = new Dictionary<string, object>();

	public static bool IsRecordingSupported() { return recordingSupported; }

	public static void StartRecording() { recording = recordingSupported; }

	public static void StopRecording() { recording = false; }

	public static void SetMetadata(string key, object value) { metadata[key] = value; }

	internal static void Reset()
	{
		recordingSupported = recording = false;
		metadata.Clear();
	}
}
