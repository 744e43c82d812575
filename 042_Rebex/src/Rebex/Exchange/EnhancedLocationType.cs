/*
 * Location with a display name, an annotation and an optional postal address.
 */
namespace Rebex.Exchange
{
	internal class EnhancedLocationType
	{
		public string DisplayName;

		public string Annotation;

		public PersonaPostalAddressType PostalAddress;
	}
}
