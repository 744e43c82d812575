using System;

namespace Rebex.Mail
{
	/// <summary>
	/// An address of an Outlook message (a recipient, the sender, the represented sender), read from and
	/// written to the properties of the entry that holds it.
	/// </summary>
	public abstract class MsgAddress
	{
		/// <summary>The e-mail address (the SMTP address where the entry has one).</summary>
		public string Address
		{
			get { return AddressCore; }
		}

		public string DisplayName
		{
			get { return DisplayNameCore; }
		}

		/// <summary>The address as the address type writes it (an Exchange DN for EX).</summary>
		public string RoutingAddress
		{
			get { return RoutingAddressCore; }
		}

		public MsgAddressType AddressType
		{
			get { return AddressTypeCore; }
		}

		internal abstract string AddressCore { get; }

		internal abstract string DisplayNameCore { get; }

		internal abstract string RoutingAddressCore { get; }

		internal abstract MsgAddressType AddressTypeCore { get; }

		internal abstract void SetAddressCore(MsgAddressType type, string email, string smtp, string displayName);

		internal static MsgAddressType ParseAddressType(string type)
		{
			if (string.Equals(type, "SMTP", StringComparison.OrdinalIgnoreCase))
				return MsgAddressType.Smtp;
			if (string.Equals(type, "EX", StringComparison.OrdinalIgnoreCase))
				return MsgAddressType.Exchange;
			return MsgAddressType.Unknown;
		}

		/// <summary>
		/// The address type's name for the entry ("SMTP", "EX", or null for none); an SMTP address is both the
		/// e-mail and the SMTP address, so a missing one of the two is taken from the other.
		/// </summary>
		internal static string NormalizeAddress(MsgAddressType type, ref string email, ref string smtp, ref string displayName)
		{
			switch (type)
			{
				case MsgAddressType.Smtp:
					if (smtp == null)
						smtp = email;
					if (email == null)
						email = smtp;
					if (displayName == null)
						displayName = smtp;
					return "SMTP";
				case MsgAddressType.Exchange:
					if (displayName == null)
						displayName = smtp ?? email;
					return "EX";
				default:
					if (displayName == null)
						displayName = smtp ?? email;
					return null;
			}
		}
	}
}
