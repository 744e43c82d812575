/*
 * Lets XML serializers work with one known type: the generic base checks an object's runtime type
 * before passing it to a typed Serialize, and EmptyElementSerializer writes a start/end element
 * pair with no content, reusing instances found by a "namespace/root" key.
 */
using System;
using System.Xml;

namespace kweew
{
	#region XmlSerializationCustomSerializer_

	internal abstract class TypedCustomSerializer<T0> : eupgl
	{
		public TypedCustomSerializer(string xmlRootName, string xmlNamespace)
			: base(xmlRootName, xmlNamespace)
		{
		}

		public override void ujgtm(XmlWriter writer, object instance)
		{
			// The types must match exactly, so an instance of a class derived from T0 is rejected.
			if (instance.GetType() != typeof(T0))
				throw new ArgumentException(tauqs.ecnyw("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
			Serialize(writer, (T0)instance);
		}

		public abstract void Serialize(XmlWriter writer, T0 obj);
	}

	internal class EmptyElementSerializer : eupgl
	{
		public static EmptyElementSerializer GetInstance(string xmlRootName, string xmlNamespace)
		{
			// On a null lookup, the new instance is passed to qyxrb.xgswa.
			var result = qyxrb.mdnwh<EmptyElementSerializer>(xmlNamespace + "/" + xmlRootName);
			if (result == null)
			{
				result = new EmptyElementSerializer(xmlRootName, xmlNamespace);
				qyxrb.xgswa(result);
			}
			return result;
		}
		public EmptyElementSerializer(string xmlRootName, string xmlNamespace)
			: base(xmlRootName, xmlNamespace)
		{
		}
		public void Write(XmlWriter writer, etuon obj)
		{
			if (rlgsq != null)
			{
				writer.WriteStartElement(ywnyg.dnmte(lsbmw), rlgsq, lsbmw);
			}
				// Uses the same check as the start element, so the start and end elements always
				// pair up.
				if (rlgsq != null)
					writer.WriteEndElement();
		}
	}
	#endregion
}
