/*
 * Creates or updates a Windows service, and runs start or stop actions on a named service through
 * the base-class helper sqqdz, which disposes its controller after the awaited action. When
 * lqzik.hxftf(cqbrv.inwcp) is true, each method returns early without touching any service, and
 * the three action methods report a successful result.
 */
using System.Threading.Tasks;
using System.ComponentModel;

using Rebex.SftpServer.Service;

using DasMulli.Win32.ServiceUtils;

namespace przdo;
public class eesyf : hejtg
{
	private eesyf()
	{
	}

	public static void qerkf(ServiceDefinition svc)
	{
		if (lqzik.hxftf(cqbrv.inwcp)) return;
		
		try
		{
			new Win32ServiceManager().CreateOrUpdateService(svc, false);
		}
		catch (Win32Exception e)
		{
			// Native error 5 is the Win32 access-denied code, so it gets the admin hint; other
			// codes log the system message instead.
			if (e.NativeErrorCode == 5)
				jsbob.jebgr<Win32Exception>(e, "You must be an admin to access Windows Services.");
			else
				jsbob.jebgr<Win32Exception>(e, "Could not create Windows Service. Message: {Message}", e.Message);
			// Rethrows the original exception after logging, so callers still see the failure.
			throw;
		}
	}

	public static Task<ServiceActionResult> fszvl(string svc)
	{
		if (lqzik.hxftf(cqbrv.inwcp)) return Task.FromResult(ServiceActionResult.Ok(ServiceStatus.Started));

		return sqqdz(svc, controller => controller.kpbht());
	}

	public static Task<ServiceActionResult> hqqpm(string svc)
	{
		if (lqzik.hxftf(cqbrv.inwcp)) return Task.FromResult(ServiceActionResult.Ok(ServiceStatus.Started));

		return sqqdz(svc, controller => controller.sjjis());
	}

	public static Task<ServiceActionResult> yituj(string svc)
	{
		if (lqzik.hxftf(cqbrv.inwcp)) return Task.FromResult(ServiceActionResult.Ok(ServiceStatus.Stopped));

		return sqqdz(svc, controller => controller.jerqp());
	}
}
