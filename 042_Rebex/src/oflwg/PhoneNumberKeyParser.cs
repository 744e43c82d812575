/*
 * Resolves one of nineteen phone number key strings to its rafmz member with an exact,
 * case-sensitive switch. Unknown or null input throws InvalidOperationException.
 */
using System;


namespace oflwg {
	internal class PhoneNumberKeyParser {
		public static rafmz Parse (string value)
		{
			string text = value;
			switch (text) {
			case "AssistantPhone":
				return rafmz.mtlhp;
			case "BusinessFax":
				return rafmz.tiode;
			case "BusinessPhone":
				return rafmz.oiufl;
			// Numbered variants are separate labels: "BusinessPhone" gives oiufl and
			// "BusinessPhone2" gives vkkag. No "BusinessPhone3" label exists.
			case "BusinessPhone2":
				return rafmz.vkkag;
			case "Callback":
				return rafmz.xfkxk;
			case "CarPhone":
				return rafmz.pjzkn;
			case "CompanyMainPhone":
				return rafmz.itgby;
			case "HomeFax":
				return rafmz.btbrw;
			case "HomePhone":
				return rafmz.fhhrs;
			case "HomePhone2":
				return rafmz.oxant;
			case "Isdn":
				return rafmz.wbzxb;
			case "MobilePhone":
				return rafmz.muzqv;
			case "OtherFax":
				return rafmz.egdtb;
			// The label is "OtherTelephone"; a shorter form such as "OtherPhone" would throw.
			case "OtherTelephone":
				return rafmz.sfbtt;
			case "Pager":
				return rafmz.dkiee;
			case "PrimaryPhone":
				return rafmz.yadlp;
			case "RadioPhone":
				return rafmz.tfsls;
			case "Telex":
				return rafmz.tqhok;
			case "TtyTddPhone":
				return rafmz.tdfcu;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'PhoneNumberKeyType\'.", value));
			}
		}

	}
}
