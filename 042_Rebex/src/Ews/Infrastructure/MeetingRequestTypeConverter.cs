/*
 * Converts the seven MeetingRequestType values handled by its switches into XML tokens with the
 * same spelling. Write emits the token as text through the XmlWriter and ToValueString returns it.
 * Both switches list the same cases, and any value without a case throws
 * ArgumentOutOfRangeException for the parameter "value".
 */
using System;

using System.Xml;



namespace Ews.Infrastructure
{
	internal class MeetingRequestTypeConverter
	{
		/// <summary>
		/// Each case writes one token and breaks. The default branch throws without touching the
		/// writer, so a rejected value leaves no partial text.
		/// </summary>
		public static void Write(XmlWriter writer, MeetingRequestType value)
		{
			MeetingRequestType type = value;
			switch (type)
			{
			// None is a mapped member written as "None", not an absence of output; the element
			// still receives text.
			case MeetingRequestType.None:
				writer.WriteValue("None");
				break;
			case MeetingRequestType.FullUpdate:
				writer.WriteValue("FullUpdate");
				break;
			case MeetingRequestType.InformationalUpdate:
				writer.WriteValue("InformationalUpdate");
				break;
			case MeetingRequestType.NewMeetingRequest:
				writer.WriteValue("NewMeetingRequest");
				break;
			case MeetingRequestType.Outdated:
				writer.WriteValue("Outdated");
				break;
			case MeetingRequestType.SilentUpdate:
				writer.WriteValue("SilentUpdate");
				break;
			case MeetingRequestType.PrincipalWantsCopy:
				writer.WriteValue("PrincipalWantsCopy");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the token Write would emit. For example, MeetingRequestType.PrincipalWantsCopy
		/// yields "PrincipalWantsCopy".
		/// </summary>
		public static string ToValueString(MeetingRequestType value)
		{
			MeetingRequestType type = value;
			string result;
			switch (type)
			{
			case MeetingRequestType.None:
				result = "None";
				break;
			case MeetingRequestType.FullUpdate:
				result = "FullUpdate";
				break;
			case MeetingRequestType.InformationalUpdate:
				result = "InformationalUpdate";
				break;
			case MeetingRequestType.NewMeetingRequest:
				result = "NewMeetingRequest";
				break;
			case MeetingRequestType.Outdated:
				result = "Outdated";
				break;
			case MeetingRequestType.SilentUpdate:
				result = "SilentUpdate";
				break;
			case MeetingRequestType.PrincipalWantsCopy:
				result = "PrincipalWantsCopy";
				break;
			// There is no fallback: a value outside the seven cases throws instead of returning
			// "None".
			default:
				throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
			return result;
		}
	}
}
