/*
 * Creates shape-id entities through a shared cache keyed by change key and raw value, so that
 * equal pairs reuse one instance, and writes an entity as an empty XML element named by its raw
 * value.
 */
using System.Xml;

using Rebex.Net;

namespace Rebex.Exchange.Internal.Entities {
	internal class BasePointShapeId : IndividualBasePoint {

		#region StaticMethods

		public static BasePointShapeId Create(string rawValueAttribute, string changeKeyAttribute) {
			// The key joins change key and raw value with a slash, so a change key "k" and a value
			// "v" give "k/v".
			BasePointShapeId i = EntityCore.GetExisting<BasePointShapeId>(changeKeyAttribute + "/" + rawValueAttribute);
			if (i == null) {
				i = new BasePointShapeId(rawValueAttribute, changeKeyAttribute);
				EntityCore.Add(i);
			}
			return i;
		}
		#endregion StaticMethods

		#region Constructor

		public BasePointShapeId(string rawValueAttribute, string changeKeyAttribute) : base(rawValueAttribute, changeKeyAttribute) {
		}
		#endregion Constructor


		/// <param name="xmlWriter">
		/// The <see cref="System.Xml.XmlWriter"/> instant where this methods write.
		/// </param>
		/// <param name="requestType">
		/// The <see cref="EWSRequestType"/> of current request.
		/// </param>
		#region Write
		public void Write(XmlWriter xmlWriter, EWSRequestType requestType) {
			// A null raw value writes nothing. Otherwise the start and end calls below make an
			// element with no content, in the _xmlnsType namespace with its mapped prefix.
			if (_rawValueAttribute != null) {
				xmlWriter.WriteStartElement(XmlNamespaces.GetPrefix(_xmlnsType), _rawValueAttribute, _xmlnsType);
			}
			if (_rawValueAttribute != null) {
				xmlWriter.WriteEndElement();
			}
		}
		#endregion Write
	}
}
