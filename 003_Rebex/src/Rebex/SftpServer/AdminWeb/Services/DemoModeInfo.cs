/*
 * Holds a read-only demo flag that is set once in the constructor.
 */
namespace Rebex.SftpServer.AdminWeb.Services
{
    public class DemoModeInfo
    {
        public bool IsDemo { get; }

        public DemoModeInfo(bool isDemo)
        {
            IsDemo = isDemo;
        }
    }
}
