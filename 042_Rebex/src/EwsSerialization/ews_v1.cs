/*
 * Writes availability response objects as XML. A GetUserAvailabilityResponse writes a
 * FreeBusyResponseArray of free/busy responses plus an optional suggestions response. Each
 * FreeBusyResponse hands its response message and free/busy view to their own serializers. Each
 * serializer comes from a static GetSerializer that reuses a cached instance keyed by namespace
 * and element name, and creates and caches one when none is found. Serialize writes a wrapping
 * element only when ElementName is non-null, and skips null child values instead of writing them.
 */
using EwsSerialization;

using Rebex;
using Rebex.Mail;
using Rebex.Net;

using System.Xml;
using System.Xml.Schema;


namespace EwsSerialization
{
	/// <summary>
	/// Writes a <see cref="FreeBusyResponse" /> object as XML.
	/// </summary>
	internal class FreeBusyResponseSerializer : XmlSerializerBase<FreeBusyResponse>
	{
		#region Property fields

		private ResponseMessageSerializer responseMessageSerializer;
		private FreeBusyViewSerializer freeBusyViewSerializer;
		#endregion

		public static FreeBusyResponseSerializer GetSerializer(string p0, string p1)
		{
			FreeBusyResponseSerializer x = SerializerCache.Get<FreeBusyResponseSerializer>($"{p1}/{p0}");
			if (x == null)
			{
				x = new FreeBusyResponseSerializer(p0, p1);
				SerializerCache.Add(x);
			}
			return x;
		}

		public FreeBusyResponseSerializer(string p0, string p1) : base(p0, p1)
		{
			
		}

		public override void Serialize(XmlWriter p0, FreeBusyResponse p1)
		{
			// The start here and the end below both test ElementName, so the wrapper is either
			// fully written or fully left out and the elements stay balanced.
			if (ElementName != null)
			{
				p0.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
			}

			if (p1.ResponseMessage != null)
			{
				// The child serializer is fetched from the cache on every call, so the field holds
				// only the one used most recently.
				responseMessageSerializer = ResponseMessageSerializer.GetSerializer("ResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
				responseMessageSerializer.Serialize(p0, p1.ResponseMessage);
			}
			
			if (p1.FreeBusyView != null)
			{
				freeBusyViewSerializer = FreeBusyViewSerializer.GetSerializer("FreeBusyView", "http://schemas.microsoft.com/exchange/services/2006/messages");
				freeBusyViewSerializer.Serialize(p0, p1.FreeBusyView);
			}

			// Closes the wrapper opened above, after all children are written.
			if (ElementName != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	
	/// <summary>
	/// Writes a <see cref="GetUserAvailabilityResponse" /> object as XML.
	/// </summary>
	internal class GetUserAvailabilityResponseSerializer : XmlSerializerBase<GetUserAvailabilityResponse>
	{
		#region Property fields

		private FreeBusyResponseSerializer freeBusyResponseSerializer;
		private SuggestionsResponseSerializer suggestionsResponseSerializer;
		#endregion

		public static GetUserAvailabilityResponseSerializer GetSerializer(string p0, string p1)
		{
			GetUserAvailabilityResponseSerializer x = SerializerCache.Get<GetUserAvailabilityResponseSerializer>($"{p1}/{p0}");
			if (x == null)
			{
				x = new GetUserAvailabilityResponseSerializer(p0, p1);
				SerializerCache.Add(x);
			}
			return x;
		}

		public GetUserAvailabilityResponseSerializer(string p0, string p1) : base(p0, p1)
		{
			
		}

		public override void Serialize(XmlWriter p0, GetUserAvailabilityResponse p1)
		{
			if (ElementName != null)
			{
				p0.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
			}
			
			if (p1.FreeBusyResponses != null)
			{
				// A non-null but empty collection still writes an empty FreeBusyResponseArray
				// element, while a null collection writes nothing.
				p0.WriteStartElement("m", "FreeBusyResponseArray", "http://schemas.microsoft.com/exchange/services/2006/messages");
				
				foreach (var freeBusyResponse in p1.FreeBusyResponses)
				{
					// Every item is written as a FreeBusyResponse element in the messages
					// namespace, with the cached serializer reused for each one.
					freeBusyResponseSerializer = FreeBusyResponseSerializer.GetSerializer("FreeBusyResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
					freeBusyResponseSerializer.Serialize(p0, freeBusyResponse);
				}

				p0.WriteEndElement();
			}

			if (p1.SuggestionsResponse != null)
			{
				// The suggestions response is written after the free/busy array, keeping that
				// child order in the output.
				suggestionsResponseSerializer = SuggestionsResponseSerializer.GetSerializer("SuggestionsResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
				suggestionsResponseSerializer.Serialize(p0, p1.SuggestionsResponse);
			}

			if (ElementName != null)
			{
				p0.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a <see cref="DirectoryObjectReference" /> object as XML.
	/// </summary>
	internal class DirectoryObjectReferenceSerializer : XmlSerializerBase<DirectoryObjectReference>
	{
		public static DirectoryObjectReferenceSerializer GetSerializer(string p0, string p1)
		{
			DirectoryObjectReferenceSerializer x = SerializerCache.Get<DirectoryObjectReferenceSerializer>($"{p1}/{p0}");
			if (x == null)
			{
				x = new DirectoryObjectReferenceSerializer(p0, p1);
				SerializerCache.Add(x);
			}
			return x;
		}

		public DirectoryObjectReferenceSerializer(string p0, string p1) : base(p0, p1)
		{
			
		}

		public override void Serialize(XmlWriter p0, DirectoryObjectReference p1)
		{
			if (ElementName != null)
			{
				p0.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
			}
			
			// The id element is written in the types namespace rather than the messages namespace,
			// and XmlNullHandling.Omit is passed as the null handling for the id.
			XmlValueWriter.WriteElementString(p0, p1.ExternalDirectoryObjectId, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNullHandling.Omit);

			if (ElementName != null)
			{
				p0.WriteEndElement();
			}
		}
	}
}
