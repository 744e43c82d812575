/*
 * Maps the five task states "NotStarted", "InProgress", "Completed", "WaitingOnOthers" and
 * "Deferred" to members of npbyd. It compares case-sensitively in that order and throws
 * InvalidOperationException when none match.
 */
using System;

namespace kdtpl
{
	internal class TaskStatusTypeParser
	{
		public static npbyd Parse(String value)
		{
			if ((value == "NotStarted"))
			{
				return npbyd.omlks;
			}
			if ((value == "InProgress"))
			{
				return npbyd.hlyfg;
			}
			if ((value == "Completed"))
			{
				return npbyd.aldhg;
			}
			if ((value == "WaitingOnOthers"))
			{
				return npbyd.jmpmq;
			}
			if ((value == "Deferred"))
			{
				return npbyd.pbtni;
			}
			throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value \'{0}\' to enum type \'TaskStatusType\'.", (object) value));
		}
	}
}
