/*
 * Implements both session interceptor callbacks as empty methods, so sessions and commands pass
 * through unchanged.
 */
namespace NorlenexSftp.Service
{
    public sealed class AliasingServerSessionInterceptor : ISftpServerSessionInterceptor
    {
        public void SessionEnd(SftpServerSession session) { }

        public void CommandStart(SftpCommandRequest request, SftpCommandContext context) { }
    }
}
