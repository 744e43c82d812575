// Stand-in for DasMulli.Win32.ServiceUtils (installs Windows services), which no registry serves:
// only the members that the code calls. The service control manager is Windows-only, so installing
// or deleting a service refuses here.
using System;

namespace DasMulli.Win32.ServiceUtils
{
    /// <summary>The account a service runs under.</summary>
    public struct Win32ServiceCredentials : IEquatable<Win32ServiceCredentials>
    {
        public Win32ServiceCredentials(string userName, string password)
        {
            UserName = userName;
            Password = password;
        }

        public string UserName { get; }

        public string Password { get; }

        public static Win32ServiceCredentials LocalSystem => new Win32ServiceCredentials(null, null);

        public static Win32ServiceCredentials LocalService => new Win32ServiceCredentials(@"NT AUTHORITY\LocalService", null);

        public static Win32ServiceCredentials NetworkService => new Win32ServiceCredentials(@"NT AUTHORITY\NetworkService", null);

        public bool Equals(Win32ServiceCredentials other) =>
            string.Equals(UserName, other.UserName) && string.Equals(Password, other.Password);

        public override bool Equals(object obj) => obj is Win32ServiceCredentials other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(UserName, Password);

        public static bool operator ==(Win32ServiceCredentials left, Win32ServiceCredentials right) => left.Equals(right);

        public static bool operator !=(Win32ServiceCredentials left, Win32ServiceCredentials right) => !left.Equals(right);
    }

    /// <summary>How the service control manager starts a service (the values of its start types).</summary>
    public enum ServiceStartType : uint
    {
        AutoStart = 2,
        DemandStart = 3,
    }

    /// <summary>What a service is installed as: name, command line, account and start mode.</summary>
    public class ServiceDefinition
    {
        public ServiceDefinition(string serviceName, string binaryPath)
        {
            ServiceName = serviceName ?? throw new ArgumentNullException(nameof(serviceName));
            BinaryPath = binaryPath ?? throw new ArgumentNullException(nameof(binaryPath));
        }

        public string ServiceName { get; }

        public string BinaryPath { get; }

        public string DisplayName { get; set; }

        public string Description { get; set; }

        public Win32ServiceCredentials Credentials { get; set; } = Win32ServiceCredentials.LocalSystem;

        public bool AutoStart { get; set; } = true;
    }

    /// <summary>Creates, updates and deletes services in the Windows service control manager.</summary>
    public class Win32ServiceManager
    {
        public Win32ServiceManager(string machineName = null, string databaseName = null)
        {
        }

        /// <summary>There is no service control manager here, so it throws and installs nothing.</summary>
        public void CreateOrUpdateService(ServiceDefinition serviceDefinition, bool startImmediately = false) =>
            throw NotSupported(serviceDefinition?.ServiceName);

        /// <summary>There is no service control manager here, so it throws and deletes nothing.</summary>
        public void DeleteService(string serviceName) => throw NotSupported(serviceName);

        private static PlatformNotSupportedException NotSupported(string serviceName) =>
            new PlatformNotSupportedException(
                "Installing or removing a Windows service needs the Windows service control manager (service " + serviceName + ").");
    }
}
