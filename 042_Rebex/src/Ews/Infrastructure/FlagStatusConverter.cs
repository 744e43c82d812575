/*
 * Maps a FlagStatus to the XML tokens NotFlagged, Flagged and Complete. Write emits the token as
 * text through the XmlWriter and ToValueString returns it. Values outside these three throw
 * ArgumentOutOfRangeException for the parameter "value" in both methods.
 */
using System;

using System.Xml;



namespace Ews.Infrastructure
{
	internal class FlagStatusConverter
	{
		/// <summary>
		/// No text is written for an unmapped status, because the throw branch is reached before
		/// any WriteValue call.
		/// </summary>
		public static void Write(XmlWriter writer, FlagStatus value)
		{
			FlagStatus status = value;
			bool flag = status == FlagStatus.NotFlagged;
			if (flag)
			{
				writer.WriteValue("NotFlagged");
			}
			else
			{
				bool flag2 = status == FlagStatus.Flagged;
				if (flag2)
				{
					writer.WriteValue("Flagged");
				}
				else
				{
					bool flag3 = status == FlagStatus.Complete;
					if (flag3)
					{
						writer.WriteValue("Complete");
					}
					else
					{
						throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
					}
				}
			}
		}

		/// <summary>
		/// For example, FlagStatus.Complete returns "Complete"; there is no null or empty result
		/// path.
		/// </summary>
		public static string ToValueString(FlagStatus value)
		{
			FlagStatus status = value;
			bool flag = status == FlagStatus.NotFlagged;
			string result;
			if (flag)
			{
				result = "NotFlagged";
			}
			else
			{
				bool flag2 = status == FlagStatus.Flagged;
				if (flag2)
				{
					result = "Flagged";
				}
				else
				{
					bool flag3 = status == FlagStatus.Complete;
					if (!flag3)
					{
						throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
					}
					result = "Complete";
				}
			}
			return result;
		}
	}
}
