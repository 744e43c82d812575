/*
 * Writes a subscribe request as EWS XML through an XmlWriter: an optional wrapping element, a
 * SubscribeToAllFolders attribute when specified, the FolderIds and EventTypes lists when
 * non-null, then Watermark. Instances are shared through SerializerCache, and each folder id is
 * handed to a cached serializer for its exact type.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
	/// <summary>
	/// See ews-soap.xsd, complexType name="SubscribeRequestType".
	/// </summary>
	internal class SubscribeRequestSerializer : ElementSerializer
	{
		private DistinguishedFolderIdSerializer distinguishedFolderIdSerializer; // DistinguishedFolderId field;
		private FolderIdSerializer folderIdSerializer; // FolderId field;
		
		/// <summary>
		/// The cache key is nsUri + "/" + name, e.g. "ns/Subscribe". The first call creates and
		/// adds an instance, and later calls with the same pair return that instance.
		/// </summary>
		public static SubscribeRequestSerializer GetInstance (string name, string nsUri)
		{
			SubscribeRequestSerializer sr = SerializerCache.Find<SubscribeRequestSerializer> (nsUri + "/" + name);
			if (sr == null)
			{
				sr = new SubscribeRequestSerializer (name, nsUri);
				SerializerCache.Add (sr);
			}
			return sr;
		}
		public SubscribeRequestSerializer (String name, String nsUri) : base(name, nsUri) { }
		
		public void Serialize (XmlWriter payloadWriter, SubscribeRequest sreq)
		{
			// With a null ElementName, nothing wraps the contents and they go into the writer's
			// current element; the check at the end must match so start and end stay balanced.
			if (ElementName != null) {
	            payloadWriter.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
			
			// Written before any child element, because XmlWriter accepts attributes only while
			// the start tag is still open.
			if (sreq.SubscribeToAllFoldersSpecified) { XmlValueWriter.WriteBoolean (payloadWriter, sreq.SubscribeToAllFolders, "SubscribeToAllFolders", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueForm.Attribute); }
		
			if (sreq.FolderIds != null) {
			    payloadWriter.WriteStartElement("t", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (BaseFolderId baseFolderId in sreq.FolderIds) {
					// Compares exact runtime types, so an item whose type is neither exactly
					// DistinguishedFolderId nor FolderId writes nothing.
					if (baseFolderId.GetType() == typeof(DistinguishedFolderId)) { 
						distinguishedFolderIdSerializer = DistinguishedFolderIdSerializer.GetInstance  ("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						distinguishedFolderIdSerializer.Serialize (payloadWriter, (DistinguishedFolderId)(object)baseFolderId);
					}
					if (baseFolderId.GetType() == typeof(FolderId)) { 
						folderIdSerializer = FolderIdSerializer.GetInstance    ("FolderId",             "http://schemas.microsoft.com/exchange/services/2006/types");
						folderIdSerializer.Serialize (payloadWriter, (FolderId)(object)baseFolderId);
					}
				}
				payloadWriter.WriteEndElement ();
			}
			if (sreq.EventTypes != null) {
			    payloadWriter.WriteStartElement ("t", "EventTypes", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (EventType eventType in sreq.EventTypes) {
					XmlValueWriter.WriteEnum (payloadWriter, eventType, "EventType", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueForm.Element);
				}
				payloadWriter.WriteEndElement ();
			}
			
			XmlValueWriter.WriteString (payloadWriter, sreq.Watermark, "Watermark", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueForm.Element);
			
		    if (ElementName != null) {
	            payloadWriter.WriteEndElement ();
            }
        }
	}
}
