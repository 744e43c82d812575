/*
 * Plain field holders for request header values: single-string wrappers, a ConnectingSidInfo whose
 * untyped Item can hold any of them, and JLT-based headers carrying version, time-zone,
 * impersonation, role and value-list data.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class PrincipalNameValue
	{
		public string Value;
	}

	internal class SidValue
	{
		public string Value;
	}

	internal class PrimarySmtpAddressValue
	{
		public string Value;
	}

	internal class SmtpAddressValue
	{
		public string Value;
	}

	internal class ConnectingSidInfo
	{
		/// <summary>
		/// Item is typed object, so the compiler does not limit it to the wrapper classes above.
		/// </summary>
		public object Item;
	}

	internal class ServerVersionHeader : JLT
	{
		/// <summary>
		/// An int cannot be null, so without the paired ...Specified bool an explicit 0 looks the
		/// same as a value never set.
		/// </summary>
		public int MajorVersion;

		public bool MajorVersionSpecified;

		public int MinorVersion;

		public bool MinorVersionSpecified;

		public int MajorBuildNumber;

		public bool MajorBuildNumberSpecified;

		public int MinorBuildNumber;

		public bool MinorBuildNumberSpecified;

		public string Version;
	}

	internal class TimeZoneContextHeader : JLT
	{
		public QFT TimeZoneDefinition;

		public XmlAttribute[] AnyAttributes;
	}

	internal class ImpersonationHeader : JLT
	{
		public ConnectingSidInfo ConnectingSid;

		public XmlAttribute[] AnyAttributes;
	}

	internal class RequestServerVersionHeader : JLT
	{
		public ExchangeVersionType Version;

		public XmlAttribute[] AnyAttributes;

		public RequestServerVersionHeader()
		{
			// Without this line the enum would start at its zero value; a new header names
			// Exchange2013_SP1 until Version is reassigned.
			Version = ExchangeVersionType.Exchange2013_SP1;
		}
	}

	internal class ManagementRoleHeader : JLT
	{
		public string[] UserRoles;

		public string[] ApplicationRoles;
	}

	internal class ValueListHeader : JLT
	{
		public string[] Values;
	}
}
