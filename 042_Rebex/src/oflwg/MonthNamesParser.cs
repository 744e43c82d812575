/*
 * Converts a full English month name, "January" through "December", to its hvktf member using a
 * case-sensitive switch.
 */
using System;


namespace oflwg {
	internal class MonthNamesParser {
		public static hvktf Parse (string value)
		{
			string text = value;
			switch (text) {
			// Only full names match, so abbreviations such as "Jan" or "Sept" throw. "May" works
			// because it is already the full name.
			case "January":
				return hvktf.tuzvu;
			case "February":
				return hvktf.fpfrd;
			case "March":
				return hvktf.czvds;
			case "April":
				return hvktf.eipkb;
			case "May":
				return hvktf.rckrj;
			case "June":
				return hvktf.lwomz;
			case "July":
				return hvktf.qbnlp;
			case "August":
				return hvktf.bqdqz;
			case "September":
				return hvktf.euure;
			case "October":
				return hvktf.wgqex;
			case "November":
				return hvktf.ujgly;
			case "December":
				return hvktf.fdwdj;
			// Unmatched, empty or null values throw here.
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'MonthNamesType\'.", value));
			}
		}

	}
}
