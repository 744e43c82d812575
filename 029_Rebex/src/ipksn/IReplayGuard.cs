using System;
namespace ipksn {
/// <summary>
/// Rejects repeated data within a time window measured from the last Restart.
/// </summary>
interface IReplayGuard : IDisposable {
    /// <summary>
    /// A false result means the data was already seen within the window.
    /// </summary>
    bool Check(fouyj<byte> data);
    /// <summary>
    /// Starts or restarts clock.
    /// </summary>
    bool Restart();
}
}
