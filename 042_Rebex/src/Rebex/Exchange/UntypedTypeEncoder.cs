/*
 * Checks that an untyped object's runtime type is exactly D before passing it to the typed
 * EncodeObject overload.
 */
using System;
using System.Xml;


namespace Rebex.Exchange
{
	internal abstract class UntypedTypeEncoder<D> : TypeEncoder
	{
		public UntypedTypeEncoder(string Namespace, string TypeName)
			: base(Namespace, TypeName) { }

		public override void EncodeObject(XmlWriter writer, object instance)
		{
			// This is an exact match, so instances of types derived from D are rejected too.
			if (instance.GetType() != typeof(D))
				throw new ArgumentException(string.Format("Expected instance type '{0}' but it was {1}.", typeof(D), instance.GetType()), "instance");

			EncodeObject(writer, (D)instance);
		}

		public abstract void EncodeObject(XmlWriter writer, D instance);
	}
}
