/*
 * Exchange version types are shared per namespace and name through a registry, and can write an
 * empty element named by their value.
 */
using System.Xml;
using Rebex.Net;

namespace Rebex.Net
{
	internal class ExchangeVersionType : BaseServerVersionInfo
	{
		public static ExchangeVersionType Create(string name, string ns)
		{
			// The lookup key is the namespace, a slash, then the name.
			ExchangeVersionType instance = LazyLoader.GetXsiType<ExchangeVersionType>(ns + "/" + name);
			if (instance == null)
			{
				instance = new ExchangeVersionType(name, ns);
				LazyLoader.AddXsiType(instance);
			}
			return instance;
		}

		public ExchangeVersionType(string name, string ns) : base(name, ns)
		{
		}

		public void Store(XmlWriter xw, QueryParameters parameters)
		{
			// When Value is null nothing is written, so start and end elements stay paired.
			if (Value != null)
			{
				xw.WriteStartElement(Utils.GetAttrStr(Xmlns), Value, Xmlns);
			}

			if (Value != null)
			{
				xw.WriteEndElement();
			}
		}
	}
}
