namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    /// <summary>
    /// Time base for timestamps; value 1 is not defined here.
    /// </summary>
    internal enum DateTimeReference
    {
        Utc = 0,    //!< Universal Time (UTC)
        DeviceTime = 2, //!< Device time
    }
}
