// Stand-in for the Everyplay replay-recording service: it cannot record unless a test's own call says so.
public static class Everyplay
{
	/// <summary>Host side: set only by a test that wants a device that can record.</summary>
	public static bool recordingSupported;

	public static bool IsRecordingSupported() { return recordingSupported; }
}
