/*
 * Contract for a child process: Start launches a file with arguments under a user identity and
 * passes an int to exitHandler on exit; Write feeds bytes to it, and Kill and WaitForExitAsync end
 * or await it.
 */
using System;
using System.Threading.Tasks;

namespace Rebex.SftpServer
{
    public interface IShellProcess : IDisposable
    {
        void Start(string fileName, string arguments, Action<int> exitHandler, UserIdentity identity);

        void Kill();

        Task WaitForExitAsync();

        void Write(byte[] buffer, int offset, int count);
    }
}
