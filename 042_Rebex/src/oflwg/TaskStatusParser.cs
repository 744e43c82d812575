/*
 * Maps one of five task status strings, from "NotStarted" to "Deferred", to a gdddb member.
 * "Complete" is not a label and, like null, throws.
 */
using System;


namespace oflwg {
	internal class TaskStatusParser {
		public static gdddb Parse (string value)
		{
			switch (value) {
			case "NotStarted":
				return gdddb.zuafu;
			case "InProgress":
				return gdddb.eqgor;
			case "Completed":
				return gdddb.ktxeo;
			case "WaitingOnOthers":
				return gdddb.rwjki;
			case "Deferred":
				return gdddb.xgwhz;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'TaskStatusType\'.", value));
			}
		}

	}
}
