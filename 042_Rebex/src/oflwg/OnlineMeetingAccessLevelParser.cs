/*
 * Maps "Locked", "Invited", "Internal" or "Everyone" to a wqqdl member. Any other string,
 * including null or lowercase forms, throws InvalidOperationException with the value.
 */
using System;


namespace oflwg {
	internal class OnlineMeetingAccessLevelParser {
		public static wqqdl Parse (string value)
		{
			switch (value) {
			case "Locked":
				return wqqdl.fjbbs;
			case "Invited":
				return wqqdl.zlkey;
			case "Internal":
				return wqqdl.xplkw;
			case "Everyone":
				return wqqdl.ikuwm;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'OnlineMeetingAccessLevelType\'.", value));
			}
		}

	}
}
