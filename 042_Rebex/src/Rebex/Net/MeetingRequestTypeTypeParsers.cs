/*
 * Parses MeetingRequestTypeType names by consulting a seven-entry name-to-index dictionary, which
 * is created lazily and kept in EwsHelper.MeetingRequestTypeTypes, then switching on the index.
 */
using System;

namespace Rebex.Net
{
	internal class MeetingRequestTypeTypeParsers
	{
		public static MeetingRequestTypeType Parse(string value)
		{
			{
				var text = value;
				var key = text;

				if (key != null && (EwsHelper.MeetingRequestTypeTypes == null
					? 0
					: 1) == 0)
				{
					// Capacity 7 matches the entries. Indices 0 to 6 line up with the switch
					// cases, so any added name needs a case too.
					var map = new System.Collections.Generic.Dictionary<string, int>(7);
					map.Add("None", 0);
					map.Add("FullUpdate", 1);
					map.Add("InformationalUpdate", 2);
					map.Add("NewMeetingRequest", 3);
					map.Add("Outdated", 4);
					map.Add("SilentUpdate", 5);
					map.Add("PrincipalWantsCopy", 6);
					EwsHelper.MeetingRequestTypeTypes = map;
				}

				int index;

				// For "Outdated" the lookup gives 4, and case 4 returns
				// MeetingRequestTypeType.Outdated. Misses fall through to the exception.
				if (key != null && EwsHelper.MeetingRequestTypeTypes.TryGetValue(key, out index))
				{
					switch (index)
					{
						case 0:
							return MeetingRequestTypeType.None;
						case 1:
							return MeetingRequestTypeType.FullUpdate;
						case 2:
							return MeetingRequestTypeType.InformationalUpdate;
						case 3:
							return MeetingRequestTypeType.NewMeetingRequest;
						case 4:
							return MeetingRequestTypeType.Outdated;
						case 5:
							return MeetingRequestTypeType.SilentUpdate;
						case 6:
							return MeetingRequestTypeType.PrincipalWantsCopy;
					}
				}
			}

			var format = "Could not parse string enum value '{0}' to enum type 'MeetingRequestTypeType'.";
			var args = new object[1];
			args[0] = value;
			throw new InvalidOperationException(StringResources.ExInvariant(format, args));
		}
	}
}
