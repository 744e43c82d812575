/*
 * Checks that an object is exactly TInstance, then hands it to the typed XML-writing method that
 * subclasses implement.
 */
using System;
using System.Xml;
namespace zvilp
{
	internal abstract class fzswn<TInstance> : bqhrd
	{
		public override void jfwxr(XmlWriter writer, object instance)
		{
			// The match must be exact, so instances of types derived from TInstance are rejected
			// too.
			if (instance.GetType() != typeof(TInstance))
			{
				throw new ArgumentException(kereb.frgso("Expected instance type '{0}' but it was {1}.", typeof(TInstance), instance.GetType()), "instance");
			}
			skusq(writer, (TInstance)instance);
		}

		public abstract void skusq(XmlWriter writer, TInstance instance);

		public fzswn(string name, string getterName)
			: base(name, getterName)
		{
		}
	}
}
