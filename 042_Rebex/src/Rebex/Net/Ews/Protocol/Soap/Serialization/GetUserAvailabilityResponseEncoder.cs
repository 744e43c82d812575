/*
 * Writes a GetUserAvailabilityResponse as XML: the free/busy responses go inside a
 * FreeBusyResponseArray wrapper, with each item passed to the FreeBusyResponseType encoder,
 * followed by an optional SuggestionsResponse. Each null member is left out, and the outer element
 * is written only when an element name was set.
 */
using System.Xml;
using Rebex;

namespace Rebex.Net.Ews.Protocol.Soap.Serialization {
	using Rebex.Net.Ews.Protocol.Soap;
	using static Rebex.Net.Ews.Protocol.Soap.Serialization.XmlUtils;
	
	internal class GetUserAvailabilityResponseEncoder : BaseEncoder<GetUserAvailabilityResponse> {
		private FreeBusyResponseTypeEncoder _FreeBusyResponseTypeEncoder_ = null;
		private SuggestionsResponseTypeEncoder _SuggestionsResponseTypeEncoder_ = null;

		public static GetUserAvailabilityResponseEncoder GetInstance(string name, string ns) {
			var encoder = ReferenceEncoderRegistrar.GetInstance<GetUserAvailabilityResponseEncoder>(ns + "/" + name);
			if (encoder == null) {
				encoder = new GetUserAvailabilityResponseEncoder(name, ns);
				ReferenceEncoderRegistrar.RegisterEncoder(encoder);
			}
			return encoder;
		}

		public GetUserAvailabilityResponseEncoder(string elementName, string elementNs) : base(elementName, elementNs) {
		}

		public override void Serialize(XmlWriter writer, GetUserAvailabilityResponse data) {
			if (elementName != null) {
				writer.WriteStartElement(Constants.Prefix(elementNs), elementName, elementNs);
			}
			// A null array omits the wrapper, while an empty array still writes an empty
			// FreeBusyResponseArray element.
			if (data.FreeBusyResponseArray != null) {
				// The prefix is fixed as "m" here, rather than taken from Constants.Prefix as it
				// is for the outer element.
				writer.WriteStartElement("m", "FreeBusyResponseArray", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (var item in data.FreeBusyResponseArray) {
					// Every item fetches the encoder with the same name and namespace, so each
					// lookup uses the same key.
					_FreeBusyResponseTypeEncoder_ = FreeBusyResponseTypeEncoder.GetInstance("FreeBusyResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
					_FreeBusyResponseTypeEncoder_.Serialize(writer, item);
				}
				writer.WriteEndElement();
			}
			if (data.SuggestionsResponse != null) {
				_SuggestionsResponseTypeEncoder_ = SuggestionsResponseTypeEncoder.GetInstance("SuggestionsResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
				_SuggestionsResponseTypeEncoder_.Serialize(writer, data.SuggestionsResponse);
			}
			if (elementName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
