// Stand-in for DasMulli.Win32.ServiceUtils (runs a program as a Windows service), which no registry serves:
// only the members that the code calls. The service control manager is Windows-only, so Run refuses here.
using System;

namespace DasMulli.Win32.ServiceUtils
{
    /// <summary>Called by a service that stops by itself.</summary>
    public delegate void ServiceStoppedCallback();

    /// <summary>A program that the service host starts and stops.</summary>
    public interface IWin32Service
    {
        string ServiceName { get; }

        void Start(string[] startupArguments, ServiceStoppedCallback serviceStoppedCallback);

        void Stop();
    }

    /// <summary>Runs an <see cref="IWin32Service"/> under the Windows service control manager.</summary>
    public sealed class Win32ServiceHost
    {
        private readonly IWin32Service service;

        public Win32ServiceHost(IWin32Service service)
        {
            this.service = service ?? throw new ArgumentNullException(nameof(service));
        }

        /// <summary>
        /// Hands the service to the service control manager and returns its exit code once it stops.
        /// There is no service control manager here, so it throws and never starts the service.
        /// </summary>
        public int Run()
        {
            throw new PlatformNotSupportedException(
                "Running as a Windows service needs the Windows service control manager (service " + service.ServiceName + ").");
        }
    }
}
