using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Parses <c>OofSettings</c> element.
	/// </summary>
	internal class Response_GetUserOofSettings_OofSettings
		:
		ResponseParser<VZT>
	{
		private YFV durationParser;
		private JFV replyParser;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="Response_GetUserOofSettings_OofSettings">Response_GetUserOofSettings_OofSettings</see> class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		public Response_GetUserOofSettings_OofSettings(string namespaceUri)
			:
			base(namespaceUri)
		{
		}

		/// <summary>
		/// Gets an instance of the
		/// <see cref="Response_GetUserOofSettings_OofSettings">Response_GetUserOofSettings_OofSettings</see>
		/// class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		/// <returns>
		/// New or existing instance of the
		/// <see cref="Response_GetUserOofSettings_OofSettings">Response_GetUserOofSettings_OofSettings</see>
		/// class taken from the pool.
		/// </returns>
		public static Response_GetUserOofSettings_OofSettings Get(string namespaceUri)
		{
			// Parsers are pooled per namespace URI; the same instance serves every OofSettings
			// element.
			Response_GetUserOofSettings_OofSettings result = FO.B<Response_GetUserOofSettings_OofSettings>(namespaceUri);

			if (result == null)
			{
				result = new Response_GetUserOofSettings_OofSettings(namespaceUri);
				FO.N(result);
			}
			return result;
		}

		/// <summary>
		/// Parses <c>OofSettings</c> element.
		/// </summary>
		/// <param name="reader">XML reader.</param>
		/// <param name="data">Data.</param>
		public override void JB(XmlReader reader, VZT data)
		{
			// Get embedded reader.
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			// Elements not named in the switch are skipped, so unknown children do not stop
			// parsing.
			do
			{
				// Only elements and attributes have values.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Retrieves local name of current node
					switch (reader.LocalName)
					{
						case "OofState":
							// An empty OofState leaves the state unset rather than parsing the
							// following node as its value.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								data.D = KEE.D(value);
							}
							break;

						case "ExternalAudience":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								data.J = VEE.D(value);
							}
							break;

						case "Duration":
							this.durationParser = YFV.SB("Duration");
							// Duration is parsed from its own subtree so its children are not
							// mistaken for OofSettings fields.
							data.L = this.durationParser.JB(reader.ReadSubtree());
							this.QB(reader, "Duration");
							break;

						case "InternalReply":
							// InternalReply and ExternalReply share one parser field; each case
							// fetches the pooled parser for its own element name before use.
							this.replyParser = JFV.SB("InternalReply");
							data.C = this.replyParser.JB(reader.ReadSubtree());
							this.QB(reader, "InternalReply");
							break;

						case "ExternalReply":
							this.replyParser = JFV.SB("ExternalReply");
							// The result goes to a different field than InternalReply even though
							// the parser type is the same.
							data.Q = this.replyParser.JB(reader.ReadSubtree());
							this.QB(reader, "ExternalReply");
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
