using System;
using System.Xml;
using Rebex.IO;
using Rebex.Net;

namespace msvcr
{
	/// <summary>
	///	A type-strict version of <see cref="msvcr.xrqms"/>.
	/// </summary>
	internal abstract class qfwey<T0>: xrqms
	{
		/// <summary>
		/// Writes <typeparamref name="T0"/> using the provided writer.
		/// </summary>
		public abstract void bmkjs(System.Xml.XmlWriter writer, T0 instance);

		public qfwey(string namespaceUri, string localName): base(namespaceUri, localName)
		{
		}

		/// <summary>
		/// Writes <typeparamref name="T0"/> passed in an <b>instance</b> parameter
		///	using the provided writer.
		/// </summary>
		public override void hiwbu(System.Xml.XmlWriter writer, object instance)
		{
			// Requires the exact runtime type, so instances of classes derived from T0 are
			// rejected too; a null instance throws from GetType before this check.
			if (instance.GetType() != typeof(T0))
				throw new System.ArgumentException(xrlmj.altpd("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");

			this.bmkjs(writer, (T0)instance);
		}
	}
}
