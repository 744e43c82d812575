/*
 * Bundles the values needed for a GSS logon: a mechanism OID picked from a short algorithm name,
 * plus the service principal name, host name, user name and password. All of them are read back by
 * index through gbxic.
 */
using System;

namespace hutfu {
	/// <summary>
	/// Provides associated GSS value.
	/// </summary>
	public class gmerg {
		/// <summary>
		/// OID of the GSS algorithm.
		/// </summary>
		private string mechanismOid;

		/// <summary>
		/// Mechanism specific service principal name.
		/// </summary>
		private string servicePrincipalName;
		
		/// <summary>
		/// Known computer identifier as a fully qualified DNS hostname.
		/// </summary>
		private string hostName;

		/// <summary>
		/// NT login username associated with this token if not using an already established logon.
		/// </summary>
		private string userName;

		/// <summary>
		/// NT login password associated with the user name if not using an already established logon.
		/// </summary>
		private string password;

		/// <summary>
		/// Private, so instances come only from jtgva with a mechanism already chosen.
		/// </summary>
		gmerg() {
		}

		/// <summary>
		/// Creates a new instance of the <see cref="gmerg"/> class.
		/// </summary>
		public static gmerg jtgva(string algorithm, string serviceSpn, string hostName, string userName, string password) {
			// Only the algorithm must be non-null. The other four values are stored as given, null
			// included.
			if (algorithm == null)
				throw new ArgumentNullException("algorithm");

			var tok = new gmerg
			{
				servicePrincipalName = serviceSpn,
				hostName = hostName,
				userName = userName,
				password = password
			};

            // Matching ignores case under the invariant culture, so KRB5 and krb5 pick the same
            // OID. Any other name throws ArgumentException.
            switch (algorithm.ToLower(System.Globalization.CultureInfo.InvariantCulture)) {
				case "krb5":
					tok.mechanismOid = OID.KerberosIETF;
					break;
				case "gss":
					tok.mechanismOid = OID.KerberosMicrosoft;
					break;
				case "sspi":
					tok.mechanismOid = OID.KerberosNTLM;
					break;
				default:
					throw new ArgumentException("The GSS algorithm is unknown.", "algorithm");
			}
			
			return tok;
		}

		/// <summary>
		/// Gets the token value at the specified index.
		/// </summary>
		public object gbxic(int index) {
			// Indexes 0 to 4 follow the field order. Anything else, negative values included,
			// yields null rather than an exception.
			switch (index) {
				case 0:
					return this.mechanismOid;
				case 1:
					return this.servicePrincipalName;
				case 2:
					return this.hostName;
				case 3:
					return this.userName;
				case 4:
					return this.password;
				default:
					return null;
			}
		}
	}
}
