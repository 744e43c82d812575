/*
 * Holds one block of input for a qgobo compressor: scffa buffers bytes until a flush or the block
 * size triggers compression, ykcxt compresses the whole buffer through a WaitCallback passed to
 * mnscw.bqxjn, and mowme waits on the completed event and hands out the result. The state moves
 * from qmrcc to qdutn to ddchl and back to qmrcc.
 */
using System;
using System.IO;
using System.Threading;
using System.Linq;
using System.Collections.Generic;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#line hidden

	class rtmnt {

		fwrtj state;
		readonly int blockSize;
		readonly qgobo compressor;
		readonly MemoryStream input;
		readonly ManualResetEvent completed;
		Exception error;
		byte[] output;
		int outputPosition, outputLength;


		public rtmnt(qgobo compressor, int blockSize) {
			this.blockSize = blockSize;
			this.compressor = compressor;
			this.input = new MemoryStream();
			this.completed = new ManualResetEvent(false);
			this.output = new byte[this.blockSize / 4];
		}

		public bool scffa(byte[] buffer, int offset, int count, bszlh flushType) {
			if (this.state != fwrtj.qmrcc)
				throw new InvalidOperationException("Invalid state.");


			this.input.Write(buffer, offset, count);
			// Input can exceed blockSize: with 65536, writes of 40000 then 30000 under todxj
			// compress all 70000 bytes as one block.
			if ((flushType != bszlh.todxj || (int)this.input.Length >= this.blockSize)) {
				this.state = fwrtj.qdutn;
				mnscw.bqxjn(new WaitCallback(delegate(object p) {
					this.ykcxt(((flushType == bszlh.dtrmt) ? bszlh.dtrmt : bszlh.wvbrn));
				}), null);

				return false;
			}

			return true;
		}

		void ykcxt(bszlh flushType) {
			try {
				this.compressor.tnbld(this.input.GetBuffer(), 0, (int)this.input.Length, flushType);
				this.outputPosition = 0;
				this.outputLength = 0;

				while (this.compressor.wohzq == ssbpl.yrdbq) {
					int available = this.output.Length - this.outputLength;

					// Keeps at least 32768 free bytes for each call: blockSize 65536 starts the
					// buffer at 16384, which grows to 81920.
					if (available < 32768) {
						byte[] larger = new byte[this.output.Length + 65536];
						this.output.CopyTo(larger, 0);
						this.output = larger;
						available = this.output.Length - this.outputLength;
					}

					this.outputLength += this.compressor.mrktu(this.output, this.outputLength, available);
				}

				this.compressor.hvyav();

				this.input.SetLength(0L);
			}
			catch (Exception ex) {
				this.error = ex;
			}
			finally {
				// Set even on failure, so mowme stops waiting and rethrows the stored error.
				this.completed.Set();
			}
		}

		internal int mowme(byte[] buffer, int offset, int count, out bool done) {
			if (this.state == fwrtj.qdutn) {
				this.completed.WaitOne();
				// Reset readies the event for this block's next round.
				this.completed.Reset();
				this.state = fwrtj.ddchl;
			}
			else if (this.state != fwrtj.ddchl)
				throw new InvalidOperationException("Invalid state.");

			if (this.error != null)
				throw this.error;

			count = Math.Min(count, this.outputLength - this.outputPosition);
			Array.Copy(this.output, this.outputPosition, buffer, offset, count);
			this.outputPosition += count;

			if (this.outputPosition == this.outputLength) {
				this.state = fwrtj.qmrcc;
				done = true;
			}
			else
				done = false;

			return count;
		}


	}

}
