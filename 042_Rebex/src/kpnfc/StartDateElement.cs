/*
 * Writes a recurrence range's start date as a date-only XML element, optionally inside a wrapper
 * element, and shares instances through a definition cache.
 */
using System.Runtime;
using System.Xml;
using kpnfc;
#nullable enable
#pragma warning disable CS0108
#pragma warning disable CS0162
#pragma warning disable CS0219
#pragma warning disable CS0414
namespace kpnfc;

internal class StartDateElement : ElementDefinition
{
	public static StartDateElement Get(string p0, string p1)
	{
		// The cache key is the second argument, a slash, then the first, so both arguments must
		// match to reuse a cached instance.
		StartDateElement val = ElementDefinitionCache.Find<StartDateElement>($"{p1}/{p0}");
		if (val == null)
		{
			val = new StartDateElement(p0, p1);
			ElementDefinitionCache.Add(val);
		}
		return val;
	}

	public StartDateElement(string p0, string p1)
		: base(p0, p1)
	{
	}

	public void Write(XmlWriter p0, RecurrenceRange p1)
	{
		// With no local name, StartDate is written straight into the writer's current element,
		// with no wrapper.
		if (LocalName != null)
		{
			p0.WriteStartElement(XmlPrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
		}
		XmlValueWriter.WriteDateTime(p0, p1.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateTimeFormat.Date);
		if (LocalName != null)
		{
			p0.WriteEndElement();
		}
	}
}
