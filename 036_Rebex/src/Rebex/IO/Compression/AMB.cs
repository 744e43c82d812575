using System.IO;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Represents a wrapper input stream for a zip item.
	/// </summary>
	/// <remarks>
	/// This class is used whenever we need to wrap an unknown input stream 
	/// to enhance it with functionality that we need (crc32 checking, ...). 
	/// The other reason for using this class, is throwing exceptions 
	/// specific to zip archives.
	/// </remarks>
	/// <exclude/>
	internal class AMB : VLB
	{
		private ZipArchive L;
		private bool M;
		private Rebex.XJB N;
		private ZipItem O;
		private string Q;
		private long R;
		/// <summary>
		/// C makes Dispose call L.RC(), and D enables checksum verification against O.Crc32.
		/// </summary>
		public AMB(ZipArchive A, Stream B, bool C, bool D, ZipItem E, string H) : base(B, false)
		{
			this.L = A;
			this.M = C;
			this.O = E;
			this.Q = H;

			if (D)
			{
				this.N = new Rebex.XJB();
			}
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			try
			{
				int A = B.Read(buffer, offset, count);
				R += A;
				// Getting more bytes than the item's declared length is reported as an archive
				// error.
				if(R > O.Length)
				{
					throw ZipArchive.XE(global::A.IOB.B(12579), null, O, Q);
				}
				if (this.N != null)
				{
					if (A > 0)
					{
						this.N.H(buffer, offset, A);
					}
					// The checksum is compared at end of stream or once exactly the declared
					// length has been read, whichever comes first.
					if ((A <= 0) || (R == O.Length))
					{
						if (this.N.E != O.Crc32)
						{
							throw new ZipException(global::A.IOB.B(12719), ArchiveProblemType.CrcCheckFailed, O.Path, Q);
						}
					}
				}
				return A;
			}
			catch (IKB ex)
			{
				throw ZipArchive.XE(global::A.IOB.B(12758), ex, O, Q);
			}
			catch (CryptographicException ex)
			{
				throw ZipArchive.XE(global::A.IOB.B(12817), ex, O, Q);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (this.M)
			{
				this.L.RC();
			}
			base.Dispose(disposing);
		}
	}
}
