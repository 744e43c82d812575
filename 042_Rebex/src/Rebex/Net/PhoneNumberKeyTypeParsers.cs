/*
 * Resolves a PhoneNumberKeyType name to its member through a 19-entry string-to-index dictionary.
 * The dictionary is built on the first call with non-null text and saved in
 * EwsHelper.PhoneNumberKeyTypes, so later calls only perform the lookup and the switch. Null or
 * unknown names throw InvalidOperationException.
 */
using System;

namespace Rebex.Net
{
	internal class PhoneNumberKeyTypeParsers
	{
		public static PhoneNumberKeyType Parse(string value)
		{
			{
				var text = value;
				var key = text;

				// The ternary compares the cached field to null to decide whether the map still
				// needs to be built.
				if (key != null && (EwsHelper.PhoneNumberKeyTypes == null
					? 0
					: 1) == 0)
				{
					// Capacity 19 covers every entry. Names must stay unique for Add to succeed,
					// and indices 0 to 18 must keep matching the switch.
					var map = new System.Collections.Generic.Dictionary<string, int>(19);
					map.Add("AssistantPhone", 0);
					map.Add("BusinessFax", 1);
					map.Add("BusinessPhone", 2);
					map.Add("BusinessPhone2", 3);
					map.Add("Callback", 4);
					map.Add("CarPhone", 5);
					map.Add("CompanyMainPhone", 6);
					map.Add("HomeFax", 7);
					map.Add("HomePhone", 8);
					map.Add("HomePhone2", 9);
					map.Add("Isdn", 10);
					map.Add("MobilePhone", 11);
					map.Add("OtherFax", 12);
					map.Add("OtherTelephone", 13);
					map.Add("Pager", 14);
					map.Add("PrimaryPhone", 15);
					map.Add("RadioPhone", 16);
					map.Add("Telex", 17);
					map.Add("TtyTddPhone", 18);
					EwsHelper.PhoneNumberKeyTypes = map;
				}

				int index;

				// Example: "MobilePhone" is found at 11, and case 11 returns
				// PhoneNumberKeyType.MobilePhone. "BusinessPhone2" and "BusinessPhone" are
				// distinct keys because the whole string must match.
				if (key != null && EwsHelper.PhoneNumberKeyTypes.TryGetValue(key, out index))
				{
					switch (index)
					{
						case 0:
							return PhoneNumberKeyType.AssistantPhone;
						case 1:
							return PhoneNumberKeyType.BusinessFax;
						case 2:
							return PhoneNumberKeyType.BusinessPhone;
						case 3:
							return PhoneNumberKeyType.BusinessPhone2;
						case 4:
							return PhoneNumberKeyType.Callback;
						case 5:
							return PhoneNumberKeyType.CarPhone;
						case 6:
							return PhoneNumberKeyType.CompanyMainPhone;
						case 7:
							return PhoneNumberKeyType.HomeFax;
						case 8:
							return PhoneNumberKeyType.HomePhone;
						case 9:
							return PhoneNumberKeyType.HomePhone2;
						case 10:
							return PhoneNumberKeyType.Isdn;
						case 11:
							return PhoneNumberKeyType.MobilePhone;
						case 12:
							return PhoneNumberKeyType.OtherFax;
						case 13:
							return PhoneNumberKeyType.OtherTelephone;
						case 14:
							return PhoneNumberKeyType.Pager;
						case 15:
							return PhoneNumberKeyType.PrimaryPhone;
						case 16:
							return PhoneNumberKeyType.RadioPhone;
						case 17:
							return PhoneNumberKeyType.Telex;
						case 18:
							return PhoneNumberKeyType.TtyTddPhone;
					}
				}
			}

			var format = "Could not parse string enum value '{0}' to enum type 'PhoneNumberKeyType'.";
			var args = new object[1];
			args[0] = value;
			throw new InvalidOperationException(StringResources.ExInvariant(format, args));
		}
	}
}
