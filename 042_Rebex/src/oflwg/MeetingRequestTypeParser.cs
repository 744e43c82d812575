/*
 * Converts one of seven meeting request kind strings to a tlmsx member by exact match.
 */
using System;


namespace oflwg {
	internal class MeetingRequestTypeParser {
		public static tlmsx Parse (string value)
		{
			string text = value;
			switch (text) {
			// An input of "None" returns ksjax instead of failing. Unmatched text, different
			// casing or null falls to the throwing default.
			case "None":
				return tlmsx.ksjax;
			case "FullUpdate":
				return tlmsx.oghnr;
			case "InformationalUpdate":
				return tlmsx.socva;
			case "NewMeetingRequest":
				return tlmsx.sdadl;
			case "Outdated":
				return tlmsx.ghojn;
			case "SilentUpdate":
				return tlmsx.eskjk;
			case "PrincipalWantsCopy":
				return tlmsx.hxnug;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'MeetingRequestTypeType\'.", value));
			}
		}

	}
}
