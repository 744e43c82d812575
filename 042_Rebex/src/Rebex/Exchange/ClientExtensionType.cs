/*
 * One client extension entry: its Manifest bytes, user list, status strings, and a set of flags
 * and enums. Each value-typed member pairs with a Specified flag because it cannot be null;
 * strings and arrays use null for absence.
 */
namespace Rebex.Exchange
{
	internal class ClientExtensionType
	{
		public string[] SpecificUsers;

		public byte[] Manifest;

		public bool IsAvailable;

		public bool IsAvailableSpecified;

		public bool IsMandatory;

        public bool IsMandatorySpecified;

		public bool IsEnabledByDefault;

		public bool IsEnabledByDefaultSpecified;

		public ClientExtensionProvidedToType ProvidedTo;

		public bool ProvidedToSpecified;

        public ClientExtensionTypeType Type;

		public bool TypeSpecified;

		public ClientExtensionScopeType Scope;

		public bool ScopeSpecified;

		public string MarketplaceAssetId;

		public string MarketplaceContentMarket;

		public string AppStatus;

		public string Etoken;
	}
}
