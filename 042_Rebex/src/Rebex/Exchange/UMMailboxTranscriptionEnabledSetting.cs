/*
 * Defines the three transcription settings and converts each to its XML text, via an XmlWriter in
 * Write or as a string in ToXmlString, throwing ArgumentOutOfRangeException for other values.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Rebex.Exchange {
	/// <summary>
	/// Unknown is a real member, numbered 2, and is written as "Unknown". It is not a fallback for
	/// unrecognized input, which still throws. Disabled is 0 and the default.
	/// </summary>
	public enum UMMailboxTranscriptionEnabledSetting {
		Disabled,
		Enabled,
		Unknown,
	}
}

namespace Rebex.Exchange {
	using System.Xml.Serialization;
	
	internal class UMMailboxTranscriptionEnabledSettingSerializer {
		public UMMailboxTranscriptionEnabledSettingSerializer() {
		}

		public static void Write(System.Xml.XmlWriter writer, UMMailboxTranscriptionEnabledSetting value) {
			switch (value) {
				case UMMailboxTranscriptionEnabledSetting.Disabled: {
					writer.WriteValue("Disabled");
					break;
				}
				case UMMailboxTranscriptionEnabledSetting.Enabled: {
					writer.WriteValue("Enabled");
					break;
				}
				case UMMailboxTranscriptionEnabledSetting.Unknown: {
					writer.WriteValue("Unknown");
					break;
				}
				default: {
					throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
		
		public static string ToXmlString(UMMailboxTranscriptionEnabledSetting value) {
			switch (value) {
				case UMMailboxTranscriptionEnabledSetting.Disabled: {
					return "Disabled";
				}
				case UMMailboxTranscriptionEnabledSetting.Enabled: {
					return "Enabled";
				}
				case UMMailboxTranscriptionEnabledSetting.Unknown: {
					return "Unknown";
				}
				default: {
					// For example, (UMMailboxTranscriptionEnabledSetting)3 throws here, reporting
					// 3 in the message.
					throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}
}
