/*
 * Element writers are cached per prefix and namespace URI, with GetOrCreate reusing a registered
 * instance or registering a new one. Each Write wraps its output in an element named zlvor when
 * that is set; one adds MaxEntriesReturned if jwtom is true, the other writes only the wrapper.
 */
namespace ixcdq;
internal class MaxEntriesElementWriter : tfike
{
	public static MaxEntriesElementWriter GetOrCreate(string namespaceUri, string prefix)
	{
		// The key joins prefix and URI with a slash, so "t" and "urn:x" give "t/urn:x"; null means
		// no instance is registered yet.
		MaxEntriesElementWriter writerElement = napkb.rymcn<MaxEntriesElementWriter>(prefix + "/" + namespaceUri);
		if (writerElement == null)
		{
			writerElement = new MaxEntriesElementWriter(namespaceUri, prefix);
			napkb.uwjop(writerElement);
		}
		return writerElement;
	}

	public MaxEntriesElementWriter(string namespaceUri, string prefix)
		: base(namespaceUri, prefix)
	{
	}

	public void Write(System.Xml.XmlWriter writer, cybgj search_scope)
	{
		// Start and end share this null test, so the elements stay paired; without a wrapper, any
		// value lands in the writer's current element.
		if (zlvor != null)
		{
			writer.WriteStartElement(bdopf.yjpms(njrdy), zlvor, njrdy);
		}
		if (search_scope.jwtom)
		{
			wuhqn.uguna(writer, search_scope.lzdax, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", cklyk.uckfz);
		}
		if (zlvor != null)
		{
			writer.WriteEndElement();
		}
	}
}

internal class EmptyElementWriter : tfike
{
	public static EmptyElementWriter GetOrCreate(string namespaceUri, string prefix)
	{
		EmptyElementWriter writerElement = napkb.rymcn<EmptyElementWriter>(prefix + "/" + namespaceUri);
		if (writerElement == null)
		{
			writerElement = new EmptyElementWriter(namespaceUri, prefix);
			napkb.uwjop(writerElement);
		}
		return writerElement;
	}

	public EmptyElementWriter(string namespaceUri, string prefix)
		: base(namespaceUri, prefix)
	{
	}

	public void Write(System.Xml.XmlWriter writer, pwldt request)
	{
		if (zlvor != null)
		{
			writer.WriteStartElement(bdopf.yjpms(njrdy), zlvor, njrdy);
		}
		if (zlvor != null)
		{
			writer.WriteEndElement();
		}
	}
}
