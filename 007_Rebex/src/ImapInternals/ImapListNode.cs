using System;
using System.Collections;
using System.Text;

using Rebex.Net;
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace ImapInternals
{
	/// <summary>
	/// Represents an IMAP nested list node.
	/// </summary>
	internal class ImapListNode
	{
		private readonly ArrayList _nodes;
	    private readonly Encoding _encoding;

		/// <summary>
		/// Gets the number of nodes in the current nested list node.
		/// </summary>
		/// <value>The number of nodes in the current nested list node.</value>
		public int Count
		{
			get
			{
				return this._nodes.Count;
			}
		}


		/// <summary>
		/// Gets node of the current nested list node.
		/// </summary>
		/// <param name="node">Index of node to get [0, Count - 1].</param>
		/// <returns>Node ([<see cref="ImapListNode"/>] | <see cref="byte"/>[] | <see cref="string"/> | <value>null</value>).</returns>
		public object GetNode(int node)
		{
			return this._nodes[node];
		}

		/// <summary>
		/// Gets node of the current nested list node converted to string.
		/// </summary>
		/// <param name="node">Index of node to get [0, Count - 1].</param>
		/// <returns><see cref="string"/> | <value>null</value>.</returns>
		public string GetString(int node)
		{
			return NodeToString(this._nodes[node], this._encoding);
		}

		/// <summary>
		/// Gets node of the current nested list node converted to string.
		/// </summary>
		/// <param name="node">Index of node to get [0, Count - 1].</param>
		/// <param name="decodeMime"><value>true</value> to convert all MIME encoded words in a string to decoded equivalents.</param>
		/// <returns><see cref="string"/> | <value>null</value>.</returns>
		public string GetString(int node, bool decodeMime)
		{
			string result = GetString(node);

			if (decodeMime && result != null)
				result = MimeHeader.DecodeMimeHeader(result);

			return result;
		}

		/// <summary>
		/// Gets node of any type.
		/// </summary>
		/// <param name="node">Any node.</param>
		/// <param name="encoding"><see cref="Encoding"/> object to use when converting node to string.</param>
		/// <returns><see cref="string"/> | <value>null</value>.</returns>
		public static string NodeToString(object node, Encoding encoding)
		{
			// node as a string
			string str_node = node as string;
			if (str_node != null)
				return str_node;

			// node as byte[]
			byte[] bytes = node as byte[];
			if (bytes != null)
				return encoding.GetString(bytes, 0, bytes.Length);

			// no match
			return null;
		}

		/// <summary>
		/// Creates a new <see cref="ImapListNode"/> from the server response stored in a <see cref="string"/>.
		/// </summary>
		/// <param name="source">Data from the server.</param>
		/// <param name="syncLiterals">Collection of synchronizing literals received from the server.</param>
		/// <param name="encoding"><see cref="Encoding"/> object to use for parsing.</param>
		/// <returns>Top level <see cref="ImapListNode"/> of the message.</returns>
        public static ImapListNode Parse(string source, ImapResponse syncLiterals, Encoding encoding)
		{
			ResponseTokenizer parser = new ResponseTokenizer(source);

            return new ImapListNode(parser, syncLiterals, false, encoding);
		}

	    /// <summary>
	    /// A nested list must start at '(' and return at its own ')'; the top level runs to the end
	    /// of the source and rejects a stray ')'.
	    /// </summary>
	    private ImapListNode(ResponseTokenizer parser, ImapResponse syncLiterals, bool nested, Encoding encoding)
		{
			if (nested)
			{
				// check open parenthesis
				if (parser.Current != '(')
					throw new ImapException(ErrorMessages.ResponseUnparsable, ImapExceptionStatus.ParsingError);

				// get the real character
				parser.MoveNext();
			}

			parser.SkipSpaces();

			this._nodes = new ArrayList();
			this._encoding = encoding;

			while (!parser.IsEnd)
			{
				string str;

				switch (parser.Current)
				{
					case ')':
						if (!nested)
							throw new ImapException(ErrorMessages.ResponseUnparsable, ImapExceptionStatus.ParsingError);
						parser.MoveNext();
						return;

					case '(':
						// The nested constructor consumes the inner list up to and including its
						// ')', so parsing resumes after it.
						ImapListNode list = new ImapListNode(parser, syncLiterals, true, this._encoding);
						_nodes.Add(list);
						break;

					case '{':
						int count = parser.ReadLiteralLength();
						// The brace holds only the byte count; the literal bytes come from
						// syncLiterals, which is read in the order the literals appear.
						byte[] data = syncLiterals.ReadLiteral(count);
						_nodes.Add(data);
						break;

					case '"':
						str = parser.ReadQuoted();
						_nodes.Add(str);
						break;

					default:
						str = parser.ReadAtom();
						// The comparison is case-sensitive, so only upper-case NIL becomes a null
						// node.
						if (String.Compare(str, "NIL") == 0)
						{
							_nodes.Add(null);
						}
						else
						{
							_nodes.Add(str);
						}
						break;
				}

				parser.SkipSpaces();
			}

			// Reaching the end inside a nested list means a ')' is missing.
			if (nested)
				throw new ImapException(ErrorMessages.ResponseUnparsable, ImapExceptionStatus.ParsingError);
		}
	}
}
