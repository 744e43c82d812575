using System;




using System.Xml;

namespace ngdbf {
	/// <summary>
	/// Abstract base class for typed sub-elements.
	/// </summary>

	internal abstract class lekrt<TInstance> : jtqdp
	{
		public abstract void zfycb(XmlWriter writer, TInstance instance);

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ngdbf.lekrt`1" /> class.
		/// </summary>

		/// <param name="name">Identifier of the type.</param>

		/// <param name="xmlNamespace">XML namespace.</param>

		public lekrt(string name, string xmlNamespace)
			: base(name, xmlNamespace)
		{
		}

		public override void vtlqx(XmlWriter writer, object instance)
		{
			// Exact match: subclasses of TInstance are rejected too; a null instance throws from
			// GetType first.
			if (instance.GetType() != typeof(TInstance))
			{
				throw new ArgumentException(zijxw.aenma("Expected instance type '{0}' but it was {1}.", typeof(TInstance), instance.GetType()), "instance");
			}

			// The cast cannot fail after the exact-type check.
			zfycb(writer, (TInstance)instance);
		}
	}
}
