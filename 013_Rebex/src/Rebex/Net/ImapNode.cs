/*
 * Turns one IMAP response line into a tree of items. Parenthesized groups become nested ImapNode
 * objects, and quoted strings and atoms become strings. The atom NIL becomes null, and {n}
 * literals become byte arrays taken from the response. Parse drives one ImapParser cursor; the
 * private constructor recurses on '(' and returns after the matching ')', so every level shares
 * the same parser position. The encoding is kept so that binary literals can be read as text
 * later.
 */
using System;
using System.Text;

using System.Collections;

using Rebex.Mime;

namespace Rebex.Net
{
	/// <remarks/>
	internal class ImapNode
	{
		/// <summary>
		/// Holds string, byte[], nested ImapNode or null items, in the order they appear in the
		/// source.
		/// </summary>
		private readonly ArrayList _nodes;
		private readonly Encoding _encoding;

		/// <remarks/>
		public int Count { get { return _nodes.Count; } }

		/// <remarks/>
		public object GetNode (int n)
		{
			return _nodes[n];
		}

		/// <remarks/>
		public string GetStringNode (int n)
		{
			// Byte[] literals are decoded with the encoding given to Parse, while nested groups
			// and NIL give null.
			return ToString (_nodes[n], _encoding);
		}

		/// <remarks/>
		public string GetStringNode (int n, bool decode)
		{
			string value = GetStringNode (n);
			// MIME encoded-word decoding is applied only on request, and a null item stays null.
			if (decode && value != null)
				value = MimeHeader.DecodeMimeHeader (value);

			return value;
		}

		/// <remarks/>
		public static string ToString (object node, Encoding encoding)
		{
			string asString = node as string;
			if (asString != null)
				return asString;

			byte[] asBinary = node as byte[];
			if (asBinary != null)
				return encoding.GetString (asBinary, 0, asBinary.Length);

			return null;
		}

		/// <remarks/>
		public static ImapNode Parse (string source, ImapResponse response, Encoding encoding)
		{
			// The top level is not a group, so it reads to the end of the source and a stray ')'
			// is an error.
			return new ImapNode (new ImapParser (source), response, false, encoding);
		}

		private ImapNode (ImapParser parser, ImapResponse response, bool group, Encoding encoding)
		{
			// A group must start at '(', which is consumed before its contents are read.
			if (group)
			{
				if (parser.Current != '(')
					throw new ImapException ("Unable to parse server response.", ImapExceptionStatus.ParsingError); // [SECURITY] no {0} in the string

				parser.Next();
			}

			parser.SkipSpaces();

			this._nodes = new ArrayList();
			this._encoding = encoding;

			while (!parser.EOF)
			{
				switch (parser.Current)
				{
					case ')':
						if (!group)
							throw new ImapException ("Unable to parse server response.", ImapExceptionStatus.ParsingError); // [SECURITY] no {0} in the string

						parser.Next();
						return;

					case '(':
						// The nested call moves the shared parser past the matching ')', so this
						// loop resumes after the group.
						ImapNode subGroup = new ImapNode (parser, response, true, _encoding);
						_nodes.Add (subGroup);
						break;

					case '{':
						// The parser only yields the length; the literal bytes come from the
						// response, so "{5}" asks the response for 5 bytes.
						int length = parser.ReadLiteral();
						byte[] data = response.GetLiteral (length);
						_nodes.Add (data);
						break;

					case '"':
						string q = parser.ReadQuotedString();
						_nodes.Add (q);
						break;

					default:
						string s = parser.ReadAtomString();

						// The comparison is case-sensitive, so only uppercase NIL maps to null.
						if (String.Compare (s, "NIL") == 0)
							_nodes.Add (null);
						else
							_nodes.Add (s);

						break;
				}

				parser.SkipSpaces();
			}

			// Reaching the end of the source inside a group means its ')' is missing.
			if (group)
				throw new ImapException ("Unable to parse server response.", ImapExceptionStatus.ParsingError); // [SECURITY] no {0} in the string
		}
	}
}
