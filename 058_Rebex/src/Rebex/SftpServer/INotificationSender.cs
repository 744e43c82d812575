/*
 * Sends one text message as a notification, asynchronously.
 */
using System.Threading.Tasks;

namespace Rebex.SftpServer
{
	public interface INotificationSender
	{
		Task SendAsync(string message);
	}
}
