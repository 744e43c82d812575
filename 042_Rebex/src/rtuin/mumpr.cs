/*
 * Resolves a text code into an icapl member by exact, case-sensitive comparison against
 * twenty-four fixed spellings, each paired with one member. The lookup is static, keeps no state
 * and can be called in any order. Text outside the list is never mapped to a fallback member; it
 * raises an exception that quotes the input.
 */
using rtuin;

namespace rtuin {
	internal class mumpr {
		/// <summary>
		/// For example "InvalidDateRange" returns icapl.evixw, while "invalidDateRange" falls
		/// through to the throw.
		/// </summary>
		public static icapl nhral(string value) {
			switch (value) {
			case "ADOperationFailure":
                return icapl.sfeaw;
			case "ConnectedAccountNotFound":
                return icapl.bpeem;
			case "CreateWithRuleId":
                return icapl.tngoz;
			case "EmptyValueFound":
                return icapl.mmeib;
			case "DuplicatedPriority":
                return icapl.chkbf;
			case "DuplicatedOperationOnTheSameRule":
                return icapl.hajre;
			case "FolderDoesNotExist":
                return icapl.ldlla;
			case "InvalidAddress":
                return icapl.kdunl;
			case "InvalidDateRange":
                return icapl.evixw;
			case "InvalidFolderId":
                return icapl.ewwbx;
			case "InvalidSizeRange":
                return icapl.gmmhx;
			case "InvalidValue":
                return icapl.qzfbi;
			case "MessageClassificationNotFound":
                return icapl.iycft;
			case "MissingAction":
                return icapl.vcxcw;
			case "MissingParameter":
                return icapl.esdlh;
			case "MissingRangeValue":
                return icapl.pcscv;
			case "NotSettable":
                return icapl.adtlj;
			case "RecipientDoesNotExist":
                return icapl.tllrq;
			case "RuleNotFound":
                return icapl.kgqbk;
			case "SizeLessThanZero":
                return icapl.dfztz;
			case "StringValueTooBig":
                return icapl.bjrkq;
			case "UnsupportedAddress":
                return icapl.guaew;
			case "UnexpectedError":
                return icapl.ideyq;
			case "UnsupportedRule":
                return icapl.ziikg;
			}
			// Null also ends here because it matches no case, and string concatenation renders it
			// as empty quotes.
			throw new System.InvalidOperationException("Could not parse string enum value \'" + value + "\' to enum type \'RuleValidationErrorCodeType\'.");
		}
	}
}
