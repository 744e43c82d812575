using System;
using System.Collections;
using System.IO;
using System.Text;

using Rebex.Mime;
using Rebex.Mime.Headers;

namespace gjgit
{
	/// <summary>
	/// Performs conversions used when preparing headers.
	/// </summary>
	///
	internal class HeaderValueScanner
	{
		/// <summary>
		/// Contains the original text.
		/// </summary>
		///
		private readonly string fullText;

		/// <summary>
		/// Contains the text without line feeds.
		/// </summary>
		///
		private readonly string value;

		/// <summary>
		/// Contains the current index in the string buffer.
		/// </summary>
		///
		private int position;

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		///
		public override string ToString()
		{
			return value;
		}

		/// <summary>
		/// Confirms current character and moves to the next
		/// character in input string. Throws a <see cref="MimeException"/> if the
		/// input has already been fully interpreted.
		/// </summary>
		///
		/// <returns>Character before the operation.</returns>
		///
		public char Read()
		{
			if (IsEnd)
			{
				throw MimeException.uawaw(position, "Header ends prematurely.");
			}
			char result = Current;
			position++;
			return result;
		}

		/// <summary>
		/// Gets a value that indicates whether the input has been
		/// fully interpreted.
		/// </summary>
		///
		public bool IsEnd
		{
			get
			{
				return position >= value.Length;
			}
		}

		/// <summary>
		/// Gets or sets the current index in the string buffer.
		/// </summary>
		///
		public int Position
		{
			get
			{
				return position;
			}
			set
			{
				position = value;
			}
		}

		/// <summary>
		/// Gets the current character in the input string without
		/// advancing the position.
		/// </summary>
		///
		public char Current
		{
			get
			{
				if (position < value.Length)
				{
					return value[position];
				}
				throw MimeException.uawaw(position, "Header ends prematurely.");
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HeaderValueScanner"/>
		/// class.
		/// </summary>
		///
		/// <param name="val">Value to parse.</param>
		///
		public HeaderValueScanner(string val)
		{
			this.fullText = val;
			// Only '\n' is removed, so any '\r' stays in the value. Positions reported in
			// exceptions index this stripped string, not the full text.
			this.value = val.Replace("\n", "");
		}

		/// <summary>
		/// Keeps moving the cursor forward until non-whitespace
		/// character is detected.
		/// </summary>
		///
		public void SkipWhitespace()
		{
			while (this.IsEnd == false && onxvt.nzzau(this.Current) == true)
			{
				this.Read();
			}
		}

		/// <summary>
		/// Processes the comment from the current position ignoring
		/// possible whitespace at the start. Expects the character at the current position
		/// to be '('.
		/// </summary>
		///
		/// <returns>Text of the comment including the outer parentheses, or null if there is no comment.</returns>
		///
		public string ReadComment()
		{
			this.SkipWhitespace();
			// Current throws when the value is exhausted after skipping whitespace, so calling
			// this at the end raises "Header ends prematurely" instead of returning null.
			if (this.Current != '(')
			{
				return null;
			}
			// Scanning starts one past the '(' with depth 1. The loop runs while depth is above
			// zero or an escape is pending, so "(a(b)c)" stops just past the final ')' and the
			// whole seven characters are returned.
			int num = this.position + 1;
			int num2 = 1;
			bool flag = false;
			while (num < this.value.Length && (flag || num2 > 0))
			{
				if (flag)
				{
					flag = false;
				}
				else
				{
					switch (this.value[num])
					{
					case '(':
						num2++;
						break;
					case ')':
						if (num2 > 0)
						{
							num2--;
						}
						break;
					// A backslash makes the next character literal, so "(a\)b)" closes only at the
					// last ')' rather than at the escaped one.
					case '\\':
						flag = true;
						break;
					}
				}
				num++;
			}
			// An unclosed comment runs to the end of the value. It is returned as-is and the
			// position lands at the end rather than throwing.
			string text = this.value.Substring(this.position, num - this.position);
			this.position = num;
			return text;
		}

		/// <summary>
		/// Keeps moving the cursor forward over whitespace, comments and
		/// the specified characters.
		/// </summary>
		///
		public void Skip(params char[] chars)
		{
			while (this.IsEnd == false)
			{
				char current = this.Current;
				if (onxvt.nzzau(current))
				{
					this.Read();
				}
				else if (current == '(')
				{
					// A comment is consumed whole here, including any parentheses nested inside
					// it. A ')' outside a comment is not skipped unless the caller passes it in
					// chars.
					this.ReadComment();
				}
				else
				{
					bool stopedOnChar = false;
					int num = 0;
					// The loop stops at the first character that is not whitespace, not a comment
					// start and not in chars. With an empty array, only whitespace and comments
					// are passed over.
					while (num < chars.Length)
					{
						if (current == chars[num])
						{
							stopedOnChar = true;
							break;
						}
						num++;
					}
					if (!stopedOnChar)
					{
						break;
					}
					this.Read();
				}
			}
		}

		/// <summary>
		/// Confirms the targeted character and moves to the next
		/// character in input string. Throws a <see cref="MimeException"/> if the
		/// current character is not the desired character.
		/// </summary>
		///
		public void Expect(char expected)
		{
			this.Skip(System.Array.Empty<char>());
			if (this.IsEnd)
			{
				throw MimeException.uawaw(this.position, vrqrg.uygol("Header ends prematurely while character '{0}' was expected.", new object[]
				{
					expected
				}));
			}
			if (this.Current != expected)
			{
				throw MimeException.uawaw(this.position, vrqrg.uygol("Character '{0}' read instead of expected character '{1}'.", new object[]
				{
					this.Current,
					expected
				}));
			}
			this.Read();
		}

		/// <summary>
		/// Moves forward until the targeted character or the end of
		/// the input is reached. Whitespace and comments are skipped.
		/// </summary>
		///
		public void SkipTo(char target)
		{
			while (true)
			{
				this.Skip(System.Array.Empty<char>());
				if (this.IsEnd)
				{
					break;
				}
				// The target is checked only after comments are skipped, so a target character
				// inside a comment never stops the scan.
				if (this.Current == target)
				{
					break;
				}
				this.Read();
			}
		}

		/// <summary>
		/// Processes a quoted string from the current position ignoring
		/// possible whitespace at the start. The double-quote at the current position
		/// is required.
		/// </summary>
		///
		public ucpjn ReadQuotedString()
		{
			this.Skip(System.Array.Empty<char>());
			string text;
			int num = onxvt.ayuvy(this.value, this.position, out text);
			// A negative result means no quoted string starts at the position. The end case is
			// checked first because Current would throw there.
			if (num < 0)
			{
				if (this.IsEnd)
				{
					throw MimeException.uawaw(this.position, vrqrg.uygol("Header ends prematurely while character '{0}' was expected.", new object[]
					{
						'"'
					}));
				}
				throw MimeException.uawaw(this.position, vrqrg.uygol("Character '{0}' read instead of expected character '{1}'.", new object[]
				{
					this.Current,
					'"'
				}));
			}
			this.position = num;
			return new ucpjn(text);
		}

		/// <summary>
		/// Processes the atom from the current position ignoring
		/// possible whitespace at the start. It is expected the next character is
		/// not a double-quote ('"'), otherwise the behavior of this method is
		/// undefined.
		/// </summary>
		///
		public Atom ReadAtom()
		{
			this.Skip(System.Array.Empty<char>());
			// A leading '.' is rejected here, but dots after the first character are accepted, so
			// "a..b" is read as one atom.
			if (this.Current == '.')
			{
				throw MimeException.uawaw(this.position, "Header ends prematurely.");
			}
			int num = this.position;
			// Characters at or above U+0080 are accepted as atom text, so raw non-ASCII input
			// passes through unencoded.
			while (num < this.value.Length && (onxvt.oyqok(this.value[num]) || this.value[num] == '.' || this.value[num] >= '\u0080'))
			{
				num++;
			}
			if (num == this.position)
			{
				throw MimeException.uawaw(this.position, "Invalid character.");
			}
			string text = this.value.Substring(this.position, num - this.position);
			this.position = num;
			return new Atom(text);
		}

		/// <summary>
		/// Processes the MIME encoded-word at the current position.
		/// Returns null if there is no encoded-word.
		/// </summary>
		///
		public string ReadEncodedWord()
		{
			string text = this.value;
			// IndexOf searches the whole remainder, so the result must equal the position exactly.
			// A "=?" found further on does not count.
			int num = text.IndexOf("=?", this.position);
			if (num != this.position)
			{
				return null;
			}
			int num2 = text.IndexOf('?', num + 2);
			// The charset needs at least one character, and a '?' that is the last character
			// leaves no room for the encoding letter.
			if (num2 < num + 3 || num2 == text.Length - 1)
			{
				return null;
			}
			// Searching from num2 + 2 skips the single encoding letter, so "=?cs?Q?text?=" takes
			// the 'Q' as the encoding.
			int num3 = text.IndexOf('?', num2 + 2);
			if (num3 < num2 + 2 || num3 == text.Length - 1)
			{
				return null;
			}
			int num4 = text.IndexOf("?=", num3 + 1);
			if (num4 < num3 + 2)
			{
				return null;
			}
			// Encoded text may hold only spaces, tabs, quotes and characters accepted by
			// onxvt.oyqok. Anything else makes the whole sequence an ordinary atom instead.
			for (int i = num3 + 1; i < num4; i++)
			{
				char c = text[i];
				if (c != ' ' && c != '\t' && c != '"' && !onxvt.oyqok(c))
				{
					return null;
				}
			}
			// The extra 2 moves past "?=", so the returned substring includes both delimiters.
			num4 += 2;
			this.position = num4;
			return text.Substring(num, num4 - num);
		}

		/// <summary>
		/// Processes the word from the current position ignoring
		/// possible whitespace and comments at the start.
		/// </summary>
		///
		public tzcqj ReadWord()
		{
			this.Skip(System.Array.Empty<char>());
			// When '=' does not start a valid encoded word, the code falls through and the '=' is
			// read by ReadAtom, which throws unless oyqok accepts it.
			if (this.Current == '=')
			{
				string text = this.ReadEncodedWord();
				if (text != null)
				{
					return new Atom(text);
				}
			}
			if (this.Current == '"')
			{
				return this.ReadQuotedString();
			}
			return this.ReadAtom();
		}

		/// <summary>
		/// Gets full text (without removing line feeds).
		/// </summary>
		///
		public string FullText
		{
			get
			{
				return this.fullText;
			}
		}

		/// <summary>
		/// Gets the value being parsed.
		/// </summary>
		///
		public string Value
		{
			get
			{
				return this.value;
			}
		}

		/// <summary>
		/// Parses string in the format of the field value.
		/// </summary>
		///
		public string ReadToken()
		{
			this.Skip(System.Array.Empty<char>());
			int i;
			for (i = this.position; i < this.value.Length; i++)
			{
				// A token ends at control characters, space, DEL and above, or ';'. An empty
				// string is returned when the current character already ends a token.
				if (this.value[i] <= ' ' || this.value[i] >= '\u007f' || this.value[i] == ';')
				{
					break;
				}
			}
			string text = this.value.Substring(this.position, i - this.position);
			this.position = i;
			return text;
		}

		public string ReadSpecials()
		{
			int num = this.position;
			// Characters above '~' are counted as specials here, unlike ReadAtom, which treats
			// them as atom text.
			while (num < this.value.Length && (this.value[num] > '~' || onxvt.yjyqj(this.value[num]) || this.value[num] == '@'))
			{
				num++;
			}
			if (num == this.position)
			{
				return null;
			}
			string result = this.value.Substring(this.position, num - this.position);
			this.position = num;
			return result;
		}
	}

	/// <summary>
	/// Represents a basic collection of RFC 822 header elements.
	/// </summary>
	///
	internal abstract class HeaderElementCollection
	{
		/// <summary>
		/// Gets the number of objects contained in this collection.
		/// </summary>
		///
		public abstract int Count
		{
			get;
		}

		/// <summary>
		/// Compares the current collection with the specified object.
		/// </summary>
		///
		public abstract int Compare(object obj);

		/// <summary>
		/// Removes the item with the specified index.
		/// </summary>
		///
		public abstract void RemoveAt(int index);

		/// <summary>
		/// Removes all objects from this collection.
		/// </summary>
		///
		public abstract void Clear();

		/// <summary>
		/// Gets or sets the object with the specified index.
		/// </summary>
		///
		public abstract object this[int index]
		{
			get;
			set;
		}

		/// <summary>
		/// Returns an enumerator that iterates through this
		/// collection.
		/// </summary>
		///
		public abstract System.Collections.IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Generic header with unknown structure.
	/// </summary>
	///
	[Serializable]
	internal class GenericHeader : Rebex.Mime.Headers.IHeader
	{
		/// <summary>
		/// Contains items of this object.
		/// </summary>
		///
		private readonly System.Collections.ArrayList words;

		/// <summary>
		/// Creates a new instance of <see cref="GenericHeader"/> class.
		/// </summary>
		///
		public GenericHeader(string phrase)
		{
			this.words = new System.Collections.ArrayList();
			this.words.Add(new Atom(phrase));
		}

		/// <summary>
		/// Creates new instance of <see cref="GenericHeader"/> class.
		/// </summary>
		///
		private GenericHeader(System.Collections.ArrayList words)
		{
			// The list is shallow-copied, so the clone shares word objects but adding words to it
			// does not affect the source.
			this.words = (System.Collections.ArrayList)words.Clone();
		}

		/// <summary>
		/// Clones the header.
		/// </summary>
		///
		public Rebex.Mime.Headers.IHeader Clone()
		{
			return new GenericHeader(this.words);
		}

		/// <summary>
		/// Creates a new instance of <see cref="GenericHeader"/> class.
		/// </summary>
		///
		public GenericHeader()
		{
			this.words = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Adds a next word to existing collection.
		/// </summary>
		///
		public void AddWord(tzcqj word, bool separate)
		{
			Atom atom = word as Atom;
			if (atom != null)
			{
				// Atoms are passed through fzcxp.adekf before storing, which may replace the word.
				word = fzcxp.adekf(word);
			}
			// With separate false, the header collapses into a single atom made of the current
			// printed text plus the new word. Any encoded-word distinction is lost.
			if (separate || this.words.Count == 0)
			{
				this.words.Add(word);
				return;
			}
			string value = this.ToString() + word.ToString();
			this.words.Clear();
			this.words.Add(new Atom(value));
		}

		/// <summary>
		/// Gets the count of characters of this header when encoded for
		/// transport.
		/// </summary>
		///
		public int EncodedLength
		{
			get
			{
				int num = this.words.Count;
				if (num != 0)
				{
					int num2 = 0;
					bool flag = false;
					for (int num3 = 0; num3 < this.words.Count; num3++)
					{
						tzcqj word = (tzcqj)this.words[num3];
						bool flag2 = word is fzcxp;
						// This must stay in step with ToString. One separator is counted between
						// words, except between two adjacent fzcxp words, which are joined with no
						// space.
						if (num3 > 0 && (!flag2 || !flag))
						{
							num2++;
						}
						num2 += word.fdome;
						flag = flag2;
					}
					return num2;
				}
				return 0;
			}
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		///
		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			bool previousEncoded = false;
			for (int i = 0; i < this.words.Count; i++)
			{
				tzcqj word = (tzcqj)this.words[i];
				bool encoded = word is fzcxp;
				// Adjacent encoded words are joined without a space. A space would be rendered
				// when decoding, while joined encoded words decode seamlessly.
				if (i > 0 && (!encoded || !previousEncoded))
				{
					stringBuilder.Append(' ');
				}
				stringBuilder.Append(word.ToString());
				previousEncoded = encoded;
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Encodes current header and writes it into specified <paramref name="writer"/>.
		/// </summary>
		///
		public void Encode(System.IO.TextWriter writer)
		{
			this.Encode(writer, false);
		}

		/// <summary>
		/// Encodes current header and writes it into specified <paramref name="writer"/>.
		/// </summary>
		///
		internal void Encode(System.IO.TextWriter writer, bool flag)
		{
			if (this.words.Count == 0)
			{
				return;
			}
			string text = this.ToString();
			// The header is rendered as text and then folded by kwscu.aknav with a limit of 76.
			kwscu.aknav(writer, text, false, flag, 76);
		}

		/// <summary>
		/// Processes header field value of this type.
		/// </summary>
		///
		internal static GenericHeader Parse(HeaderValueScanner scanner)
		{
			GenericHeader header = new GenericHeader();
			for (;;)
			{
				scanner.Skip(System.Array.Empty<char>());
				if (scanner.IsEnd)
				{
					break;
				}
				// A stray '.' is kept as its own word. Skipping afterwards stops the next word
				// from starting at whitespace.
				if (scanner.Current == '.')
				{
					header.AddWord(new Atom("."), true);
					scanner.Read();
					scanner.Skip(System.Array.Empty<char>());
				}
				else if (onxvt.izjbs(scanner.Current))
				{
					tzcqj word = scanner.ReadWord();
					header.AddWord(word, true);
				}
				else
				{
					// Any other character is consumed and parsing stops, so the rest of the value
					// after it is ignored.
					scanner.Read();
					break;
				}
			}
			return header;
		}
	}
}
