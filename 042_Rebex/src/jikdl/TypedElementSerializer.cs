/*
 * Serializers bound to one exact type T0: edkmq checks the instance's runtime type, then hands it
 * to the subclass's WriteValue.
 */
using System;
using System.Xml;
namespace jikdl
{
	internal abstract class TypedElementSerializer<T0> : lgvsz
	{
		public TypedElementSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }
		public override void edkmq(System.Xml.XmlWriter writer, object instance)
		{
			// The type must match exactly, so a subclass of T0 is rejected, and a null instance
			// fails at GetType.
			if ((object)instance.GetType() != (object)typeof(T0))
			{
				string format = "Expected instance type '{0}' but it was {1}.";
				object[] args = new object[2];
				args[0] = typeof(T0);
				args[1] = instance.GetType();
				throw new System.ArgumentException(wzqcp.bgyir(format, args), "instance");
			}
			WriteValue(writer, (T0)instance);
		}
		public abstract void WriteValue(System.Xml.XmlWriter writer, T0 value);
	}
}
