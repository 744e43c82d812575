#region Using directives

using System.Diagnostics.CodeAnalysis;
using Rebex;
using Rebex.Net;
using idwzl;

#endregion

namespace idwzl
{
	internal class tngzq : hhquf
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="T:idwzl.tngzq" />
		/// class.
		/// </summary>
		public tngzq()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:idwzl.tngzq" />
		/// class.
		/// </summary>
		public tngzq(byte[] buffer)
			: base(buffer)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:idwzl.tngzq" />
		/// class.
		/// </summary>
		public tngzq(byte[] buffer, int length)
			: base(buffer, length)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:idwzl.tngzq" />
		/// class.
		/// </summary>
		public tngzq(supgy<byte> data)
			: base(data)
		{
		}

		/// <summary>
		/// Initializes network packet structure.
		/// </summary>
		public tngzq rrhxb(supgy<byte> data)
		{
			// The same instance is reused: the new data replaces the buffer contents and the
			// method returns this object, so calls can be chained.
			gpvpj(data);
			return this;
		}

		/// <summary>
		/// To erase residual data stored in raw array
		/// </summary>
		public override void Dispose()
		{
			supgy<byte> n = ifidk();
			// An empty buffer has nothing to wipe. Only the bytes of the current segment are
			// cleared, and the base dispose is not called.
			if (!n.ffiau)
			{
				mprbi.ssmuc.sqbfr(n.ayntb);
			}
		}
	}
}
