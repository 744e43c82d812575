/*
 * Defines account kinds that derive from an abstract base whose constructor is protected, so only
 * the subclasses can be created. They are the local system account, a user name that holds just a
 * parse error, and an account that wraps a service definition.
 */
using System.Diagnostics;

namespace Rebex.SftpServer.Service
{
	public abstract class ServiceAccount
	{
		public const string NtAuthoritySystem = "SYSTEM";

		protected ServiceAccount()
		{
		}
	}

	public sealed class LocalSystem : ServiceAccount
	{
		public LocalSystem()
		{
		}
	}

	public sealed class UserName : ServiceAccount
	{
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private readonly UserNameError m_parseError;

		public UserName(UserNameError error)
		{
			m_parseError = error;
		}

		public UserNameError ParseError
		{
			get
			{
				return m_parseError;
			}
		}
	}

	public sealed class ServiceDefinitionAccount : ServiceAccount
	{
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private readonly DasMulli.Win32.ServiceUtils.ServiceDefinition m_serviceDefinition;

		public ServiceDefinitionAccount(DasMulli.Win32.ServiceUtils.ServiceDefinition sd)
		{
			// A null definition throws here, so the SD property never returns null.
			m_serviceDefinition = sd ?? throw new System.ArgumentNullException(nameof(sd));
		}

		public DasMulli.Win32.ServiceUtils.ServiceDefinition SD
		{
			get
			{
				return m_serviceDefinition;
			}
		}
	}
}
