/*
 * Routes untyped WriteObject calls to the typed WriteValue, so a subclass writes values of one
 * type T.
 */
using System;
using System.Xml;

namespace egnmi
{
	internal abstract  class XmlTypeWriter<T> : XmlTypeWriter
	{
		public XmlTypeWriter(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public abstract void WriteValue(XmlWriter writer, T instance);

		public  override void WriteObject(XmlWriter writer, object instance)
		{

			// Requires an exact type match, so an instance of a type derived from T is rejected
			// too.
			if (instance.GetType() != typeof(T))
			{
				throw new ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", (object) typeof(T), (object)instance.GetType()), "instance");
			}


			this.WriteValue(writer, (T)instance);
		}
	}
}
