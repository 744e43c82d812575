/*
 * Converts ItemIndexErrorType names into enum members in two steps. An eight-entry dictionary,
 * built on the first non-null call and cached in EwsHelper.ItemIndexErrorTypes, gives an index,
 * and a switch on that index picks the member.
 */
using System;

namespace Rebex.Net
{
	internal class ItemIndexErrorTypeParsers
	{
		public static ItemIndexErrorType Parse(string value)
		{
			{
				var text = value;
				var key = text;

				// Construction happens only while the cached field is null. Null input skips it
				// and goes straight to the throw.
				if (key != null && (EwsHelper.ItemIndexErrorTypes == null
					? 0
					: 1) == 0)
				{
					var map = new System.Collections.Generic.Dictionary<string, int>(8);
					map.Add("None", 0);
					map.Add("GenericError", 1);
					map.Add("Timeout", 2);
					map.Add("StaleEvent", 3);
					map.Add("MailboxOffline", 4);
					map.Add("AttachmentLimitReached", 5);
					map.Add("MarsWriterTruncation", 6);
					map.Add("DocumentParserFailure", 7);
					EwsHelper.ItemIndexErrorTypes = map;
				}

				int index;

				// Example: "Timeout" looks up index 2, which case 2 turns into
				// ItemIndexErrorType.Timeout. Names with other casing are not found.
				if (key != null && EwsHelper.ItemIndexErrorTypes.TryGetValue(key, out index))
				{
					switch (index)
					{
						case 0:
							return ItemIndexErrorType.None;
						case 1:
							return ItemIndexErrorType.GenericError;
						case 2:
							return ItemIndexErrorType.Timeout;
						case 3:
							return ItemIndexErrorType.StaleEvent;
						case 4:
							return ItemIndexErrorType.MailboxOffline;
						case 5:
							return ItemIndexErrorType.AttachmentLimitReached;
						case 6:
							return ItemIndexErrorType.MarsWriterTruncation;
						case 7:
							return ItemIndexErrorType.DocumentParserFailure;
					}
				}
			}

			var format = "Could not parse string enum value '{0}' to enum type 'ItemIndexErrorType'.";
			var args = new object[1];
			args[0] = value;
			throw new InvalidOperationException(StringResources.ExInvariant(format, args));
		}
	}
}
