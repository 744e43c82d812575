/*
 * Converts one of six delegation state strings to an ikmmn member. "Max" is an ordinary accepted
 * label here, while unmatched text or null throws InvalidOperationException.
 */
using System;


namespace oflwg {
	internal class TaskDelegateStateParser {
		public static ikmmn Parse (string value)
		{
			switch (value) {
			case "NoMatch":
				return ikmmn.tlwxd;
			case "OwnNew":
				return ikmmn.sedrg;
			case "Owned":
				return ikmmn.uhavg;
			case "Accepted":
				return ikmmn.xknmy;
			case "Declined":
				return ikmmn.gotfv;
			case "Max":
				return ikmmn.kymab;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'TaskDelegateStateType\'.", value));
			}
		}

	}
}
