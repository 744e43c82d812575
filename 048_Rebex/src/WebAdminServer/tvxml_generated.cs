/*
 * Builds the web-startup result from services resolved out of a dependency-injection container,
 * and supplies a predicate that matches a log type against a stored integer code.
 */
namespace WebAdminServer
{
    internal static class ServiceFactories {
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal static class WebInitFactory {
            internal static PortInUse CreateWebInit(System.IServiceProvider services) {
                // GetService yields null when a type is not registered, and neither value is
                // checked before being passed on.
                ConfigDataProvider configProvider = Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetService<ConfigDataProvider>(services);
                Rebex.SftpServer.WebConfig.WebConfiguration webConfig = Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetService<Rebex.SftpServer.WebConfig.WebConfiguration>(services);
                return CoreInit.webInit(configProvider, webConfig);
            }
        }
    }
    internal static class LogFilters {
        [System.Serializable]
        internal sealed class LogTypeEquals : Microsoft.FSharp.Core.FSharpFunc<Rebex.DorviFen.Shared.LogType, bool> {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal LogTypeEquals(int logType) {
                this.logType = logType;
            }
            public override bool Invoke(Rebex.DorviFen.Shared.LogType t) {
                // Compares the enum's underlying integer, so a stored 3 matches whichever LogType
                // member has value 3.
                return (int)t == logType;
            }
            /// <summary>
            /// Public and mutable, so changing it alters later Invoke results.
            /// </summary>
            public int logType;
        }
    }
}
