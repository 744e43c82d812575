// Written from its callers (ServiceController.StartAsync and StopAsync): the member they call.
using System.ComponentModel;

namespace Rebex.SftpServer.Service
{
	public partial class ServiceController
	{
		/// <summary>
		/// Runs one command on the wrapped Windows service controller. A failure of the system call is
		/// handed back in <paramref name="exception"/> instead of being thrown.
		/// </summary>
		private bool TryExecuteService(System.Action<System.ServiceProcess.ServiceController> action, out Win32Exception exception)
		{
			try
			{
				action(m_serviceController);
				exception = null;
				return true;
			}
			catch (Win32Exception ex)
			{
				exception = ex;
				return false;
			}
			// Start and Stop wrap the system call's error in an InvalidOperationException.
			catch (System.InvalidOperationException ex) when (ex.InnerException is Win32Exception inner)
			{
				exception = inner;
				return false;
			}
		}
	}
}
