/*
 * Turns a BodyPartKind into its XML text token. Write emits the token through
 * XmlWriter.WriteValue, and ToValueString returns the same token as a string. Both methods test
 * LatestReply, Other, Subject and Signature in that order. Any other value throws
 * ArgumentOutOfRangeException for the parameter "value", so both methods must list the same
 * members.
 */
using System;

using System.Xml;



namespace Ews.Infrastructure
{
	internal class BodyPartKindConverter
	{
		/// <summary>
		/// Writes one of four tokens as text content at the writer's current position. The writer
		/// is touched only after a match, so an unmapped value throws before anything is written.
		/// </summary>
		public static void Write(XmlWriter writer, BodyPartKind value)
		{
			BodyPartKind kind = value;
			bool flag = kind == BodyPartKind.LatestReply;
			if (flag)
			{
				writer.WriteValue("LatestReply");
			}
			else
			{
				bool flag2 = kind == BodyPartKind.Other;
				if (flag2)
				{
					writer.WriteValue("Other");
				}
				else
				{
					bool flag3 = kind == BodyPartKind.Subject;
					if (flag3)
					{
						writer.WriteValue("Subject");
					}
					else
					{
						bool flag4 = kind == BodyPartKind.Signature;
						if (flag4)
						{
							writer.WriteValue("Signature");
						}
						else
						{
							throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the token instead of writing it. For example, BodyPartKind.Subject gives
		/// "Subject", and an unmapped value throws rather than yielding null or an empty string.
		/// </summary>
		public static string ToValueString(BodyPartKind value)
		{
			BodyPartKind kind = value;
			bool flag = kind == BodyPartKind.LatestReply;
			string result;
			if (flag)
			{
				result = "LatestReply";
			}
			else
			{
				bool flag2 = kind == BodyPartKind.Other;
				if (flag2)
				{
					result = "Other";
				}
				else
				{
					bool flag3 = kind == BodyPartKind.Subject;
					if (flag3)
					{
						result = "Subject";
					}
					else
					{
						bool flag4 = kind == BodyPartKind.Signature;
						if (!flag4)
						{
							throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
						}
						result = "Signature";
					}
				}
			}
			return result;
		}
	}
}
