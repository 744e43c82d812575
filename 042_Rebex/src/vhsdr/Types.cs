/*
 * Writes XML elements through hodil subclasses: a generic writer that checks an instance's runtime
 * type before passing it to a typed WriteInstance, and an empty-element writer looked up under
 * "ns/name" through jcmhq and created when that lookup returns null.
 */
using System;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;

namespace vhsdr
{
internal abstract class TypedElementWriter<T0> : hodil
{
	public abstract void WriteInstance(XmlWriter xmlWriter, T0 instance);
	public TypedElementWriter(string name, string ns) : base(name, ns)
	{
	}
	public override void rsjut(XmlWriter xmlWriter, object instance)
	{
		// Exact type comparison, so an instance of a type derived from T0 is rejected too.
		if (instance.GetType() != typeof(T0))
		{
			throw new ArgumentException(ranhc.maodn("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
		}
		WriteInstance(xmlWriter, (T0)((object)instance));
	}
}
internal class EmptyElementWriter : hodil
{
	public static EmptyElementWriter GetOrCreate(string name, string ns)
	{
		EmptyElementWriter cached = jcmhq.xlbne<EmptyElementWriter>(ns + "/" + name);
		if (cached == null)
		{
			cached = new EmptyElementWriter(name, ns);
			jcmhq.zelnz(cached);
		}
		return cached;
	}
	public EmptyElementWriter(string name, string ns) : base(name, ns)
	{
	}
	public void WriteEmpty(XmlWriter xmlWriter, pnzrl context)
	{
		// When lhfxj is null nothing is written; the matching check below keeps start and end
		// paired.
		if (lhfxj != null)
		{
			xmlWriter.WriteStartElement(lmscw.dknqk(sxvfy), lhfxj, sxvfy);
		}
		if (lhfxj != null)
		{
			xmlWriter.WriteEndElement();
		}
	}
}

}
