using System;

namespace DorviFen;

/// <summary>
/// A plugin of the server: ServerHost starts the loaded plugins in load order and disposes them all
/// when the server stops.
/// </summary>
public interface IServerPlugin : IDisposable
{
    void Start();
}
