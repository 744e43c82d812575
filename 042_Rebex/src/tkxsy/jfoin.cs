/*
 * Bridges an untyped XML-writing entry point to a typed one: ehtpn checks the object's runtime
 * type, then passes the cast instance to gnimg, which subclasses implement.
 */
using System;
using System.Xml;

namespace tkxsy
{
	/// <exclude />
	internal abstract class jfoin<TInstance> : omxvq
	{
		/// <exclude />
		public abstract void gnimg(XmlWriter writer, TInstance instance);

		/// <exclude />
		public jfoin(string controlNamespace, string baseControlName) : base(controlNamespace, baseControlName) {
		}

		/// <exclude />
		public override void ehtpn(XmlWriter writer, object instance) {
			// The exact type must match, so an instance of a class derived from TInstance is
			// rejected as well.
			if (instance.GetType() != typeof(TInstance))
				throw new ArgumentException(mtnyr.ithrc("Expected instance type '{0}' but it was {1}.", (object)typeof(TInstance), (object)instance.GetType()), "instance");
			gnimg(writer, (TInstance) instance);
		}
	}
}
