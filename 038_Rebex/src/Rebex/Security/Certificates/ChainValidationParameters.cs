/*
 * Carries options and a server name into CertificateEngine.Validate; ValidateChain fills both from
 * its own arguments, while the public constructor starts with no options and no server name.
 */
using przdo;
using ValidationOptions = Rebex.Internal.ValidationOptions;

namespace Rebex.Security.Certificates
{
	public class ChainValidationParameters
	{
		private ValidationOptions options;

		private string serverName;

		public ValidationOptions Options
		{
			get
			{
				return this.options;
			}
			set
			{
				this.options = value;
			}
		}

		public string ServerName
		{
			get
			{
				return this.serverName;
			}
			set
			{
				this.serverName = value;
			}
		}

		internal ChainValidationParameters(ValidationOptions options, string serverName)
		{
			this.Options = options;
			this.ServerName = serverName;
		}

		public ChainValidationParameters() : this(ValidationOptions.None, null)
		{
		}
	}
}
