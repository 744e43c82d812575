/*
 * Maps "Unrecognized", "Normal" or "Demoted" to gpawl members. "Unrecognized" is a valid input
 * here, while any other string throws.
 */
using System;


namespace oflwg {
	internal class MemberStatusParser {
		public static gpawl Parse (string value)
		{
			switch (value) {
			case "Unrecognized":
				return gpawl.wkxpn;
			case "Normal":
				return gpawl.xtqmc;
			case "Demoted":
				return gpawl.iibjn;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'MemberStatusType\'.", value));
			}
		}

	}
}
