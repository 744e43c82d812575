using System;

namespace brisalix
{
	/// <summary>
	/// A base class for a conditional serializer for a specific type,
	/// serializing instance of the specific type when they are serializable.
	/// </summary>

	abstract internal class wqozn<T0>
		: hwxsq
	{

		/// <summary>
		/// When implemented in a derived class, serializes an instance of a specific type.
		/// </summary>

		public abstract void vgley(System.Xml.XmlWriter writer, T0 instance);

		/// <summary>
		/// Initializes a new instance of the <c>brisalix.wqozn{T0}</c> class.
		/// </summary>

		public wqozn(string conditionCode, string conditionExplanation)
			: base(conditionCode, conditionExplanation)
		{
		}

		/// <summary>
		/// Serializes an instance of a type.
		/// </summary>

		public override void avvyf(System.Xml.XmlWriter writer, object instance)
		{
			// Compares exact runtime types, so an instance of a class derived from T0 is rejected
			// as well as unrelated types. A null instance throws here before any check.
			if (instance.GetType() != typeof(T0))
			{
				throw new System.ArgumentException(iciim.givyb("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
			}
			vgley(writer, (T0)instance);
		}
	}

	internal class ulorl
		: hwxsq
	{
		/// <summary>
		/// Creates a shared instance of a <see cref="ulorl" /> class.
		/// </summary>

		public static ulorl akvyj(string localName, string ns)
		{
			var id = ns + "/" + localName;
			// The key is namespace, a slash, then local name; "urn:x" and "Item" give
			// "urn:x/Item".
			var info = taooa.wploa<ulorl>(id);

			if (info == null)
			{
				// Registered on first request, so later calls with the same pair reuse this
				// instance.
				info = new ulorl(localName, ns);
				taooa.ipcex(info);
			}

			return info;
		}

		/// <summary>
		/// Initializes a new instance of the <c>brisalix.ulorl</c> class.
		/// </summary>

		public ulorl(string localName, string ns)
			: base(localName, ns)
		{
		}

		/// <summary>
		/// Performs serialization of the element to XML.
		/// </summary>

		public void xjung(System.Xml.XmlWriter writer, gocsa instance)
		{
			if (ncfjp != null)
			{
				// Start and end share the same test, so the element is written empty or not at
				// all.
				writer.WriteStartElement(eiqvt.mtaps(faczi), ncfjp, faczi);
			}

			if (ncfjp != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
