/*
 * Base for file, item and reference attachments; Size, LastModifiedTime and IsInline each pair
 * with a Specified flag, because value types cannot be null.
 */
using System;
using System.Xml.Serialization;


namespace Rebex.Exchange
{
	internal class AttachmentType
	{
        public AttachmentIdType AttachmentId;

		public string Name;

		public string ContentType;

		public string ContentId;

		public string ContentLocation;

		public int Size;

		public bool SizeSpecified;

		public DateTime LastModifiedTime;

		public bool LastModifiedTimeSpecified;

		public bool IsInline;

		public bool IsInlineSpecified;
	}
}
