using System;

namespace zalbenor;

/// <summary>
/// Keeps the last queried state of the server services and refreshes it when it is older than a minute.
/// </summary>
public class ServicesStateCache
{
    /// <summary>
    /// A state older than one minute is re-queried on the next read of Current.
    /// </summary>
    private static readonly TimeSpan MaxAge = TimeSpan.FromMinutes(1);

    private ServicesState? state;

    public ServicesState Current
    {
        get
        {
            // Uses local wall-clock time, so a clock change can cause an early or late refresh.
            if (state == null || state.Timestamp < DateTime.Now - MaxAge) return Refresh();
            return state;
        }
    }

    public ServicesState Refresh()
    {
        // Refresh always queries the services and replaces the cached state, even if it is still
        // fresh.
        return state = ServicesState.Query();
    }
}

/// <summary>
/// State of the server services at a given time.
/// </summary>
public class ServicesState
{
    public ServicesState(ServiceInfo sftpService, ServiceInfo waService)
    {
        SftpService = sftpService ?? throw new ArgumentNullException(nameof(sftpService));
        WaService = waService ?? throw new ArgumentNullException(nameof(waService));
        // Taken when the object is built, right after both services are queried.
        Timestamp = DateTime.Now;
    }

    public DateTime Timestamp { get; }

    public ServiceInfo SftpService { get; }

    public ServiceInfo WaService { get; }

    public static ServicesState Query()
    {
        // Both services are queried on every call; Query itself caches nothing.
        return new ServicesState(ServiceInfoProvider.Get("RebexDorviFen"), ServiceInfoProvider.Get("RebexDorviFenWA"));
    }
}
