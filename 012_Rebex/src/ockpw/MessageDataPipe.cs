/*
 * Cleans up POP3-style message data and writes it to a wrapped stream. Each chunk passed to sfxyk
 * loses any dot-stuffing, and a line holding only a dot is taken as the end marker. Line ends are
 * written as CRLF, and bytesWritten counts the output.
 */
namespace ockpw
{
	// <summary>
	// implementation of stream pipe.
	// </summary>
	internal class MessageDataPipe : zkwpl
	{
		// <summary>
		// inner raw data stream.
		// </summary>
		private readonly System.IO.Stream innerStream;

		private long bytesWritten;
		private bool endReached;
		/// <summary>
		/// Set when a chunk arrives after the end marker; a later lone dot clears it again.
		/// </summary>
		private bool dataAfterEnd;

		private bool splitOnCarriageReturn;
		public bool SplitOnCarriageReturn
		{
			get
			{
				return this.splitOnCarriageReturn;
			}
			set
			{
				this.splitOnCarriageReturn = value;
			}
		}

		/// <summary>
		/// Takes the endOfLine flag of the previous chunk, so a leading dot is handled only at a
		/// line start.
		/// </summary>
		private bool atLineStart = true;

		// Constructor
		public MessageDataPipe(System.IO.Stream stream)
		{
			innerStream = stream;
		}

		public long BytesWritten => bytesWritten;
		public bool IsEndReached => endReached;
		public bool HasDataAfterEnd => dataAfterEnd;

		// <summary>
		// close pipe.
		// </summary>
		protected override void ztbgs()
		{
			base.ztbgs();
			innerStream.Close();
		}

		public void ResetEnd()
		{
			this.endReached = false;
		}

		/// <summary>
		/// pipe data, remove dot upstuffing and append CRLF at line ends.
		/// </summary>
		protected override void sfxyk(byte[] buffer, int offset, int count, bool endOfLine)
		{
			if (this.endReached)
			{
				dataAfterEnd = true;
			}

			if (this.splitOnCarriageReturn)
			{
				for (int index = 0; index < count; index++)
				{
					// Each CR ends a line and is dropped: for "a\rb", "a" is written as a full
					// line, then the scan restarts on "b" via index = -1.
					if (buffer[offset + index] == '\r')
					{
						// CR を検出 CR どうしの場合もあり得る
						sfxyk(buffer, offset, index, true);
						index++;

						// 次ループ前の追加処理
						offset += index; count -= index;
						if (count == 0)
						{
							// データがもうない
							return;
						}
						index = -1;
					}
				}
			}

			if (atLineStart)
			{
				if (count > 0 && buffer[offset] == '.')
				{
					// A lone "." is not written; ".." keeps one dot.
					if (count == 1)
					{
						// . （ドットのみ）。終了コード
						endReached = true;
						dataAfterEnd = false;
						atLineStart = endOfLine;
						return;
					}
					else
					{
						// ドットアップスタッフィングを外す
						offset++;
						count--;
					}
				}
			}
			atLineStart = endOfLine;

			innerStream.Write(buffer, offset, count);
			bytesWritten += count;
			if (endOfLine)
			{
				innerStream.WriteByte((byte) '\r');
				innerStream.WriteByte((byte) '\n');
				bytesWritten += 2;
			}
		}
	}
}
