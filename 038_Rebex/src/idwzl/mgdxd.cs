/*
 * Reads bytes, single values and byte-based enums from a shared buffer, pulling more data from the
 * channel when too few bytes are present. Each async method first awaits sxczx for the needed
 * count and then continues through vxxqp into its synchronous twin. The twin peeks the bytes and
 * advances the buffer with ftyab. The synchronous forms can be called directly when the bytes are
 * already available.
 */
using System;
using System.Runtime.CompilerServices;

namespace idwzl
{
	// defines sequential reading on top of byte buffer
	internal class mgdxd
	{
		private readonly mpfzv channel;
		private fbjmj<byte> buffer;

		public mgdxd (fbjmj<byte> buffer, mpfzv channel)
		{
			if (buffer == null)
				throw new ArgumentNullException ("buffer");
			this.wyofx = buffer;

			if (channel == null)
				throw new ArgumentNullException ("channel");
			this.channel = channel;
		}

		public fbjmj<byte> wyofx
		{
			get { return this.buffer; }
			private set { this.buffer = value; }
		}

		/// <summary>
		/// Requests larger than pkkzf are rejected up front, because the loop below only ends once
		/// tinmg reaches length.
		/// </summary>
		public async uasit sxczx(int length)
		{
			var av = this.wyofx;

			if (length > av.pkkzf)
				throw new ArgumentOutOfRangeException ("length", "Length exceeded the underlying buffer size.");

			// Each pass awaits one fill of the buffer from the channel's sphyy before checking the
			// count again.
			while (av.tinmg < length)
			{
				// request data on runtime
				await cibgh.gkcfi<int> (av.brodh (new ktiqx<byte> (((yvszf)this.channel).sphyy)), false);
			}
		}

		/// <summary>
		/// The buffer is advanced only on a match; on a mismatch tslfl is thrown and the byte stays
		/// unread.
		/// </summary>
		public byte kejgp (byte expected, string exnMessage = null)
		{
			var header = this.wyofx.pgztr (1);
			var val = header [0];
			if (expected != val)
				throw new tslfl (exnMessage ?? "Unexpected byte in message. Expected 0x" + expected.ToString ("X2") + ", got 0x" + val.ToString ("X2") + ".");

			// move the buffer forward
			this.wyofx.ftyab (1);
			return expected;
		}

		public byte otaip (Predicate<byte> test, string exnMessage = null)
		{
			var header = this.wyofx.pgztr (1);
			var val = header [0];
			if (!test (val))
				throw new tslfl (exnMessage ?? "Encountered invalid token.");

			// move the buffer forward
			this.wyofx.ftyab (1);
			return val;
		}

		public uybxl<T0> oykpr<T0>(int length, Func<supgy<byte>, T0> extractMethod)
		{
			return this.sxczx (length).vxxqp<T0> (task => this.xalyc<T0> (length, extractMethod));
		}

		public T0 xalyc<T0>(int length, Func<supgy<byte>, T0> extractMethod)
		{
			var res = default (T0);

			// extractMethod sees the view inside yjqfx, and returning length hands that count back
			// to yjqfx.
			this.wyofx.yjqfx (av =>
			{
				// use it here
				res = extractMethod ((supgy<byte>)av);
				return length;
			});
			return res;
		}

		public uybxl<byte[]> gyqno (int length)
		{
			return this.sxczx (length).vxxqp<byte[]> (task => this.jottd(length));
		}

		public byte[] jottd (int length)
		{
			var av = this.wyofx.zbeta (length);
			var tmp = new byte[length];
			// The result is a separate array of exactly length bytes, taken from the view's
			// backing array at its offset.
			Array.Copy (av.Array, av.Offset, tmp, 0, length); // move to buffer
			this.wyofx.ftyab (length);
			return tmp;
		}

		public T0 ttpui<T0>()
		{
			// Only enums whose underlying type is byte are read; any other enum throws
			// NotSupportedException.
			var under = Enum.GetUnderlyingType (typeof (T0));
			if (under == typeof (byte))
			{
				var av = this.wyofx.pgztr (1);
				var enumVal = (T0)Enum.ToObject (typeof (T0), av [0]);
				this.wyofx.ftyab (1); // move buffer
				return enumVal;			
			}

			throw new NotSupportedException ();
		}

		public uybxl<T0> rroiy<T0>()
		{
			var under = Enum.GetUnderlyingType (typeof(T0));
			if (under == typeof(byte))
			{
				return this.sxczx (1).vxxqp<T0> (task => this.ttpui<T0> ());
			}

			throw new NotSupportedException ();
		}

		public uybxl<ushort> qqbhb ()
		{
			return this.sxczx (2).vxxqp<ushort> (task => this.ojhrq());
		}

		public ushort ojhrq()
		{
			var av = this.wyofx.zbeta (2);
			var tmp = qhuzd.yomow (av.Array, av.Offset);
			this.wyofx.ftyab (2);
			return tmp;
		}

		public uybxl<byte> mjbhj ()
		{
			return this.sxczx (1).vxxqp<byte> (task => this.uajmo());
		}

		public byte uajmo()
		{
			var tmp = this.wyofx.pgztr (1);
			var val = tmp [0];
			this.wyofx.ftyab (1);
			return val;
		}
	}
}
