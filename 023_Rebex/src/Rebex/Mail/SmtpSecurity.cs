/*
 * Holds SMTP security settings as mutable flags plus a minimum and maximum SecurityLevel, with
 * defaults set in the constructor.
 */
namespace Rebex.Mail
{
	internal class SmtpSecurity
	{
		private bool useImplicitSecurity;

		private bool allowExplicitSecurity;

		private bool allowAuthentication;

		private bool requireSecurity;

		private SecurityLevel minimumLevel;

		private SecurityLevel maximumLevel;

		private bool isNegotiated;

		public bool UseImplicitSecurity
		{
			get
			{
				return this.useImplicitSecurity;
			}
			set
			{
				this.useImplicitSecurity = value;
			}
		}

		public bool AllowExplicitSecurity
		{
			get
			{
				return this.allowExplicitSecurity;
			}
			set
			{
				this.allowExplicitSecurity = value;
			}
		}

		public bool AllowAuthentication
		{
			get
			{
				return this.allowAuthentication;
			}
			set
			{
				this.allowAuthentication = value;
			}
		}

		public bool RequireSecurity
		{
			get
			{
				return this.requireSecurity;
			}
			set
			{
				this.requireSecurity = value;
			}
		}

		public SecurityLevel MinimumLevel
		{
			get
			{
				return this.minimumLevel;
			}
			set
			{
				this.minimumLevel = value;
			}
		}

		public SecurityLevel MaximumLevel
		{
			get
			{
				return this.maximumLevel;
			}
			set
			{
				this.maximumLevel = value;
			}
		}

		/// <summary>
		/// Internal, unlike the public settings above, so only code in the same assembly can read
		/// or set the negotiated flag.
		/// </summary>
		internal bool IsNegotiated
		{
			get
			{
				return this.isNegotiated;
			}
			set
			{
				this.isNegotiated = value;
			}
		}

		/// <summary>
		/// Defaults allow explicit security and authentication across the whole Lowest to Highest
		/// range, while implicit security, required security and the negotiated flag stay false.
		/// </summary>
		internal SmtpSecurity()
		{
			this.AllowExplicitSecurity = true;
			this.AllowAuthentication = true;
			this.MinimumLevel = SecurityLevel.Lowest;
			this.MaximumLevel = SecurityLevel.Highest;
		}
	}
}
