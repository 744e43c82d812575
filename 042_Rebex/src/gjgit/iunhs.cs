/*
 * Checks that an object is exactly of type T, then passes it, cast, to a typed abstract writer
 * that subclasses implement.
 */
using System;
using System.Xml;
using qulou;
using dakhr.gosrk;

namespace gjgit
{
	internal abstract class iunhs<T> : ugjjk
	{
		public override void ziovi(XmlWriter writer, object instance)
		{
			byte matches;
			// The type comparison is exact, so an instance of a subclass of T is rejected too.
			if (instance.GetType() != typeof(T))
			{
				matches = 0;
			}
			else
			{
				matches = 1;
			}
			if (matches == 0)
			{
				throw new ArgumentException(vrqrg.uygol("Expected instance type '{0}' but it was {1}.", new object[] { typeof(T), instance.GetType() }), "instance");
			}
			this.dpoar(writer, (T)instance);
		}

		public abstract void dpoar(XmlWriter writer, T instance);

		public iunhs(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
	}
}
