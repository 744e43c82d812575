/*
 * Base for serializers bound to type T0: the untyped fwtsx checks the object's type and forwards
 * to the typed Serialize override.
 */
namespace hpeju
{
	using System;
	using System.Xml;
	
	internal abstract class TypedSerializer<T0> : ofyfp
	{
		public abstract void Serialize(System.Xml.XmlWriter writer, T0 instance);
		
		public TypedSerializer(string name, string ns) : base(name, ns)
		{
		}
		
		public override void fwtsx(System.Xml.XmlWriter writer, object instance)
		{
			// The match must be exact, so a subclass of T0 gets ArgumentException.
			if (instance.GetType() != typeof(T0))
			{
				throw new System.ArgumentException(kvuqc.pfyia("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
			}
			Serialize(writer, (T0)instance);
		}
	}
}
