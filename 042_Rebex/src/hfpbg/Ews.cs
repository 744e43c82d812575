/*
 * Two serializers that write XML elements on top of brpds: one checks an instance's runtime type
 * before handing it to a typed write, and one writes elements with no content, reused by namespace
 * and name.
 */
namespace hfpbg
{
	internal abstract class TypedSerializer<T> : brpds
	{
		public abstract void WriteTyped(System.Xml.XmlWriter writer, T instance);

		public TypedSerializer( string name, string ns)
			: base(name, ns)
		{
		}

		public override void vdved(System.Xml.XmlWriter writer, object instance)
		{
			// Only an exact type match passes, so an instance of a subclass of T is rejected too.
			if (instance.GetType() != typeof(T))
			{
				throw new System.ArgumentException(magjc.shjmm("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
			}
			WriteTyped(writer, (T)instance);
		}
	}

	internal class EmptyElementSerializer : brpds
	{
		public static EmptyElementSerializer GetOrCreate( string name, string ns)
		{
			// The key joins namespace and name with a slash, e.g. "urn:a" and "Item" give
			// "urn:a/Item".
			EmptyElementSerializer serializer = hnyek.wtspy<EmptyElementSerializer>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new EmptyElementSerializer(name, ns);
				hnyek.oowzj(serializer);
			}
			return serializer;
		}

		public EmptyElementSerializer( string name, string ns)
			: base(name, ns)
		{
		}

		public void Write(System.Xml.XmlWriter writer, vsiqs context)
		{
			// Start and end tags share this null check, so either both are written or nothing is.
			if (hjojw != null)
			{
				writer.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			if (hjojw != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
