using System.Threading.Tasks;

namespace ollck;

/// <summary>
/// Sends one esppi message asynchronously; the returned Task completes when sending ends.
/// </summary>
internal interface IMessageSender
{
	Task SendAsync(esppi message);
}
