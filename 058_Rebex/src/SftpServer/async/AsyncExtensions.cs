/*
 * Adds a Task extension that returns the same task it is called on, so calls can be chained.
 */
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace SftpServer.async;

public static class AsyncExtensions
{
    public static Task CheckForFatalError (this Task theTask, int line, string path, object sender,
        [CallerMemberName] string memberName = null)
    {
        return theTask;
    }
}
