using System;

namespace aymjo
{
	/// <summary>
	/// The base class for handshake message deserializers.
	/// </summary>
	/// <typeparam name="T">A concrete handshake message type.</typeparam>
	internal abstract class gobbx<T> : jatrl
		where T : devum
	{
		private readonly ekcul _extensionMessagesRules;
		private readonly pqnpt _bigEndianReaderPool;

		private const string ExtensionsLengthMismatchMessage =
			"Deserializer - invalid length of the extensions.";

		protected const string qkjne =
			"Deserializer - unexpected extension in message. {0}";

		/// <summary>
		/// Deserializes the body of the specific handshake message.
		/// </summary>
		protected abstract T wonnz(cjvbo p0, wxlnz p1);

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <exception cref="ArgumentNullException"><c>p0</c> is <c>null</c>.
		/// <para>-or-</para>
		/// <para><c>p1</c> is <c>null</c>.</para></exception>
		protected gobbx(ekcul p0, pqnpt p1)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("extensionMessagesRules");
			}
			if (p1 == null)
			{
				throw new ArgumentNullException("bigEndianReaderPool");
			}
			_extensionMessagesRules = p0;
			_bigEndianReaderPool = p1;
		}

		/// <summary>
		/// Gets the extension messages rules.
		/// </summary>
		public ekcul ngxve
		{
			get
			{
				return _extensionMessagesRules;
			}
		}
		
		public znxnb<TMessage> lllyk<TMessage>(lpinh<byte> p0) where TMessage : devum
		{
			znxnb<devum> parsed = fvehi(p0);
			ttjij<devum> message = parsed.kpias;
			return new znxnb<TMessage>(fmope.hpoho<devum, TMessage>(message, m => (TMessage)m), parsed.jlsui);
		}

		public virtual znxnb<devum> fvehi(lpinh<byte> p0)
		{
			cjvbo reader = _bigEndianReaderPool.kgoiy(p0);
			znxnb<devum> result;
			try
			{
				znxnb<devum> header = jouig(reader);
				if (header.gvihl.ezhvx)
				{
					result = tpwyo(reader, header.gvihl.fnnqs());
				}
				else
				{
					result = gobbx<T>.wafcc(header);
				}
			}
			finally
			{
				if (reader != null)
				{
					((IDisposable)reader).Dispose();
				}
			}
			return result;
		}

		/// <summary>
		/// Parses the specified message and extension messages.
		/// </summary>
		/// <param name="p0">The binary data to parse.</param>
		/// <param name="p1">The message header.</param>
		/// <returns>Parsed message, assocated extension messages and a reference to the remaining unprocessed buffer.</returns>
		public virtual znxnb<devum> kshar(lpinh<byte> p0, wxlnz p1)
		{
			if (p1 == null)
			{
				throw new ArgumentNullException("header");
			}
			cjvbo reader = _bigEndianReaderPool.kgoiy(p0);
			znxnb<devum> result;
			try
			{
				result = kvirb(reader, p1);
			}
			finally
			{
				if (reader != null)
				{
					((IDisposable)reader).Dispose();
				}
			}
			return result;
		}

		/// <summary>
		/// Parses the specified message and extension messages.
		/// </summary>
		/// <param name="p0">The binary data to parse.</param>
		/// <param name="p1">The message header.</param>
		/// <returns>Parsed message, assocated extension messages and a reference to the remaining unprocessed buffer.</returns>
		/// <exception cref="ArgumentNullException"><c>p0</c> is <c>null</c>.</exception>
		public virtual znxnb<devum> tpwyo(cjvbo p0, wxlnz p1)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("rawData");
			}
			return kvirb(p0, p1);
		}

		/// <summary>
		/// Parses a specified binary data to the handshake message of a specified type and extension messages.
		/// </summary>
		/// <typeparam name="TMessage">The type of the handshake message to parse.</typeparam>
		/// <param name="p0">The handshake message binary data.</param>
		/// <param name="p1">The message header.</param>
		/// <exception cref="ArgumentNullException"><c>p0</c> is <c>null</c>.</exception>
		/// <returns>Parsed message, assocated extension messages and a reference to the remaining unprocessed buffer.</returns>
		public znxnb<TMessage> iqbhb<TMessage>(cjvbo p0, wxlnz p1) where TMessage : devum
		{
			znxnb<devum> parsed = tpwyo(p0, p1);
			ttjij<devum> message = parsed.kpias;
			return new znxnb<TMessage>(fmope.hpoho<devum, TMessage>(message, m => (TMessage)m), parsed.jlsui);
		}

		public virtual znxnb<devum> jgaoc(lpinh<byte> p0)
		{
			cjvbo reader = _bigEndianReaderPool.kgoiy(p0);
			znxnb<devum> result;
			try
			{
				result = jouig(reader);
			}
			finally
			{
				if (reader != null)
				{
					((IDisposable)reader).Dispose();
				}
			}
			return result;
		}

		public virtual znxnb<devum> lkdig(cjvbo p0)
		{
			return jouig(p0);
		}

		public virtual devum durqb(cjvbo p0, wxlnz p1)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("rawData");
			}
			if (p1 == null)
			{
				throw new ArgumentNullException("header");
			}
			return (devum)this.wonnz(p0, p1);
		}

		private static znxnb<devum> wafcc(znxnb<devum> p0)
		{
			return new znxnb<devum>(ttjij<devum>.easth, p0.jlsui);
		}

		protected virtual znxnb<devum> jouig(cjvbo p0)
		{
			// Fewer than four bytes cannot hold a handshake header (one type byte plus a
			// three-byte length), so the reader comes back with no message and its unread data.
			if (p0.etvto < 4)
			{
				return new znxnb<devum>(ttjij<wxlnz>.easth, rplnv.rogco(p0));
			}
			byte messageType = p0.ptnuq();
			dxgeb length = rplnv.zusnq(p0);
			wxlnz header = new wxlnz((lfflc)messageType, length);
			// The header was only peeked: stepping back four bytes leaves the reader at the start
			// of the header, so the remaining buffer still holds the whole message.
			p0.xtysi -= 4;
			lpinh<byte> remaining = rplnv.rogco(p0);
			return new znxnb<devum>(header, remaining);
		}

		private znxnb<devum> kvirb(cjvbo p0, wxlnz p1)
		{
			int start = p0.xtysi;
			// Every handshake message starts with a four-byte header. A body of 10 bytes at
			// position 0 needs 14 bytes from the reader.
			int bodyStart = p0.xtysi + 4;
			// The body is not complete yet. The header is returned with the unread data so the
			// caller can retry when more bytes arrive.
			if (p0.etvto - bodyStart < (int)p1.zepmw)
			{
				// If a key change is pending, the missing bytes would come under new keys, so this
				// is a fatal UnexpectedMessage alert instead of a wait.
				if (p1.sdumj)
				{
					throw new ahyas("Handshake messages MUST NOT span key changes.",
						new bthou(blkff.Fatal, Rebex.Net.Tls13.AlertProtocol.AlertDescription.UnexpectedMessage));
				}
				return new znxnb<devum>(p1, rplnv.rogco(p0));
			}

			lpinh<byte> body = rplnv.icxqc(p0, 4, (int)p1.zepmw);
			T message;
			using (cjvbo reader = _bigEndianReaderPool.kgoiy(body))
			{
				message = wonnz(reader, p1);
			}
			int sizeInBytes = (int)p1.zepmw + 4;
			// The message keeps its exact wire bytes (header plus body). A 10-byte body stores 14
			// bytes.
			message.xwkpm = p0.pcixg().xhkrj(start, sizeInBytes);
			return new znxnb<devum>((devum)message, rplnv.eusyg(p0, sizeInBytes));
		}

		/// <summary>
		/// Parses specified message extensions.
		/// </summary>
		protected virtual jlcqf ovgoh(cjvbo p0, wxlnz p1)
		{
			// When no bytes are left, the extension block is absent, and an empty set is returned
			// rather than an error.
			if (rplnv.wpddc(p0))
			{
				return wruwb.qyzoa;
			}
			ushort length = p0.ylusb();
			// The declared block length must fit in the unread data, or later reads would overrun.
			if ((int)length > p0.etvto)
			{
				throw new drpja(ExtensionsLengthMismatchMessage);
			}
			int offset = 0;
			wruwb extensions = wruwb.ohept();
			while (offset < (int)length)
			{
				// Each extension costs four bytes (two for type, two for length) before its data.
				// This check rejects a header that would cross the block end.
				offset += 4;
				if (offset > (int)length)
				{
					throw new drpja(ExtensionsLengthMismatchMessage);
				}
				xblaa extensionType = (xblaa)p0.ylusb();
				// ServerHello extensions skip the per-message check. Every other message type may
				// hold only the extensions its rules allow.
				if (p1.fdapw != lfflc.eqfyq && !this.ngxve.mugqx(p1, extensionType))
				{
					throw new cffcx(yvbhm.qjjot(qkjne, new object[]
					{
						extensionType
					}));
				}
				ushort extensionLength = p0.ylusb();
				offset += (int)extensionLength;
				if (offset > (int)length)
				{
					throw new drpja(ExtensionsLengthMismatchMessage);
				}
				// Stepping back two bytes lets the extension's slice include its own length field,
				// so the slice is the length field plus the data.
				p0.xtysi -= 2;
				lpinh<byte> data = p0.ummij(2 + (int)extensionLength);
				ohzsi extension = ohzsi.govbv(extensionType, data, p1.fdapw);
				extensions.yrurg(extension);
			}
			return extensions;
		}
	}
}
