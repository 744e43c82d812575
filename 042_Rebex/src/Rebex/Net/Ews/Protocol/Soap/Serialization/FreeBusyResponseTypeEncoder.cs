/*
 * Writes a FreeBusyResponseType as XML by handing its two optional parts to their own encoders,
 * each obtained through its GetInstance. The wrapper element is written only when an element name
 * was given, and the parts inside it keep a fixed order: ResponseMessage first, then FreeBusyView.
 */
using System.Xml;
using Rebex;

namespace Rebex.Net.Ews.Protocol.Soap.Serialization {
	using Rebex.Net.Ews.Protocol.Soap;
	using static Rebex.Net.Ews.Protocol.Soap.Serialization.XmlUtils;
	
	internal class FreeBusyResponseTypeEncoder : BaseEncoder<FreeBusyResponseType> {
		/// <summary>
		/// Holds the child encoder most recently fetched; Serialize overwrites it on each use, so
		/// its value between calls is not relied on.
		/// </summary>
		private ResponseMessageTypeEncoder _ResponseMessageTypeEncoder_ = null;
		private FreeBusyViewTypeEncoder _FreeBusyViewTypeEncoder_ = null;

		public static FreeBusyResponseTypeEncoder GetInstance(string name, string ns) {
			var encoder = ReferenceEncoderRegistrar.GetInstance<FreeBusyResponseTypeEncoder>(ns + "/" + name);
			if (encoder == null) {
				encoder = new FreeBusyResponseTypeEncoder(name, ns);
				ReferenceEncoderRegistrar.RegisterEncoder(encoder);
			}
			return encoder;
		}

		public FreeBusyResponseTypeEncoder(string elementName, string elementNs) : base(elementName, elementNs) {
		}

		public override void Serialize(XmlWriter writer, FreeBusyResponseType data) {
			if (elementName != null) {
				writer.WriteStartElement(Constants.Prefix(elementNs), elementName, elementNs);
			}
			// A null part is skipped entirely, so no empty element is written for it.
			if (data.ResponseMessage != null) {
				_ResponseMessageTypeEncoder_ = ResponseMessageTypeEncoder.GetInstance("ResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
				_ResponseMessageTypeEncoder_.Serialize(writer, data.ResponseMessage);
			}
			if (data.FreeBusyView != null) {
				_FreeBusyViewTypeEncoder_ = FreeBusyViewTypeEncoder.GetInstance("FreeBusyView", "http://schemas.microsoft.com/exchange/services/2006/messages");
				_FreeBusyViewTypeEncoder_.Serialize(writer, data.FreeBusyView);
			}
			if (elementName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
