/*
 * Defines two element writers on rebiw. One checks an object's exact type before typed writing,
 * and the other writes an element with no content.
 */
using System;

namespace rennorex
{
	internal abstract class TypedElementSerializer<T> : rebiw
	{
		public TypedElementSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}
		public override void ogtal(System.Xml.XmlWriter writer, object instance)
		{
			// The comparison is exact, so an instance of a class derived from T is rejected, as
			// are unrelated types.
			if (instance.GetType() != typeof(T))
			{
				throw new System.ArgumentException((vkyls.lkqtk("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType())), "instance");
			}
			WriteValue(writer, (T)instance);
		}
		public abstract void WriteValue(System.Xml.XmlWriter writer, T value);
	}
	internal class EmptyElement : rebiw
	{
		public static EmptyElement GetOrCreate(string elementName, string xmlNamespace)
		{
			// The lookup key joins namespace and name, so "urn:a" and "item" give "urn:a/item". On
			// null, a new element is made and passed to alyjf.
			EmptyElement element = bnvth.rovfl<EmptyElement>(xmlNamespace + "/" + elementName);
			if (element == null)
			{
				element = new EmptyElement(elementName, xmlNamespace);
				bnvth.alyjf(element);
			}
			return element;
		}
		public EmptyElement(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}
		public void Write(System.Xml.XmlWriter writer, bmprb context)
		{
			// Start and end are written back to back, giving an element with no content. When
			// wofwi is null, nothing is written.
			if (wofwi != null)
			{
				writer.WriteStartElement(mleiv.akfwp(rlxns), wofwi, rlxns);
			}
			if (wofwi != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
