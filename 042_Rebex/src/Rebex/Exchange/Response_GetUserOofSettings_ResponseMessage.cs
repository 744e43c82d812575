using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Parses <c>GetUserOofSettings</c> response message.
	/// </summary>
	internal class Response_GetUserOofSettings_ResponseMessage
		:
		ResponseParser<KZT>
	{
		private ZO responseMessageParser;
		private Response_GetUserOofSettings_OofSettings oofSettingsParser;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="Response_GetUserOofSettings_ResponseMessage">Response_GetUserOofSettings_ResponseMessage</see>
		/// class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		public Response_GetUserOofSettings_ResponseMessage(string namespaceUri)
			:
			base(namespaceUri)
		{
		}

		/// <summary>
		/// Gets an instance of the
		/// <see cref="Response_GetUserOofSettings_ResponseMessage">Response_GetUserOofSettings_ResponseMessage</see>
		/// class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		/// <returns>
		/// New or existing instance of the
		/// <see cref="Response_GetUserOofSettings_ResponseMessage">Response_GetUserOofSettings_ResponseMessage</see>
		/// class taken from the pool.
		/// </returns>
		public static Response_GetUserOofSettings_ResponseMessage Get(string namespaceUri)
		{
			// The pool is looked up by namespace URI, so each element name gets its own shared
			// parser instance.
			Response_GetUserOofSettings_ResponseMessage result = FO.B<Response_GetUserOofSettings_ResponseMessage>(namespaceUri);

			if (result == null)
			{
				result = new Response_GetUserOofSettings_ResponseMessage(namespaceUri);
				// A new parser is registered so later calls with the same URI reuse it instead of
				// allocating again.
				FO.N(result);
			}
			return result;
		}

		/// <summary>
		/// Parses response message.
		/// </summary>
		/// <param name="reader">XML reader.</param>
		/// <param name="data">Data.</param>
		public override void JB(XmlReader reader, KZT data)
		{
			// Get embedded reader.
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			// Each pass handles the current node, then the loop condition moves on until no
			// element remains.
			do
			{
				// Only elements and attributes have values.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Retrieves local name of current node
					switch (reader.LocalName)
					{
						case "ResponseMessage":
							this.responseMessageParser = ZO.SB("ResponseMessage");
							// The ResponseMessage subtree is parsed on its own reader so the
							// nested parser cannot read past the element's end.
							data.D = this.responseMessageParser.JB(reader.ReadSubtree());
							// Brings the outer reader back in step after the subtree reader
							// consumed the ResponseMessage element.
							this.QB(reader, "ResponseMessage");
							break;

						case "OofSettings":
							this.oofSettingsParser = Response_GetUserOofSettings_OofSettings.Get("OofSettings");
							data.J = this.oofSettingsParser.JB(reader.ReadSubtree());
							this.QB(reader, "OofSettings");
							break;

						case "AllowExternalOof":
							// An empty element has no text node, so reading ahead would land on
							// the next sibling; the value is left unset.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								data.L = VEE.D(value);
								// Flags that AllowExternalOof was present, so an absent element
								// stays distinguishable from a parsed default.
								data.C = true;
							}
							break;

						default:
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
