using Microsoft.AspNetCore.Http;

namespace Rebex.SftpServer.AdminWeb.Services
{
    /// <summary>
    /// Provides version info depending on IsDemo setting.
    /// </summary>
    public class VersionInfo
    {
        /// <summary>
        /// The flag is set once at construction and cannot change later.
        /// </summary>
        public VersionInfo(bool isDemo)
        {
            IsDemo = isDemo;
        }

        /// <summary> True if the web app is running in demo mode - read-only configuration with synthetic activity. </summary>
        public bool IsDemo { get; }
    }
}
