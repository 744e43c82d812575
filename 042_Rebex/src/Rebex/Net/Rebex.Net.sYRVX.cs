/*
 * Turns a listed ExchangeVersion member into text identical to its name, keeping the underscore in
 * service-pack members, so Exchange2010_SP1 becomes "Exchange2010_SP1". Write streams that text
 * into an XmlWriter and ToXmlString returns it; both switch over the same seven members and must
 * be updated together.
 */
using System;
using System.Xml;

namespace Rebex.Net
{
	/// <summary>
	/// Converts ExchangeVersion enumeration values to their protocol text.
	/// </summary>
	internal class ExchangeVersionConverter
	{
		/// <summary>
		/// Nothing is written for an unlisted version, because the switch reaches the throw first
		/// and leaves the writer's output unchanged.
		/// </summary>
		public static void Write(XmlWriter writer, ExchangeVersion value)
		{
			switch (value)
			{
				case ExchangeVersion.Exchange2007: writer.WriteValue("Exchange2007"); break;
				case ExchangeVersion.Exchange2007_SP1: writer.WriteValue("Exchange2007_SP1"); break;
				case ExchangeVersion.Exchange2010: writer.WriteValue("Exchange2010"); break;
				case ExchangeVersion.Exchange2010_SP1: writer.WriteValue("Exchange2010_SP1"); break;
				case ExchangeVersion.Exchange2010_SP2: writer.WriteValue("Exchange2010_SP2"); break;
				case ExchangeVersion.Exchange2013: writer.WriteValue("Exchange2013"); break;
				case ExchangeVersion.Exchange2013_SP1: writer.WriteValue("Exchange2013_SP1"); break;
				default: throw new ArgumentOutOfRangeException("value", Messages.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Gives the same text as Write without needing a writer; an unknown version raises
		/// ArgumentOutOfRangeException with the parameter name "value", just as Write does.
		/// </summary>
		public static string ToXmlString(ExchangeVersion value)
		{
			switch (value)
			{
				case ExchangeVersion.Exchange2007: return "Exchange2007";
				case ExchangeVersion.Exchange2007_SP1: return "Exchange2007_SP1";
				case ExchangeVersion.Exchange2010: return "Exchange2010";
				case ExchangeVersion.Exchange2010_SP1: return "Exchange2010_SP1";
				case ExchangeVersion.Exchange2010_SP2: return "Exchange2010_SP2";
				case ExchangeVersion.Exchange2013: return "Exchange2013";
				case ExchangeVersion.Exchange2013_SP1: return "Exchange2013_SP1";
				default: throw new ArgumentOutOfRangeException("value", Messages.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
