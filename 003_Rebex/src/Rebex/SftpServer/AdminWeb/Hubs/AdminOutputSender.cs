/*
 * Takes output text and drops it, completing at once without writing.
 */
using System.Threading.Tasks;

namespace Rebex.SftpServer.AdminWeb.Hubs {
	public class AdminOutputSender : IOutputWriter {
		public AdminOutputSender() {
		}

		public Task WriteAsync(string value) {
			return Task.CompletedTask;
		}
	}
}
