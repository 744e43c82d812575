/*
 * Converts one of four exact position strings, such as "LatestReply", to a bhocf member. Anything
 * unmatched, null included, ends in InvalidOperationException.
 */
using System;


namespace oflwg {
	internal class EmailPositionParser {
		public static bhocf Parse (string value)
		{
			switch (value) {
			case "LatestReply":
				return bhocf.oqezj;
			case "Other":
				return bhocf.igwia;
			case "Subject":
				return bhocf.zzlrf;
			case "Signature":
				return bhocf.dxbkh;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'EmailPositionType\'.", value));
			}
		}

	}
}
