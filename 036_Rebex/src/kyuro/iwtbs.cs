/*
 * Moves a range of bytes to another offset within the same seekable stream, reusing one 1 MiB
 * buffer kept in wghhs between calls. jwkqv picks a copy direction by checking for overlap, then
 * CopyForward or CopyBackward repeat a cycle for each block: seek, read it through biilu, seek,
 * write it back, and report its size. A read that comes up short throws EndOfStreamException, and
 * each move leaves Position changed.
 */
namespace kyuro {
	internal abstract class iwtbs : zzgfy {
		protected byte[] wghhs = null;

		protected iwtbs(System.IO.Stream stream, bool leaveOpen)
			: base(stream, leaveOpen) {
		}

		public virtual long lkbnd {
			get { return Length - Position; }
		}

		public int welsa(byte[] buffer, int offset, int count) {
			return licts.eqwln(this, buffer, offset, count);
		}

		protected void biilu(int count) {
			mjphl(wghhs, 0, count);
		}

		public void mjphl(byte[] buffer, int offset, int count) {
			// Any total below count counts as end of stream, even when some bytes were read.
			if (welsa(buffer, offset, count) != count) {
				throw new System.IO.EndOfStreamException("Unable to read beyond the end of the stream.");
			}
		}

		/// <summary>
		/// Moves given data in stream.
		/// </summary>
		public void jwkqv<T>(oierl<T> report, T reportUserState, long sourceOffset, long destinationOffset, long count) {
			// A zero count does nothing, and so do equal offsets, since neither branch below
			// matches them.
			if (count == 0)
				return;

			// The buffer is allocated only when absent or too small, so later moves reuse it.
			if (wghhs == null || wghhs.Length < 0x100000) {
				wghhs = new byte[0x100000];
			}

			// copying to upper address (must be done by parts from the end)
			if (sourceOffset < destinationOffset) {
				// Overlap example: source 0, destination 10, count 100. A forward copy would
				// overwrite bytes from offset 10 before reading them, so the copy runs from the
				// end instead.
				if (sourceOffset + count > destinationOffset)
					CopyBackward(report, reportUserState, sourceOffset, destinationOffset, count);
				else
					CopyForward(report, reportUserState, sourceOffset, destinationOffset, count);
			}

			// copying to lower address, can be done by parts from the start
			else if (sourceOffset > destinationOffset)
				CopyForward(report, reportUserState, sourceOffset, destinationOffset, count);
		}

		private void CopyBackward<T>(oierl<T> report, T reportUserState, long sourceOffset, long destinationOffset, long count) {
			while (true) {
				// Blocks come from the tail. With count 1.5 MiB, the first pass copies the last 1
				// MiB (from offset 0.5 MiB), the second copies the first 0.5 MiB, and count then
				// reaches 0.
				int blockCount = (count >= wghhs.Length) ? wghhs.Length : (int)count;

				count -= blockCount;

				// read
				Seek(sourceOffset + count, System.IO.SeekOrigin.Begin);
				biilu(blockCount);

				// write
				Seek(destinationOffset + count, System.IO.SeekOrigin.Begin);
				Write(wghhs, 0, blockCount);

				if (report != null)
					report.mrfmg(reportUserState, blockCount);

				if (count <= 0)
					break;
			}
		}

		private void CopyForward<T>(oierl<T> report, T reportUserState, long sourceOffset, long destinationOffset, long count) {
			long index = 0;
			do {
				// Each block is the smaller of the bytes still left and the buffer length.
				int blockCount = (count - index < wghhs.Length) ? (int)(count - index) : wghhs.Length;

				// read
				Seek(sourceOffset + index, System.IO.SeekOrigin.Begin);
				biilu(blockCount);

				// write
				Seek(destinationOffset + index, System.IO.SeekOrigin.Begin);
				Write(wghhs, 0, blockCount);

				index += blockCount;

				if (report != null)
					report.mrfmg(reportUserState, blockCount);
			} while (index < count);
		}
	}
} // namespace
