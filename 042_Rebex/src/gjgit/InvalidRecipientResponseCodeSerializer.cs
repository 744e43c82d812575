/*
 * Converts the five handled ssrqk members into fixed XML text. Write emits that text at the
 * XmlWriter's current position, and ToXmlString returns it as a string. The two switches repeat
 * the same mapping and must be edited together.
 */
using gjgit;

namespace gjgit
{
	internal class InvalidRecipientResponseCodeSerializer
	{
		public static void Write(System.Xml.XmlWriter writer, ssrqk value)
		{
			switch (value)
			{
				case ssrqk.ezcrd:
				{
					writer.WriteValue("OtherError");
					return;
				}

				case ssrqk.pmelb:
				{
					writer.WriteValue("RecipientOrganizationNotFederated");
					return;
				}

				case ssrqk.mwqpb:
				{
					writer.WriteValue("CannotObtainTokenFromSTS");
					return;
				}

				case ssrqk.kygfz:
				{
					writer.WriteValue("SystemPolicyBlocksSharingWithThisRecipient");
					return;
				}

				case ssrqk.flpie:
				{
					writer.WriteValue("RecipientOrganizationFederatedWithUnknownTokenIssuer");
					return;
				}

			}

			// Any value not in the five cases, such as a number cast to ssrqk that matches no
			// case, falls through here and throws instead of writing nothing.
			throw new System.ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value \'{0}\' is out of range of valid values.", value));
		}

		public static string ToXmlString(ssrqk value)
		{
			switch (value)
			{
				case ssrqk.ezcrd:
				{
					return "OtherError";
				}

				case ssrqk.pmelb:
				{
					return "RecipientOrganizationNotFederated";
				}

				case ssrqk.mwqpb:
				{
					return "CannotObtainTokenFromSTS";
				}

				case ssrqk.kygfz:
				{
					return "SystemPolicyBlocksSharingWithThisRecipient";
				}

				case ssrqk.flpie:
				{
					return "RecipientOrganizationFederatedWithUnknownTokenIssuer";
				}

			}

			// This is the same fallback as in Write, so both methods reject exactly the same
			// inputs.
			throw new System.ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value \'{0}\' is out of range of valid values.", value));
		}
	}


}
