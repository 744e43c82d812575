using System;
using AKB = Rebex.IO.Compression.DeflateCompressor;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Represents a deflater stream transform.
	/// </summary>
	/// <remarks>
	/// This class might be useful, if the caller already has a mechanism to 
	/// store CM, CINFO and FLG into the deflated stream, so there is no need 
	/// to insert additional two bytes in front of the compressed data.
	/// </remarks>
	/// <exclude/>
	// header and tail output are optional according to stream settings
	internal class HLB : ICompressor
	{
		private readonly AKB JD;
		private readonly int BC;
		private readonly bool KD;
		private readonly bool LD;
		public HLB() :
			this(false, 6, 1024 * 48, true, true)
		{
		}

		public HLB(int A) :
			this(false, A, 1024 * 48, true, true)
		{
		}

		private enum GLB
		{
			A, // header
			B, // body
			C // tail
		}

		private CompressorState NB = CompressorState.NewInput;
		private uint MD = 1;

		/// <summary>
		/// A permits the 64 KB window value in the header, B is the level, D writes the two-byte
		/// header, and E enables the running checksum and its trailer.
		/// </summary>
		public HLB(bool A, int B, int C, bool D, bool E)
		{
			BC = B;
			JD = new AKB(B);
			KD = D;
			LD = E;
			UB = D ? GLB.A : GLB.B;
			DC = A;
		}

		public CompressorState State
		{
			get { return NB; }
		}

		/// <summary>
		/// Input is accepted only in state NewInput. When the trailer is enabled, the checksum covers the
		/// raw input before it is compressed.
		/// </summary>
		public void SetInput(byte[] A, int B, int C, BlockFlag D)
		{
			if (NB != CompressorState.NewInput)
			{
				throw new System.InvalidOperationException(global::A.IOB.B(7224));
			}
			if (A == null)
			{
				throw new ArgumentNullException(global::A.IOB.B(7374), global::A.IOB.B(7385));
			}
			if (B < 0)
			{
				throw przdo.khwxb.sirmd(global::A.IOB.B(59), B, global::A.IOB.B(72));
			}
			if (C < 0)
			{
				throw przdo.khwxb.sirmd(global::A.IOB.B(111), C, global::A.IOB.B(122));
			}
			if (B + C > A.Length)
			{
				throw new ArgumentException(global::A.IOB.B(159));
			}
			if (LD)
			{
				MD = przdo.Adler32.Update(MD, A, B, C);
			}
			JD.SetInput(A, B, C, D);
			NB = JD.State;
		}

		public int Process(byte[] A, int B, int C)
		{
			if (NB != CompressorState.MoreOutput)
			{
				throw new InvalidOperationException(global::A.IOB.B(7442));
			}
			if (A == null)
			{
				throw new ArgumentNullException(global::A.IOB.B(7594), global::A.IOB.B(7607));
			}
			if (B < 0)
			{
				throw przdo.khwxb.sirmd(global::A.IOB.B(59), B, global::A.IOB.B(72));
			}
			if (C < 0)
			{
				throw przdo.khwxb.sirmd(global::A.IOB.B(111), C, global::A.IOB.B(122));
			}
			if (B + C > A.Length)
			{
				throw new ArgumentException(global::A.IOB.B(159));
			}
			// TD counts the bytes written by this call, including header and tail bytes written
			// through Output.
			TD = 0;
			// stalled header output
			if (ND > 0)
			{
				int headerCount = ND;
				ND = 0;
				Output(CB, headerCount, A, ref B, ref C);
			}
			while (C > 0)
			{
				switch (UB)
				{
					case GLB.A:
						// With DC false, CINFO is 7 and CMF is 0x78.
						int CINFO = (DC ? 16 : 15) - 8; // window size, 2^(n + 8), the value 7 = 32 KB, 8 = 64 KB is a non-standard extension
						int CM = 8; // deflate
						int CMF = (CINFO << 4) | CM;
						int LEVEL;
						if (BC < 2)
						{
							LEVEL = 0; // fastest compressor
						}
						else if (BC == 6)
						{
							LEVEL = 2; // default compressor
						}
						else if (BC < 9)
						{
							LEVEL = 1; // fast compressor
						}
						else
						{
							LEVEL = 3; // slowest compressor
						}
						int DICT = 0; // initial dictionary not supported
						int FLG = (LEVEL << 6) | (DICT << 5);
						int header = (CMF << 8) | FLG;
						// the header must be a multiple of 31
						int FCHECK = header % 31;
						if (FCHECK > 0)
						{
							header |= 31 - FCHECK;
						}
						UB = GLB.B;
						bool headerDone = Output((uint)header, 2, A, ref B, ref C);
						break;

					case GLB.B:
						int N = JD.Process(A, B, C);
						TD += N;
						// The tail state is entered only when the compressor has finished and the
						// trailer is enabled. Otherwise this state follows the compressor's state.
						if (JD.State == CompressorState.Finish && LD)
						{
							B += N;
							C -= N;
							UB = GLB.C;
						}
						else
						{
							NB = JD.State;
							return TD;
						}
						break;

					case GLB.C:
						// this is a hack to get stream appear EOS-ed only after the tail has been completely output. if we would returned, the user could see EOS and discard remaining part
						if (OD)
						{
							OD = false;
							NB = CompressorState.Finish;
							return TD;
						}
						// write four byte checksum, MSB first
						if (Output(MD, 4, A, ref B, ref C))
						{
							NB = CompressorState.Finish;
							return TD;
						}
						// The tail did not fit in the buffer. The next call flushes the remainder
						// first, and then this flag ends the stream.
						OD = true;
						break;
				}
			}
			NB = CompressorState.MoreOutput;
			return TD;
		}

		private int TD;
		/// <summary>
		/// Writes the low B bytes of A, most significant byte first. Bytes that don't fit are kept
		/// in CB/ND and written at the start of the next Process.
		/// </summary>
		private bool Output(uint A, int B, byte[] C, ref int D, ref int E)
		{
			int E0 = (B - 1) << 3;
			while ((B > 0) && (E > 0))
			{
				C[D++] = (byte)(A >> E0);
				B--;
				E--;
				TD++;
				E0 -= 8;
			}
			if (B > 0)
			{
				// if data remain in the header, save remaining and return
				CB = A;
				ND = B;
				NB = CompressorState.MoreOutput;
				return false;
			}
			return true;
		}

		private uint CB;
		private int ND;

		private GLB UB;
		private bool DC;

		private bool OD;

		/// <summary>
		/// Allowed only after finishing. It re-arms the header and resets the checksum to 1 for a
		/// new stream.
		/// </summary>
		public int Finish()
		{
			if (NB != CompressorState.Finish)
			{
				throw new InvalidOperationException(global::A.IOB.B(7760));
			}
			MD = 1;
			UB = KD ? GLB.A : GLB.B;
			NB = CompressorState.NewInput;
			return JD.Finish();
		}
	}
}
