/*
 * Converts a phone-number slot name into PhoneNumberKeyType through an exact-match switch over
 * nineteen strings, each identical to its member name.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class PhoneNumberKeyTypeParser
	{
		public static PhoneNumberKeyType Parse(string p0)
		{
			switch (p0)
			{
				case "AssistantPhone":
					return PhoneNumberKeyType.AssistantPhone;
				case "BusinessFax":
					return PhoneNumberKeyType.BusinessFax;
				// "BusinessPhone" and "BusinessPhone2" are separate keys, and since the whole
				// string is compared, "BusinessPhone2" never hits the shorter entry and
				// "BusinessPhone3" throws.
				case "BusinessPhone":
					return PhoneNumberKeyType.BusinessPhone;
				case "BusinessPhone2":
					return PhoneNumberKeyType.BusinessPhone2;
				case "Callback":
					return PhoneNumberKeyType.Callback;
				case "CarPhone":
					return PhoneNumberKeyType.CarPhone;
				case "CompanyMainPhone":
					return PhoneNumberKeyType.CompanyMainPhone;
				case "HomeFax":
					return PhoneNumberKeyType.HomeFax;
				case "HomePhone":
					return PhoneNumberKeyType.HomePhone;
				case "HomePhone2":
					return PhoneNumberKeyType.HomePhone2;
				// Casing follows the member names, so "Isdn" and "TtyTddPhone" succeed while
				// "ISDN" or "TTYTDDPhone" fall to the exception. The accepted text is
				// "OtherTelephone", not "OtherPhone".
				case "Isdn":
					return PhoneNumberKeyType.Isdn;
				case "MobilePhone":
					return PhoneNumberKeyType.MobilePhone;
				case "OtherFax":
					return PhoneNumberKeyType.OtherFax;
				case "OtherTelephone":
					return PhoneNumberKeyType.OtherTelephone;
				case "Pager":
					return PhoneNumberKeyType.Pager;
				case "PrimaryPhone":
					return PhoneNumberKeyType.PrimaryPhone;
				case "RadioPhone":
					return PhoneNumberKeyType.RadioPhone;
				case "Telex":
					return PhoneNumberKeyType.Telex;
				case "TtyTddPhone":
					return PhoneNumberKeyType.TtyTddPhone;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'PhoneNumberKeyType'.", p0));
			}
		}
	}
}
