using System;

namespace swhhl
{
	/// <summary>
	/// Helps with parsing grammatically structured binary data.
	/// </summary>
	internal class xhhre
	{
		#region Fields

		private readonly zvoph channel;

		#endregion
		#region Properties

		public lbnqo<byte> mjzpu
		{
			get
			{
				return buffer;
			}
			private set
			{
				buffer = value;
			}
		}
		#endregion
		#region Lifecycle

		public xhhre(lbnqo<byte> buffer, zvoph channel)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer");
			}
			this.mjzpu = buffer;

			if (channel == null)
			{
				throw new ArgumentNullException("channel");
			}
			this.channel = channel;
		}

		#endregion
		#region Methods

		/// <summary>
		/// Waits until the buffer controlled by the reader contains at least the specified amount of bytes, then returns.
		/// </summary>
		/// <returns>Task object that signifies the operation.</returns>
		public async smsua rwehm(int length)
		{
			// A length above ramew is refused before any waiting starts.
			if (length > this.mjzpu.ramew)
			{
				throw new ArgumentOutOfRangeException("length", "Length exceeded the underlying buffer size.");
			}

			// Each pass awaits one fill of mjzpu from channel.tuwbr. The loop ends only once zyuab
			// reaches length.
			while (this.mjzpu.zyuab < length)
			{
				await fchnm.jpucs(this.mjzpu.hqcsf(new hebwp<byte>(this.channel.tuwbr)), false);
			}
		}

		/// <summary>
		/// Reads <see cref="byte"/> value from the <see cref="mjzpu"/>.
		/// </summary>
		/// <exception cref="esdhn">The value read from the buffer does not match the specified expected value.</exception>
		public byte tdhfd(byte expected, string errorMessage = null)
		{
			// The byte is inspected before fwjjo, so on a mismatch nothing is consumed. The
			// message then reads, for example, "Expected 0x0A, got 0x0D."
			var view = this.mjzpu.vzxfw(1);
			var result = view[0];
			if (expected != result)
			{
				throw new esdhn(errorMessage ?? "Unexpected byte in message. Expected 0x" + expected.ToString("X2") + ", got 0x" + result.ToString("X2") + ".");
			}
			this.mjzpu.fwjjo(1);
			return expected;
		}

		/// <summary>
		/// Reads <see cref="byte"/> value from the <see cref="mjzpu"/> and checks the value with <see cref="Predicate{T}">predicate</see>.
		/// </summary>
		/// <exception cref="esdhn">The value read from the buffer is does not fulfill the <see cref="Predicate{T}">predicate</see>.</exception>
		public byte gzhla(Predicate<byte> predicate, string errorMessage = null)
		{
			var view = this.mjzpu.vzxfw(1);
			var result = view[0];
			// As in tdhfd, a rejected byte stays in the buffer.
			if (!predicate(result))
			{
				throw new esdhn(errorMessage ?? "Encountered invalid token.");
			}
			this.mjzpu.fwjjo(1);
			return result;
		}

		/// <summary>
		/// Reads the specified amount of bytes from <see cref="mjzpu"/> and then converts using the provided <see cref="kgbsq{TFirst,TResult}"/>.
		/// </summary>
		/// <returns>Task object that signifies the operation.</returns>
		public zeodo<T> ykgmp<T>(int length, kgbsq<urpyx<byte>, T> converter)
		{
			// Waits for length bytes first, then converts synchronously through jvnha.
			return this.rwehm(length).evxhn(((smsua x) => this.jvnha(length, converter)));
		}

		/// <summary>
		/// Reads the specified amount of bytes from <see cref="mjzpu"/> and converts using the provided <see cref="kgbsq{TFirst,TResult}"/>.
		/// </summary>
		/// <exception cref="dcras">The <see cref="mjzpu"/> did not contain specified amount of data.</exception>
		public T jvnha<T>(int length, kgbsq<urpyx<byte>, T> converter)
		{
			T converted = default(T);
			// converted is captured by the callback. aykik receives length as the callback's
			// return value, whatever converter did with data.
			this.mjzpu.aykik(data =>
			{
				converted = converter(data);
				return length;
			});
			return converted;
		}

		/// <summary>
		/// Reads the specified amount of bytes and returns them as a byte array.
		/// </summary>
		/// <returns>Task object that signifies the operation.</returns>
		public zeodo<byte[]> teuef(int length)
		{
			return this.rwehm(length).evxhn(((smsua x) => this.jrnvl(length)));
		}

		/// <summary>
		/// Reads the specified amount of bytes and returns them as a byte array.
		/// </summary>
		/// <exception cref="dcras">The <see cref="mjzpu"/> did not contain specified amount of data in its buffer.</exception>
		public byte[] jrnvl(int length)
		{
			var data = this.mjzpu.gcupx(length);
			// Copied before fwjjo, so result stays independent of the buffer's storage.
			var result = new byte[length];
			Array.Copy(data.Array, data.Offset, result, 0, length);
			this.mjzpu.fwjjo(length);
			return result;
		}

		/// <summary>
		/// Reads one byte from <see cref="mjzpu"/> and converts it to <see cref="Enum"/>.
		/// </summary>
		/// <exception cref="System.NotSupportedException">The underlying type of <typeparamref name="T"/> is not <see cref="byte"/>.</exception>
		public T obcoq<T>()
		{
			// Enum.GetUnderlyingType throws ArgumentException when T is not an enum. Enum.ToObject
			// accepts any byte, so values not defined in T are returned as they are.
			if (Enum.GetUnderlyingType(typeof (T)) == typeof (byte))
			{
				var view = this.mjzpu.vzxfw(1);
				var result = (T)Enum.ToObject(typeof (T), view[0]);
				this.mjzpu.fwjjo(1);
				return result;
			}
			throw new NotSupportedException();
		}

		/// <summary>
		/// Reads one byte from <see cref="mjzpu"/> and converts it to <typeparamref name="T"/>.
		/// </summary>
		/// <returns>Task object that signifies the operation.</returns>
		/// <exception cref="System.NotSupportedException">The underlying type of <typeparamref name="T"/> is not <see cref="byte"/>.</exception>
		public zeodo<T> mhjpo<T>()
		{
			// Checked before waiting, so an unsupported T fails without reading from the channel.
			if (Enum.GetUnderlyingType(typeof (T)) == typeof (byte))
			{
				return this.rwehm(1).evxhn<T>(this.ReadEnumAfterWait<T>);
			}
			throw new NotSupportedException();
		}

		/// <summary>
		/// Reads two bytes from <see cref="mjzpu"/> and converts them to an <see cref="ushort"/>.
		/// </summary>
		/// <returns>Task object that signifies the operation.</returns>
		public zeodo<ushort> lsgrr()
		{
			return this.rwehm(2).evxhn<ushort>(this.ReadUInt16AfterWait);
		}

		/// <summary>
		/// Reads two bytes from <see cref="mjzpu"/> and converts them to an <see cref="ushort"/>.
		/// </summary>
		/// <exception cref="dcras"><see cref="mjzpu"/> did not contain two bytes and is fixed sized or not configured as circular.</exception>
		public ushort uwvka()
		{
			var data = this.mjzpu.gcupx(2);
			var result = bribj.ukxma(data.Array, data.Offset);
			this.mjzpu.fwjjo(2);
			return result;
		}

		/// <summary>
		/// Reads one byte from <see cref="mjzpu"/> and returns it.
		/// </summary>
		/// <returns>Task object that signifies the operation.</returns>
		public zeodo<byte> lklww()
		{
			return this.rwehm(1).evxhn<byte>(this.ReadByteAfterWait);
		}

		/// <summary>
		/// Reads one byte from <see cref="mjzpu"/> and returns it.
		/// </summary>
		/// <exception cref="dcras"><see cref="mjzpu"/> did not contain requested byte and is fixed sized or not configured as circular.</exception>
		public byte wxipa()
		{
			var view = this.mjzpu.vzxfw(1);
			var result = view[0];
			this.mjzpu.fwjjo(1);
			return result;
		}

		#endregion
		/// <summary>
		/// The task argument is unused; these helpers only adapt the synchronous readers to the
		/// delegate evxhn takes.
		/// </summary>
		private T ReadEnumAfterWait<T>(smsua task)
		{
			return this.obcoq<T>();
		}

		private ushort ReadUInt16AfterWait(smsua task)
		{
			return this.uwvka();
		}

		private byte ReadByteAfterWait(smsua task)
		{
			return this.wxipa();
		}
		private lbnqo<byte> buffer;
	}
}
