/*
 * Inflates a zlib-style stream: it validates an optional two-byte header, passes the body to a
 * wrapped inflater, and compares an optional four-byte Adler-32 trailer against a checksum of the
 * inflated output. Callers alternate SetInput and Process, driven by State. SetInput collects
 * header and trailer bytes in SD across calls, so either may arrive split over several inputs.
 * When the body ends, Process passes the tail of the last input back to SetInput to read the
 * trailer, and Finish returns how many input bytes remained after it.
 */
using System;
using CKB = przdo.gzyvs;
using IKB = przdo.heyrl;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Represents an inflater stream transform.
	/// </summary>
	/// <remarks>
	/// This class might be useful, if the caller already has a mechanism to 
	/// store CM, CINFO and FLG into the deflated stream, so these two bytes 
	/// do not need to be read.
	/// </remarks>
	/// <exclude/>
	// header and tail optional according to settings
	internal class JLB : ICompressor
	{
		private readonly ICompressor PD;
		private readonly bool QD;
		private readonly bool RD;
		public JLB() :
			this(false, true, true)
		{
		}

		private enum ILB
		{
			A, // header
			B, // body
			C // tail
		}

		private CompressorState NB = CompressorState.NewInput;
		private uint MD = 1;

		/// <summary>
		/// PC, QC and SC remember the last body input so that bytes after the deflate data can be
		/// located for the trailer.
		/// </summary>
		private byte[] PC;
		private int QC;
		private int SC;
		/// <summary>
		/// SD collects header or trailer bytes; TD counts how many are still missing.
		/// </summary>
		private byte[] SD = new byte[4];
		private int TD;

		/// <summary>
		/// A allows the non-standard 64 KB window, B expects the two-byte header, and C enables the
		/// Adler-32 trailer check.
		/// </summary>
		public JLB(bool A, bool B, bool C)
		{
			DC = A;
			PD = new CKB(A);
			QD = B;
			RD = C;
			if (B)
			{
				UB = ILB.A;
				TD = 2;
			}
			else
			{
				UB = ILB.B;
			}
		}

		private ILB UB;
		private bool DC;

		public CompressorState State
		{
			get { return NB; }
		}

		public void SetInput(byte[] A, int B, int C, BlockFlag D)
		{
			if (NB != CompressorState.NewInput)
			{
				throw new System.InvalidOperationException(global::A.IOB.B(7224));
			}
			if (D != BlockFlag.None)
			{
				throw new System.ArgumentException(global::A.IOB.B(8190), global::A.IOB.B(8267));
			}
			if (A == null)
			{
				throw new System.ArgumentNullException(global::A.IOB.B(7374), global::A.IOB.B(7385));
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
				throw new System.ArgumentException(global::A.IOB.B(159));
			}
			while (TD > 0 && C > 0)
			{
				// Bytes are stored from the top index down, so the first byte received lands in
				// the highest slot and the assembled value reads big-endian.
				SD[--TD] = A[B++];
				C--;
			}
			if (UB == ILB.A && TD == 0)
			{
				// The first byte (CMF) is the high byte. For example, 0x78 0x9C gives 0x789C =
				// 30876 = 31 × 996, so the check passes, with CM = 8 and CINFO = 7.
				int header = (SD[1] << 8) | SD[0];
				if ((header % 31) != 0)
				{
					throw new IKB(global::A.IOB.B(11615));
				}
				int CM = SD[1] & 15;
				if (CM != 8) // CM != DEFLATED
				{
					throw new IKB(global::A.IOB.B(11668));
				}
				int CINFO = SD[1] >> 4;
				if (CINFO > (DC ? 8 : 7)) // non-standard support for 64K window, even though it's not in the CM/CINFO/FLG spec
				{
					throw new IKB(global::A.IOB.B(11753));
				}
				int FDICT = (SD[0] >> 5) & 1; // dictionary is not allowed here
				if (FDICT != 0)
				{
					throw new IKB(global::A.IOB.B(11834));
				}
				UB = ILB.B;
			}
			if (UB == ILB.B)
			{
				// If the header or the input was used up, NB stays NewInput so the caller supplies
				// more.
				if (C > 0)
				{
					PC = A;
					QC = B;
					SC = C;
					PD.SetInput(A, B, C, D);
					NB = PD.State;
				}
			}
			else if (UB == ILB.C)
			{
				if (TD == 0)
				{
					// The trailer is compared, as a big-endian value, with the checksum of the
					// output. SC then holds the count of input bytes past the trailer.
					if ((SD[3] << 24 | SD[2] << 16 | SD[1] << 8 | SD[0]) != (int)MD)
					{
						throw new IKB(global::A.IOB.B(11939));
					}
					NB = CompressorState.Finish;
					SC = C;
				}
			}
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
			int N = PD.Process(A, B, C);
			NB = PD.State;
			if (RD)
			{
				// The checksum covers the N decompressed bytes just produced.
				MD = przdo.Adler32.Update(MD, A, B, N);
				if (NB == CompressorState.Finish)
				{
					// The last K bytes of the remembered input, starting at QC + SC − K, are fed
					// back as trailer input. NB must be NewInput first, or SetInput would throw.
					int K = PD.Finish();
					UB = ILB.C;
					TD = 4;
					NB = CompressorState.NewInput;
					SetInput(PC, QC + (SC - K), K, BlockFlag.None);
				}
			}
			return N;
		}


		public int Finish()
		{
			if (NB != CompressorState.Finish)
			{
				throw new InvalidOperationException(A.IOB.B(7760));
			}
			// Resets the header, trailer and checksum state for the next stream.
			PC = null;
			MD = 1;
			UB = QD ? ILB.A : ILB.B;
			TD = QD ? 2 : 0;
			NB = CompressorState.NewInput;
			return SC;
		}
	}
}
