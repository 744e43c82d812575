/*
 * Maps several XML response bodies onto their objects, one reader class per type. Attachment ids
 * are read in a chain: AttachmentIdReader takes the root item fields and passes other elements to
 * RequestAttachmentIdReader, which takes Id and passes the rest to BaseIdReader. RangesReader
 * gathers Range children into an OccurrencesRange array and defers other names to
 * RangesBaseReader. The unified messaging PIN readers send common response elements to
 * ResponseMessageReader, and two of them parse a nested PinInfo block with PinInfoReader. Every
 * reader is obtained through GetInstance, which registers a new instance for an element name when
 * the shared handler has none.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace Rebex.Net
{
	/// <summary>
	/// Reads the Id element itself and gives every other element or attribute to BaseIdReader,
	/// writing all values into the same object.
	/// </summary>
	internal class RequestAttachmentIdReader : XmlBodyReader<RequestAttachmentId>
	{
		private BaseIdReader idReader;

		/// <summary>
		/// Asks the shared handler for an instance under elementName and, when it returns null,
		/// builds and registers one so a later lookup with that name can find it; every GetInstance
		/// below follows the same steps.
		/// </summary>
		public static RequestAttachmentIdReader GetInstance(string elementName)
		{
			var result = SharedMappingHandler.Get<RequestAttachmentIdReader>(elementName);
			if (result == null)
			{
				result = new RequestAttachmentIdReader(elementName);
				SharedMappingHandler.Add(result);
			}

			return result;
		}

		public RequestAttachmentIdReader(string elementName)
			: base(elementName)
		{
			// Created once per reader and used for every element not named Id.
			idReader = BaseIdReader.GetInstance(null);
		}

		/// <summary>
		/// Skips its own start tag when positioned on it, then visits each child until
		/// HasMoreChildren reports none, stepping the reader when AdvanceAfterElement is true. Each
		/// ReadBody below loops the same way.
		/// </summary>
		public override void ReadBody(XmlReader reader, RequestAttachmentId obj)
		{
			if (IsOurStartElement(reader))
				ReadNext(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Id")
					{
						obj.Id = reader.ReadContentAsString();
					}
					else
					{
						idReader.ParseElement(reader, obj);
					}
				}

				if (AdvanceAfterElement)
					ReadNext(reader);
			}
			while (HasMoreChildren(reader));
		}
	}

	internal class AttachmentIdReader : XmlBodyReader<AttachmentId>
	{
		private RequestAttachmentIdReader requestIdReader;

		public static AttachmentIdReader GetInstance(string elementName)
		{
			var result = SharedMappingHandler.Get<AttachmentIdReader>(elementName);
			if (result == null)
			{
				result = new AttachmentIdReader(elementName);
				SharedMappingHandler.Add(result);
			}

			return result;
		}

		public AttachmentIdReader(string elementName)
			: base(elementName)
		{
			requestIdReader = RequestAttachmentIdReader.GetInstance(null);
		}

		public override void ReadBody(XmlReader reader, AttachmentId obj)
		{
			if (IsOurStartElement(reader))
				ReadNext(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "RootItemId":
							obj.RootItemId = reader.ReadContentAsString();
							break;
						case "RootItemChangeKey":
							obj.RootItemChangeKey = reader.ReadContentAsString();
							break;
						default:
							// Any name other than the two root item fields goes down the chain, so
							// Id and the base id fields are filled through
							// RequestAttachmentIdReader and BaseIdReader.
							requestIdReader.ReadBody(reader, obj);
							break;
					}
				}

				if (AdvanceAfterElement)
					ReadNext(reader);
			}
			while (HasMoreChildren(reader));
		}
	}

	/// <summary>
	/// Fills a RangesData from a list of Range children plus whatever RangesBaseReader handles.
	/// </summary>
	internal class RangesReader : XmlBodyReader<RangesData>
	{
		private RangesBaseReader baseReader;
		private RangeReader rangeReader;

		public static RangesReader GetInstance(string elementName)
		{
			var result = SharedMappingHandler.Get<RangesReader>(elementName);
			if (result == null)
			{
				result = new RangesReader(elementName);
				SharedMappingHandler.Add(result);
			}

			return result;
		}

		public RangesReader(string elementName)
			: base(elementName)
		{
			baseReader = RangesBaseReader.GetInstance(null);
		}

		public override void ReadBody(XmlReader reader, RangesData obj)
		{
			if (IsOurStartElement(reader))
				ReadNext(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Ranges")
					{
						// The subtree keeps the loop inside the Ranges element; each Range child
						// gets a further subtree so RangeReader parses one range at a time, and
						// other children are stepped over.
						var enumReader = reader.ReadSubtree();
						var list = new List<OccurrencesRange>();

						while (BeginRead(enumReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								if (enumReader.LocalName == "Range")
								{
									// Looked up per Range entry rather than in the constructor.
									rangeReader = RangeReader.GetInstance("Range");
									list.Add(rangeReader.Read(enumReader.ReadSubtree()));
									ReadToEndTag(reader, "Range");
								}
							}
							ReadNext(enumReader);
						}

						// A Ranges element with no Range children leaves an empty array; a missing
						// Ranges element leaves the property untouched.
						obj.Ranges = list.ToArray();
					}
					else
					{
						baseReader.ReadBody(reader, obj);
					}
				}

				if (AdvanceAfterElement)
					ReadNext(reader);
			}
			while (HasMoreChildren(reader));
		}
	}

	internal class RangeReader : XmlBodyReader<OccurrencesRange>
	{
		public static RangeReader GetInstance(string elementName)
		{
			var result = SharedMappingHandler.Get<RangeReader>(elementName);
			if (result == null)
			{
				result = new RangeReader(elementName);
				SharedMappingHandler.Add(result);
			}

			return result;
		}

		public RangeReader(string elementName)
			: base(elementName)
		{
		}

		public override void ReadBody(XmlReader reader, OccurrencesRange obj)
		{
			if (IsOurStartElement(reader))
				ReadNext(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// Each Specified flag records that its element was present, so a caller
						// can tell a sent value from the type's default; names not listed leave
						// both untouched.
						case "Start":
							obj.Start = reader.ReadContentAsDateTime();
							obj.StartSpecified = true;
							break;
						case "End":
							obj.End = reader.ReadContentAsDateTime();
							obj.EndSpecified = true;
							break;
						case "Count":
							// The ReadContentAs methods parse XML Schema forms, so Count must be a
							// valid xs:int or the call throws, and CompareOriginalStartTime
							// accepts true, false, 1 or 0.
							obj.Count = reader.ReadContentAsInt();
							obj.CountSpecified = true;
							break;
						case "CompareOriginalStartTime":
							obj.CompareOriginalStartTime = reader.ReadContentAsBoolean();
							obj.CompareOriginalStartTimeSpecified = true;
							break;
					}
				}

				if (AdvanceAfterElement)
					ReadNext(reader);
			}
			while (HasMoreChildren(reader));
		}
	}

	/// <summary>
	/// Fills a PIN info response: a PinInfo child is parsed into UMPinInfo and everything else goes
	/// to ResponseMessageReader.
	/// </summary>
	internal class ReadGetUMPinInfo : XmlBodyReader<UMPinInfoResponse>
	{
		private ResponseMessageReader responseReader;
		private PinInfoReader pinInfoReader;

		public static ReadGetUMPinInfo GetInstance(string elementName)
		{
			var result = SharedMappingHandler.Get<ReadGetUMPinInfo>(elementName);
			if (result == null)
			{
				result = new ReadGetUMPinInfo(elementName);
				SharedMappingHandler.Add(result);
			}

			return result;
		}

		public ReadGetUMPinInfo(string elementName)
			: base(elementName)
		{
			responseReader = ResponseMessageReader.GetInstance(null);
		}

		public override void ReadBody(XmlReader reader, UMPinInfoResponse obj)
		{
			if (IsOurStartElement(reader))
				ReadNext(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "PinInfo")
					{
						// The subtree limits PinInfoReader to the PinInfo block, and moving the
						// outer reader to its end tag lets the loop continue with the next
						// sibling.
						pinInfoReader = PinInfoReader.GetInstance("PinInfo");
						obj.PinInfo = pinInfoReader.Read(reader.ReadSubtree());
						ReadToEndTag(reader, "PinInfo");
					}
					else
					{
						responseReader.ReadBody(reader, obj);
					}
				}

				if (AdvanceAfterElement)
					ReadNext(reader);
			}
			while (HasMoreChildren(reader));
		}
	}

	internal class PinInfoReader : XmlBodyReader<UMPinInfo>
	{
		public static PinInfoReader GetInstance(string elementName)
		{
			var result = SharedMappingHandler.Get<PinInfoReader>(elementName);
			if (result == null)
			{
				result = new PinInfoReader(elementName);
				SharedMappingHandler.Add(result);
			}

			return result;
		}

		public PinInfoReader(string elementName)
			: base(elementName)
		{
		}

		public override void ReadBody(XmlReader reader, UMPinInfo obj)
		{
			if (IsOurStartElement(reader))
				ReadNext(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "PIN":
							{
								// An empty element leaves the property at its previous value;
								// otherwise Read steps onto the text node whose Value is taken.
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									var stringValue = reader.Value;
									obj.Pin = stringValue;
								}
								break;
							}
						case "IsValid":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									var stringValue = reader.Value;
									// Convert.ToBoolean accepts only true or false in any letter
									// case, so a value such as 1 throws FormatException; the flags
									// below are parsed the same way.
									obj.IsValid = System.Convert.ToBoolean(stringValue);
								}
								break;
							}
						case "PinExpired":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									var stringValue = reader.Value;
									obj.PinExpired = System.Convert.ToBoolean(stringValue);
								}
								break;
							}
						case "LockedOut":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									var stringValue = reader.Value;
									obj.LockedOut = System.Convert.ToBoolean(stringValue);
								}
								break;
							}
						case "FirstTimeUser":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									var stringValue = reader.Value;
									obj.FirstTimeUser = System.Convert.ToBoolean(stringValue);
								}
								break;
							}
					}
				}

				if (AdvanceAfterElement)
					ReadNext(reader);
			}
			while (HasMoreChildren(reader));
		}
	}

	/// <summary>
	/// Has no elements of its own: each child goes to ResponseMessageReader, so the result holds
	/// only the common response fields.
	/// </summary>
	internal class ReadUMMailboxInit : XmlBodyReader<UMMailboxInitResponse>
	{
		private ResponseMessageReader responseReader;

		public static ReadUMMailboxInit GetInstance(string elementName)
		{
			var result = SharedMappingHandler.Get<ReadUMMailboxInit>(elementName);
			if (result == null)
			{
				result = new ReadUMMailboxInit(elementName);
				SharedMappingHandler.Add(result);
			}

			return result;
		}

		public ReadUMMailboxInit(string elementName)
			: base(elementName)
		{
			responseReader = ResponseMessageReader.GetInstance(null);
		}

		public override void ReadBody(XmlReader reader, UMMailboxInitResponse obj)
		{
			if (IsOurStartElement(reader))
				ReadNext(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					responseReader.ReadBody(reader, obj);
				}

				if (AdvanceAfterElement)
					ReadNext(reader);
			}
			while (HasMoreChildren(reader));
		}
	}

	/// <summary>
	/// Same shape as ReadGetUMPinInfo but fills a UMPinValidationResponse; pinInfoReader is set
	/// only when a PinInfo element is met, not in the constructor.
	/// </summary>
	internal class ReadUMPinValidation : XmlBodyReader<UMPinValidationResponse>
	{
		private ResponseMessageReader responseReader;
		private PinInfoReader pinInfoReader;

		public static ReadUMPinValidation GetInstance(string elementName)
		{
			var result = SharedMappingHandler.Get<ReadUMPinValidation>(elementName);
			if (result == null)
			{
				result = new ReadUMPinValidation(elementName);
				SharedMappingHandler.Add(result);
			}

			return result;
		}

		public ReadUMPinValidation(string elementName)
			: base(elementName)
		{
			responseReader = ResponseMessageReader.GetInstance(null);
		}

		public override void ReadBody(XmlReader reader, UMPinValidationResponse obj)
		{
			if (IsOurStartElement(reader))
				ReadNext(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "PinInfo")
					{
						pinInfoReader = PinInfoReader.GetInstance("PinInfo");
						obj.PinInfo = pinInfoReader.Read(reader.ReadSubtree());
						ReadToEndTag(reader, "PinInfo");
					}
					else
					{
						responseReader.ReadBody(reader, obj);
					}
				}

				if (AdvanceAfterElement)
					ReadNext(reader);
			}
			while (HasMoreChildren(reader));
		}
	}

	/// <summary>
	/// Like ReadUMMailboxInit, passes every child to ResponseMessageReader.
	/// </summary>
	internal class ReadGetUMPinReset : XmlBodyReader<UMPinResetResponse>
	{
		private ResponseMessageReader responseReader;

		public static ReadGetUMPinReset GetInstance(string elementName)
		{
			var result = SharedMappingHandler.Get<ReadGetUMPinReset>(elementName);
			if (result == null)
			{
				result = new ReadGetUMPinReset(elementName);
				SharedMappingHandler.Add(result);
			}

			return result;
		}

		public ReadGetUMPinReset(string elementName)
			: base(elementName)
		{
			responseReader = ResponseMessageReader.GetInstance(null);
		}

		public override void ReadBody(XmlReader reader, UMPinResetResponse obj)
		{
			if (IsOurStartElement(reader))
				ReadNext(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					responseReader.ReadBody(reader, obj);
				}

				if (AdvanceAfterElement)
					ReadNext(reader);
			}
			while (HasMoreChildren(reader));
		}
	}

	/// <summary>
	/// Like ReadUMMailboxInit, passes every child to ResponseMessageReader.
	/// </summary>
	internal class ReadUMPinSave : XmlBodyReader<UMPinSaveResponse>
	{
		private ResponseMessageReader responseReader;

		public static ReadUMPinSave GetInstance(string elementName)
		{
			var result = SharedMappingHandler.Get<ReadUMPinSave>(elementName);
			if (result == null)
			{
				result = new ReadUMPinSave(elementName);
				SharedMappingHandler.Add(result);
			}

			return result;
		}

		public ReadUMPinSave(string elementName)
			: base(elementName)
		{
			responseReader = ResponseMessageReader.GetInstance(null);
		}

		public override void ReadBody(XmlReader reader, UMPinSaveResponse obj)
		{
			if (IsOurStartElement(reader))
				ReadNext(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					responseReader.ReadBody(reader, obj);
				}

				if (AdvanceAfterElement)
					ReadNext(reader);
			}
			while (HasMoreChildren(reader));
		}
	}
}
