/*
 * Parses node content as a DateTimeOffset and returns it converted to UTC.
 */
using System;
using System.Xml;

namespace gnyis
{
	internal static class XmlReaderExtensions
	{
		public static DateTime ReadContentAsUtcDateTime(this XmlReader reader)
		{
			return reader.ReadContentAsDateTimeOffset().UtcDateTime;
		}
	}
}
