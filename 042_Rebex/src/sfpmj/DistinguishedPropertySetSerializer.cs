/*
 * Translates ten uvhkh values into property-set names such as Meeting, PublicStrings or
 * InternetHeaders. Write emits the name into an XmlWriter and ToXmlString returns it. The two
 * switches repeat one table and must be edited together. Values outside the table throw
 * ArgumentOutOfRangeException from either method.
 */
using System.Xml;

namespace sfpmj
{
	internal class DistinguishedPropertySetSerializer
	{
		/// <summary>
		/// Writes the name as text with WriteValue, so the caller must be positioned inside the
		/// target element or attribute. For example, uvhkh.okaoz writes PublicStrings. On an
		/// unmatched value the exception is thrown before anything is written.
		/// </summary>
		public static void Write(XmlWriter writer, uvhkh value)
		{
			switch (value)
			{

				case uvhkh.rhxse:
				{
					writer.WriteValue("Meeting");
					break;
				}

				case uvhkh.dqouc:
				{
					writer.WriteValue("Appointment");
					break;
				}

				case uvhkh.cbrlq:
				{
					writer.WriteValue("Common");
					break;
				}

				case uvhkh.okaoz:
				{
					writer.WriteValue("PublicStrings");
					break;
				}

				case uvhkh.sgwsa:
				{
					writer.WriteValue("Address");
					break;
				}

				case uvhkh.twqti:
				{
					writer.WriteValue("InternetHeaders");
					break;
				}

				case uvhkh.sqvds:
				{
					writer.WriteValue("CalendarAssistant");
					break;
				}

				case uvhkh.ounli:
				{
					writer.WriteValue("UnifiedMessaging");
					break;
				}

				case uvhkh.levsl:
				{
					writer.WriteValue("Task");
					break;
				}

				case uvhkh.kpynz:
				{
					writer.WriteValue("Sharing");
					break;
				}

				default:
				{
					throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo(("Argument value \'{0}\' is out of range of valid values."), new object[] {value})
					);
				}
				}
		}

		/// <summary>
		/// Returns the name Write would emit, for use where a string is needed. For example,
		/// uvhkh.kpynz gives Sharing.
		/// </summary>
		public static string ToXmlString(uvhkh value)
		{
			switch (value)
			{

				case uvhkh.rhxse:
				{
					return ("Meeting");
				}

				case uvhkh.dqouc:
				{
					return ("Appointment");
				}

				case uvhkh.cbrlq:
				{
					return ("Common");
				}

				case uvhkh.okaoz:
				{
					return ("PublicStrings");
				}

				case uvhkh.sgwsa:
				{
					return ("Address");
				}

				case uvhkh.twqti:
				{
					return ("InternetHeaders");
				}

				case uvhkh.sqvds:
				{
					return ("CalendarAssistant");
				}

				case uvhkh.ounli:
				{
					return ("UnifiedMessaging");
				}

				case uvhkh.levsl:
				{
					return ("Task");
				}

				case uvhkh.kpynz:
				{
					return ("Sharing");
				}

				default:
				{
					throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo(("Argument value \'{0}\' is out of range of valid values."), new object[] {value})
					);
				}
				}
		}
	}
}
