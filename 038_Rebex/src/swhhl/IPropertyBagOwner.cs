/*
 * Exposes an IReadOnlyPropertyBag through one read-only Properties getter.
 */
namespace swhhl {
	using Rebex.Security.Authentication;
	using Rebex.Security.Certificates;
	using Rebex.Security.Cryptography;
	using Rebex.Security.Cryptography.Pkcs;

	internal interface IPropertyBagOwner {
		#region Properties

		IReadOnlyPropertyBag Properties {
			get;
		}

		#endregion Properties
	}
}
