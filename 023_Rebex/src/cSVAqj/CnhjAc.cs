using System.IO;

namespace cSVAqj
{
	/// <exclude/>
	internal class CnhjAc : crRsYYZ
	{
		/// <summary>
		/// This buffer is reused for every encoded byte. Byte 0 stays '=' and only the two hex
		/// digits change.
		/// </summary>
		private readonly byte[] _triple = new byte[3] {(byte)'=', 0, 0};
		private readonly Stream _inner;
		private readonly bool _binary;
		/// <summary>
		/// Number of characters already written on the current output line.
		/// </summary>
		int _column = 0;
		private bool _last;
		private bool _encodeProblematicSequences;

		private static readonly byte[] SoftBreak = new byte[] {(byte)'=', (byte)'\r', (byte)'\n'};
		private static readonly byte[] HardBreak = new byte[] {(byte)'\r', (byte)'\n'};
		/// <summary>
		/// Literals go at most into column 75, which leaves room for the '=' of a soft break.
		/// </summary>
		private const int MaxLineLength = 76;

		public CnhjAc(Stream inner, bool binary, bool encodeProblematicSequences)
		{
			_inner = inner;
			_binary = binary;
			_encodeProblematicSequences = encodeProblematicSequences;
		}

		public override void Close()
		{
			_last = true;
			base.Close();
			_inner.Close();
		}

		public override void Flush()
		{
			_inner.Flush();
		}

		protected override void ProcessLine(byte[] buffer, int offset, int count, bool terminated)
		{
			for (int i = 0; i < count; i++)
			{
				byte c = buffer[offset++];

				bool literal = IsLiteralCharacter(c);

				// whitespace can be written as is unless it ends the line
				if (c == ' ' || c == '\t')
				{
					// Only the last byte of a terminated or final line is encoded. A trailing
					// space, for example, becomes "=20".
					if ((terminated || _last) && i >= count - 1)
					{
						// trailing whitespace has to be encoded to not disappear
					}
					else
					{
						literal = true;
					}
				}

				WriteEncodedChar(c, literal);
			}

			if (terminated)
			{
				_inner.Write(HardBreak, 0, HardBreak.Length);
				_column = 0;
			}
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			// Binary mode skips line splitting. CR and LF are encoded as =0D and =0A, and no hard
			// breaks are written.
			if (!_binary)
			{
				base.Write(buffer, offset, count);
				return;
			}

			for (int i = 0; i < count; i++)
			{
				byte c = buffer[offset++];

				WriteEncodedChar(c, IsLiteralCharacter(c));
			}
		}

		private void WriteEncodedChar(byte c, bool literal)
		{
			if (literal)
			{
				// write the character as is
			
				if (_column >= MaxLineLength - 1)
				{
					// skip and write soft break
					_inner.Write(SoftBreak, 0, SoftBreak.Length);
					_column = 1;
				}
				else
				{
					_column++;
				}

				// This applies only to the first column of a line.
				if (_encodeProblematicSequences && _column == 1)
				{
					// this character might later be interpreted as starting or ending character (docs say '.' and '-', but we have to deal with ASCII and EBCDIC)

					if (c == 'F' || c == '.' || c == '-')
					{
						// encode
						_triple[1] = ToHex(c >> 4);
						_triple[2] = ToHex(c & 0x0f);
						_inner.Write(_triple, 0, 3);
						// The encoded form fills columns 1 to 3.
						_column += 2;
						return;
					}
				}

				_inner.WriteByte(c);
			}
			else
			{
				// write encoded

				if (_column >= MaxLineLength - 3)
				{
					// skip to next line

					_inner.Write(SoftBreak, 0, SoftBreak.Length);
					_column = 3;
				}
				else
				{
					_column += 3;
				}

				// write character encoded
				_triple[1] = ToHex(c >> 4);
				_triple[2] = ToHex(c & 0x0f);
				_inner.Write(_triple, 0, 3);
			}
		}

		private static bool IsLiteralCharacter(byte c)
		{
			// Printable ASCII except '=' (61). Space, controls and bytes above 126 are encoded.
			return 33 <= c && c <= 60 || 62 <= c && c <= 126;
		}

		private static byte ToHex(int val)
		{
			// Maps 0..15 to an uppercase hex digit, for example 11 to 'B'.
			return (byte)(val < 10 ? val + '0' : val + 'A' - 10);
		}
	}
}
