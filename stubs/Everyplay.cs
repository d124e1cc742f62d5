// Stand-in for the Everyplay SDK: nothing to record with here.
public static class Everyplay
{
    public static void Initialize() { }
    /// <summary>
    /// Always false here, while Everyplay reports whether the device can record.
    /// </summary>
    public static bool IsSupported() { return false; }
    public static bool IsRecordingSupported() { return false; }
}
