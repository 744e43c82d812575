using System.Threading.Tasks;

namespace Rebex.SftpServer.AdminWeb.Demo
{
    /// <summary>Message sender that discards every message.</summary>
    public class NoOpMessageSender : IMessageSender
    {
        /// <summary>
        /// Completes immediately without sending anything.
        /// </summary>
        public Task SendAsync(string message)
        {
            return Task.CompletedTask;
        }
    }
}
