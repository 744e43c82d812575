/*
 * Maps the three dgdlz members to Success, Warning or Error. Write sends the word through an
 * XmlWriter, ToText returns it, and both throw for any other value.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace alvodor
{
	internal class ResponseClassFormatter
	{
		/// <summary>
		/// dgdlz.samdb, for example, writes Warning as text; both switches must list the same three
		/// pairs.
		/// </summary>
		public static void Write(XmlWriter xw, dgdlz value)
		{
			switch (value)
			{
				case dgdlz.pxckg:
					xw.WriteValue("Success");
					break;
				case dgdlz.samdb:
					xw.WriteValue("Warning");
					break;
				case dgdlz.bhkqh:
					xw.WriteValue("Error");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}
		public static string ToText(dgdlz value)
		{
			switch (value)
			{
				case dgdlz.pxckg:
					return "Success";
				case dgdlz.samdb:
					return "Warning";
				case dgdlz.bhkqh:
					return "Error";
				default:
					throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
