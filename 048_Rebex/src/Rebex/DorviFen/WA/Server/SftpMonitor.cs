/*
 * Builds an SftpMonitor from a service provider, and supplies an F# function object that tests
 * whether a LogType has a given integer value.
 */
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Shared;
using Rebex.SftpServer.WebConfig;
using System;

namespace Rebex.DorviFen.WA.Server {
	internal static class MonitorRegistration {
		[Serializable]
		[global::Microsoft.FSharp.Core.CompilationMapping((global::Microsoft.FSharp.Core.SourceConstructFlags)6)]
		internal static class Factories {
			/// <summary>
			/// GetService yields null for an unregistered service, and such nulls are passed to
			/// SftpMonitorModule.Create as they are.
			/// </summary>
			internal static SftpMonitor CreateMonitor(global::System.IServiceProvider p0) {
				ServerControl c = global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetService<ServerControl>(p0);
				WebConfiguration e = global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetService<WebConfiguration>(p0);
				return SftpMonitorModule.Create(c, e);
			}
		}
	}
	internal static class LogFilters {
		[Serializable]
		internal sealed class LogTypeEquals : FSharpFunc<LogType, bool> {
			public int logType;
			[System.Diagnostics.DebuggerNonUserCode]
			internal LogTypeEquals(int p0) {
				logType = p0;
			}
			/// <summary>
			/// Compares the enum's underlying integer, so a LogType with value 3 matches only when
			/// logType is 3.
			/// </summary>
			public override bool Invoke(LogType t) {
				return ((int)t == logType);
			}
		}
	}
}
