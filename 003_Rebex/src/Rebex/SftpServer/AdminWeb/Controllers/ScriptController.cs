/*
 * Returns the embedded gtm.js script to anonymous callers, but only when the app runs in demo
 * mode.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.IO;
using System.Linq;
using Rebex.SftpServer.Core;

namespace Rebex.SftpServer.AdminWeb.Controllers
{
	[Route("[controller]/[action]")]
	[AllowAnonymous]
	public class ScriptController : Controller
	{
		private readonly AppMode appMode;

		public ScriptController(AppMode appMode)
		{
			this.appMode = appMode ?? throw new ArgumentNullException(nameof(appMode));
		}

		public ActionResult LoadDemoModeScript()
		{
			if (this.appMode.IsDemo)
			{
				var stream = this.GetGtmScriptStream();
				return this.File(stream, "text/javascript");
			}
			// Outside demo mode an empty script is returned, so the script request still gets
			// valid JavaScript.
			return this.Content(string.Empty, "text/javascript");
		}

		public Stream GetGtmScriptStream()
		{
			var assembly = System.Reflection.Assembly.GetExecutingAssembly();
			// Single throws unless exactly one resource name ends with gtm.js.
			var name = assembly.GetManifestResourceNames().Single(resourceName => resourceName.EndsWith("gtm.js"));
			return assembly.GetManifestResourceStream(name);
		}
	}
}
