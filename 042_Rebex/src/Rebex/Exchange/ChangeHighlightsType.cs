/*
 * Flags that mark which meeting details changed; each bool or DateTime pairs with a Specified
 * flag, while the string Location needs none.
 */
using System;

namespace Rebex.Exchange
{
	internal class ChangeHighlightsType
	{
		public bool HasLocationChanged;

		public bool HasLocationChangedSpecified;

		public string Location;

		public bool HasStartTimeChanged;

		public bool HasStartTimeChangedSpecified;

		public DateTime Start;

		public bool StartSpecified;

		public bool HasEndTimeChanged;

		public bool HasEndTimeChangedSpecified;

		public DateTime End;

		public bool EndSpecified;
	}
}
