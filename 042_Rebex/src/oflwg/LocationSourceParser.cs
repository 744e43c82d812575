/*
 * Maps one of six exact source names, from "None" to "Resource", to a wlrqk member. Matching is
 * case-sensitive, and null or unrecognised strings throw InvalidOperationException.
 */
using System;


namespace oflwg {
	internal class LocationSourceParser {
		public static wlrqk Parse (string value)
		{
			switch (value) {
			case "None":
				return wlrqk.xylrb;
			case "LocationServices":
				return wlrqk.twfdg;
			case "PhonebookServices":
				return wlrqk.pbvsk;
			case "Device":
				return wlrqk.bgojo;
			case "Contact":
				return wlrqk.jxkrl;
			case "Resource":
				return wlrqk.ebmwr;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'LocationSourceType\'.", value));
			}
		}

	}
}
