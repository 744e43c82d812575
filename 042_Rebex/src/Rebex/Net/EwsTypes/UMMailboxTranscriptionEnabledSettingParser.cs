/*
 * Converts a transcription setting string into one of three UMMailboxTranscriptionEnabledSetting
 * members: Disabled, Enabled or Unknown.
 */
using System;
using Rebex;
using Rebex.Net;

namespace Rebex.Net.EwsTypes
{
	// UMMailboxTranscriptionEnabledSetting
	internal class UMMailboxTranscriptionEnabledSettingParser
	{
		public static UMMailboxTranscriptionEnabledSetting Parse(string value)
		{
			switch (value)
			{
				case "Disabled":
					return UMMailboxTranscriptionEnabledSetting.Disabled;

				case "Enabled":
					return UMMailboxTranscriptionEnabledSetting.Enabled;

				// "Unknown" must arrive as that literal text, because other unrecognized strings
				// do not map to it and throw below instead.
				case "Unknown":
					return UMMailboxTranscriptionEnabledSetting.Unknown;

			}
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'UMMailboxTranscriptionEnabledSetting'.", value));
		}
	}
}
