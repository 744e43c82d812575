using System;
using System.Text;
using System.Collections;

namespace Rebex.Net
{

	/// <summary>
	/// Imap node. If node is of type string, value of this node is a string.
	/// If node is of type byte[], value of this node is stream of bytes. 
	/// If node is of type ImapNode, this node is a list of subnodes.
	/// </summary>
	internal class ImapNode
	{
		/// <summary>
		/// Each item is a string, a byte[] literal, a nested ImapNode, or null for NIL.
		/// </summary>
		private readonly ArrayList _nodes;
		private readonly Encoding _encoding;

		/// <summary>
		/// Get subnodes count.
		/// </summary>
		public int Count
		{
			get { return _nodes.Count; }
		}

		/// <summary>
		/// Get subnode at specified index.
		/// </summary>
		/// <param name="n">Subnode index.</param>
		/// <returns>Subnode.</returns>
		public object GetNode(int n)
		{
			return _nodes[n];
		}

		/// <summary>
		/// Get subnode at specified index as string.
		/// </summary>
		/// <param name="n">Subnode index.</param>
		/// <returns>String value of the subnode.</returns>
		public string GetStringNode(int n)
		{
			// This returns null both for NIL and for a nested list.
			return ToString(_nodes[n], _encoding);
		}

		/// <summary>
		/// Convert subnode to string representation.
		/// </summary>
		/// <param name="node">Subnode.</param>
		/// <param name="encoding">Encoding.</param>
		/// <returns>String representation of the subnode.</returns>
		public static string ToString(object node, Encoding encoding)
		{
			string result = node as string;
			if (result != null) return result;
			byte[] bytes = node as byte[];
			return bytes != null ? encoding.GetString(bytes, 0, bytes.Length) : null;
		}

		/// <summary>
		/// Parse IMAP node from string representation.
		/// </summary>
		/// <param name="source">String representation.</param>
		/// <param name="response"><see cref="ImapResponse"/> object.</param>
		/// <param name="encoding">Encoding.</param>
		/// <returns>ImapNode tree equivalent to the string.</returns>
		public static ImapNode Parse(string source, ImapResponse response, Encoding encoding)
		{
			// The top level is not a group: it needs no enclosing parentheses and ends at end of
			// input, and a stray ')' throws.
			return new ImapNode(new ImapParser(source), response, false, encoding);
		}

		/// <summary>
		/// Creates a new <see cref="ImapNode"/> object.
		/// </summary>
		/// <param name="parser">ImapParser to get data from.</param>
		/// <param name="response"><see cref="ImapResponse"/> object.</param>
		/// <param name="encoding">Encoding.</param>
		/// <param name="group">If true, parse this node as a list of subnodes and check for parser errors at the end.</param>
		private ImapNode(ImapParser parser, ImapResponse response, bool group, Encoding encoding)
		{
			// A group consumes its '(' and returns just after the matching ')'. Reaching the end
			// without one throws below.
			if (group)
			{
				if (parser.Current != '(')
					throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
				parser.Next();
			}

			parser.SkipSpaces();
			_nodes = new ArrayList();
			_encoding = encoding;
			while (!parser.EOF)
			{
				switch (parser.Current)
				{
				case ')':
					if (!group)
						throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
					parser.Next();
					return;

				case '(':
					// The nested node shares this parser, so the outer loop resumes after the
					// inner ')'.
					ImapNode node = new ImapNode(parser, response, true, _encoding);
					_nodes.Add(node);
					break;

				case '{':
					int len = parser.ReadLiteral();
					// Only the "{n}" marker is in the source text. The n bytes themselves come
					// from the response.
					byte[] literal = response.GetLiteral(len);
					_nodes.Add(literal);
					break;

				case '"':
					string qstr = parser.ReadQuotedString();
					_nodes.Add(qstr);
					break;

				default:
					string str = parser.ReadAtomString();
					// Only an unquoted, uppercase NIL becomes null. "nil" and "NIL" in quotes stay
					// strings.
					if (string.Compare(str, "NIL") == 0)
						_nodes.Add(null);
					else
						_nodes.Add(str);
					break;
				}

				parser.SkipSpaces();
			}

			if (group)
				throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
		}
	}
}
