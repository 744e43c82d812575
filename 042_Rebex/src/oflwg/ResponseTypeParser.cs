/*
 * Converts one of six response strings, such as "Accept" or "NoResponseReceived", to a yoiip
 * member. "Accepted", other unmatched text and null throw.
 */
using System;


namespace oflwg {
	internal class ResponseTypeParser {
		public static yoiip Parse (string value)
		{
			switch (value) {
			case "Unknown":
				return yoiip.ovbws;
			case "Organizer":
				return yoiip.sgptx;
			case "Tentative":
				return yoiip.tgeqg;
			case "Accept":
				return yoiip.ixgbw;
			case "Decline":
				return yoiip.xjuxl;
			case "NoResponseReceived":
				return yoiip.hkyto;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'ResponseTypeType\'.", value));
			}
		}

	}
}
