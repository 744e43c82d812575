/*
 * Translates the nineteen PhoneNumberKey values handled by its switches into XML tokens spelled
 * like the members. Write emits the token as text content and ToValueString returns it. The two
 * switch statements carry identical case lists and must be edited together. Any value without a
 * case throws ArgumentOutOfRangeException for the parameter "value".
 */
using System;

using System.Xml;



namespace Ews.Infrastructure
{
	internal class PhoneNumberKeyConverter
	{
		/// <summary>
		/// Writes exactly one token per call. The default branch throws before the writer is used,
		/// so a rejected key adds no text.
		/// </summary>
		public static void Write(XmlWriter writer, PhoneNumberKey value)
		{
			PhoneNumberKey key = value;
			switch (key)
			{
			case PhoneNumberKey.AssistantPhone:
				writer.WriteValue("AssistantPhone");
				break;
			case PhoneNumberKey.BusinessFax:
				writer.WriteValue("BusinessFax");
				break;
			case PhoneNumberKey.BusinessPhone:
				writer.WriteValue("BusinessPhone");
				break;
			// BusinessPhone and BusinessPhone2 are distinct cases with distinct tokens; the
			// trailing digit is part of the written text.
			case PhoneNumberKey.BusinessPhone2:
				writer.WriteValue("BusinessPhone2");
				break;
			case PhoneNumberKey.Callback:
				writer.WriteValue("Callback");
				break;
			case PhoneNumberKey.CarPhone:
				writer.WriteValue("CarPhone");
				break;
			case PhoneNumberKey.CompanyMainPhone:
				writer.WriteValue("CompanyMainPhone");
				break;
			case PhoneNumberKey.HomeFax:
				writer.WriteValue("HomeFax");
				break;
			case PhoneNumberKey.HomePhone:
				writer.WriteValue("HomePhone");
				break;
			case PhoneNumberKey.HomePhone2:
				writer.WriteValue("HomePhone2");
				break;
			// Tokens keep the member casing exactly, so Isdn is written as "Isdn" and TtyTddPhone
			// as "TtyTddPhone".
			case PhoneNumberKey.Isdn:
				writer.WriteValue("Isdn");
				break;
			case PhoneNumberKey.MobilePhone:
				writer.WriteValue("MobilePhone");
				break;
			case PhoneNumberKey.OtherFax:
				writer.WriteValue("OtherFax");
				break;
			// The fax-and-other slots are written as "OtherFax" and "OtherTelephone"; each token
			// is the literal in its case, not a generated string.
			case PhoneNumberKey.OtherTelephone:
				writer.WriteValue("OtherTelephone");
				break;
			case PhoneNumberKey.Pager:
				writer.WriteValue("Pager");
				break;
			case PhoneNumberKey.PrimaryPhone:
				writer.WriteValue("PrimaryPhone");
				break;
			case PhoneNumberKey.RadioPhone:
				writer.WriteValue("RadioPhone");
				break;
			case PhoneNumberKey.Telex:
				writer.WriteValue("Telex");
				break;
			case PhoneNumberKey.TtyTddPhone:
				writer.WriteValue("TtyTddPhone");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same token Write would emit. For example, PhoneNumberKey.MobilePhone yields
		/// "MobilePhone".
		/// </summary>
		public static string ToValueString(PhoneNumberKey value)
		{
			PhoneNumberKey key = value;
			string result;
			switch (key)
			{
			case PhoneNumberKey.AssistantPhone:
				result = "AssistantPhone";
				break;
			case PhoneNumberKey.BusinessFax:
				result = "BusinessFax";
				break;
			case PhoneNumberKey.BusinessPhone:
				result = "BusinessPhone";
				break;
			case PhoneNumberKey.BusinessPhone2:
				result = "BusinessPhone2";
				break;
			case PhoneNumberKey.Callback:
				result = "Callback";
				break;
			case PhoneNumberKey.CarPhone:
				result = "CarPhone";
				break;
			case PhoneNumberKey.CompanyMainPhone:
				result = "CompanyMainPhone";
				break;
			case PhoneNumberKey.HomeFax:
				result = "HomeFax";
				break;
			case PhoneNumberKey.HomePhone:
				result = "HomePhone";
				break;
			case PhoneNumberKey.HomePhone2:
				result = "HomePhone2";
				break;
			case PhoneNumberKey.Isdn:
				result = "Isdn";
				break;
			case PhoneNumberKey.MobilePhone:
				result = "MobilePhone";
				break;
			case PhoneNumberKey.OtherFax:
				result = "OtherFax";
				break;
			case PhoneNumberKey.OtherTelephone:
				result = "OtherTelephone";
				break;
			case PhoneNumberKey.Pager:
				result = "Pager";
				break;
			case PhoneNumberKey.PrimaryPhone:
				result = "PrimaryPhone";
				break;
			case PhoneNumberKey.RadioPhone:
				result = "RadioPhone";
				break;
			case PhoneNumberKey.Telex:
				result = "Telex";
				break;
			case PhoneNumberKey.TtyTddPhone:
				result = "TtyTddPhone";
				break;
			// No fallback exists here: an unmapped key throws instead of returning a default
			// token.
			default:
				throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
			return result;
		}
	}
}
