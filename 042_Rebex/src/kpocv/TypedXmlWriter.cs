/*
 * Routes an untyped write call to a typed one: the override checks the object's runtime type, then
 * casts it and passes it to the abstract WriteInstance that subclasses implement.
 */
using Rebex.Mime;
using System;
using System.Xml;

namespace kpocv
{
	internal abstract class TypedXmlWriter<T> : fvppn
	{
		public abstract void WriteInstance(XmlWriter writer, T instance);

		public TypedXmlWriter(string name, string ns)
			: base(name, ns)
		{
		}

		public override void oyxxw(XmlWriter writer, object instance)
		{
			// The match must be exact, so an instance of a subclass of T is rejected too.
			if (((object)instance).GetType() != typeof(T))
			{
				throw new ArgumentException(mbxyz.krsrx("Expected instance type '{0}' but it was {1}.", (object)typeof(T), (object)((object)instance).GetType()), "instance");
			}
			this.WriteInstance(writer, (T)instance);
		}
	}
}
