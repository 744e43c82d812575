/*
 * Keeps one shared instance per namespace and name, and writes it as an empty XML element.
 */
using System.Xml;

using Rebex;
using Rebex.Net;

namespace Rebex.Mail.Ews.Protocol
{
	internal class EwsSimpleType : EwsTypeBase
	{
		#region Create
		/// <exclude/>
		new public static EwsSimpleType GetOrCreate(string name, string xmlns)
		{
			// The lookup key is namespace, slash, name, so xmlns "a" and name "b" give "a/b".
			EwsSimpleType value = EwsTypeRegistry.Find<EwsSimpleType>(xmlns + @"/" + name);
			if (value == null)
			{
				// Registering on a miss lets later calls reuse this instance.
				value = new EwsSimpleType(name, xmlns);
				EwsTypeRegistry.Register(value);
			}
			return value;
		}
		#endregion
		#region Constructor
		/// <exclude/>
		public EwsSimpleType(string name, string @ns)
			: base(name, @ns)
		{

		}
		#endregion
		#region Write Xml
		/// <exclude/>
		public void WriteXml(XmlWriter writer, EwsVersion ewsVersion)
		{
			// Without an element name nothing is written; otherwise the start and end tags pair up
			// with no content between them.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
		#endregion
	}
}
