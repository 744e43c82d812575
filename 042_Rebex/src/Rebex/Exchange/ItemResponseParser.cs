using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Parses response message of an item export.
	/// </summary>
	internal class Response_ExportItems_ResponseMessage
		:
		ResponseParser<AUT>
	{
		private ZO responseMessageParser;
		private TKV itemIdParser;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="Response_ExportItems_ResponseMessage">Response_ExportItems_ResponseMessage</see> class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		public Response_ExportItems_ResponseMessage(string namespaceUri)
			:
			base(namespaceUri)
		{
			// The common response parser is created once and reused for every element not handled
			// below.
			this.responseMessageParser = ZO.SB(null);
		}

		/// <summary>
		/// Gets an instance of the
		/// <see cref="Response_ExportItems_ResponseMessage">Response_ExportItems_ResponseMessage</see>
		/// class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		/// <returns>
		/// New or existing instance of the
		/// <see cref="Response_ExportItems_ResponseMessage">Response_ExportItems_ResponseMessage</see>
		/// class taken from the pool.
		/// </returns>
		public static Response_ExportItems_ResponseMessage Get(string namespaceUri)
		{
			Response_ExportItems_ResponseMessage result = FO.B<Response_ExportItems_ResponseMessage>(namespaceUri);

			if (result == null)
			{
				result = new Response_ExportItems_ResponseMessage(namespaceUri);
				FO.N(result);
			}
			return result;
		}

		/// <summary>
		/// Parses response message.
		/// </summary>
		/// <param name="reader">XML reader.</param>
		/// <param name="data">Data.</param>
		public override void JB(XmlReader reader, AUT data)
		{
			// Get embedded reader.
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			do
			{
				// Only elements and attributes have values.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Retrieves local name of current node
					switch (reader.LocalName)
					{
						case "ItemId":
							this.itemIdParser = TKV.SB("ItemId");
							// The item id has its own subtree so its attributes and children are
							// read without disturbing the outer loop.
							data.LD = this.itemIdParser.JB(reader.ReadSubtree());
							this.QB(reader, "ItemId");
							break;

						case "Data":
							// An empty Data element leaves the payload unset instead of decoding
							// the next node.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Data holds Base64 text; malformed input makes FromBase64String
								// throw a FormatException.
								data.GD = Convert.FromBase64String(value);
							}
							break;

						default:
							// Everything else, such as status and error details, is handed to the
							// common response-message parser.
							this.responseMessageParser.JB(reader, data);
							break;
					}
				}

				// Go to next element.
				if (this.YB)
				{
					this.GB(reader);
				}
			}
				// Will go to next element but returns false if no element is found.
			while (this.FB(reader));
		}
	}

	/// <summary>
	/// Parses response message of an item upload.
	/// </summary>
	internal class Response_UploadItems_ResponseMessage
		:
		ResponseParser<OUT>
	{
		private ZO responseMessageParser;
		private TKV itemIdParser;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="Response_UploadItems_ResponseMessage">Response_UploadItems_ResponseMessage</see> class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		public Response_UploadItems_ResponseMessage(string namespaceUri)
			:
			base(namespaceUri)
		{
			// Created once so the common fields of every upload reply are parsed by the same
			// instance.
			this.responseMessageParser = ZO.SB(null);
		}

		/// <summary>
		/// Gets an instance of the
		/// <see cref="Response_UploadItems_ResponseMessage">Response_UploadItems_ResponseMessage</see>
		/// class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		/// <returns>
		/// New or existing instance of the
		/// <see cref="Response_UploadItems_ResponseMessage">Response_UploadItems_ResponseMessage</see>
		/// class taken from the pool.
		/// </returns>
		public static Response_UploadItems_ResponseMessage Get(string namespaceUri)
		{
			Response_UploadItems_ResponseMessage result = FO.B<Response_UploadItems_ResponseMessage>(namespaceUri);

			if (result == null)
			{
				result = new Response_UploadItems_ResponseMessage(namespaceUri);
				FO.N(result);
			}
			return result;
		}

		/// <summary>
		/// Parses response message.
		/// </summary>
		/// <param name="reader">XML reader.</param>
		/// <param name="data">Data.</param>
		public override void JB(XmlReader reader, OUT data)
		{
			// Get embedded reader.
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			do
			{
				// Only elements and attributes have values.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Retrieves local name of current node
					switch (reader.LocalName)
					{
						case "ItemId":
							this.itemIdParser = TKV.SB("ItemId");
							data.LD = this.itemIdParser.JB(reader.ReadSubtree());
							this.QB(reader, "ItemId");
							break;

						default:
							// Only ItemId is specific to upload; all other elements fall through
							// to the common parser.
							this.responseMessageParser.JB(reader, data);
							break;
					}
				}

				// Go to next element.
				if (this.YB)
				{
					this.GB(reader);
				}
			}
				// Will go to next element but returns false if no element is found.
			while (this.FB(reader));
		}
	}
}
