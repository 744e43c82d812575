/*
 * Compresses in parallel by splitting input into blocks: each qgobo is wrapped in an rtmnt, input
 * fills one block at a time, filled blocks join a pending queue, and output drains that queue in
 * FIFO order so compressed bytes leave in the order their input arrived. The state property tells
 * the caller whether to send input (ebmam), read output (yrdbq) or finish (mtpyg).
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#line hidden
	class hgfgh : jtbvt {


		ssbpl state;
		Queue<rtmnt> idleBlocks, pendingBlocks;
		rtmnt inputBlock, outputBlock;
		bool finishing;

		public hgfgh(qgobo[] compressors, int blockSize) {
			this.state = ssbpl.ebmam;
			this.idleBlocks = new Queue<rtmnt>();
			this.pendingBlocks = new Queue<rtmnt>();

			for (int i = 0; i < compressors.Length; i++)
				this.idleBlocks.Enqueue(new rtmnt(compressors[i], blockSize));
		}

		public ssbpl wohzq {
			get {
				return this.state;
			}
		}

		/// <summary>
		/// State stays ebmam while idle blocks remain, so the caller can keep filling blocks while
		/// earlier ones compress; with two compressors, two handed-off blocks leave none idle and
		/// switch to yrdbq. An empty compressor array makes the first call throw.
		/// </summary>
		void jtbvt.tnbld(byte[] buffer, int offset, int count, bszlh flushType) {
			if (!this.finishing && this.inputBlock == null && this.idleBlocks.Count > 0)
				this.inputBlock = this.idleBlocks.Dequeue();

			if (this.inputBlock == null)
				throw new InvalidOperationException("SetInput method can be called only when State is CompressorState.NewInput.");

			if (flushType == bszlh.dtrmt)
				this.finishing = true;

			if (!inputBlock.scffa(buffer, offset, count, flushType)) {
				this.pendingBlocks.Enqueue(this.inputBlock);
				this.inputBlock = null;

				if (idleBlocks.Count == 0)
					this.state = ssbpl.yrdbq;
			}

			if (finishing)
				state = ssbpl.yrdbq;
		}

		int jtbvt.mrktu(byte[] buffer, int offset, int count) {
			if (this.outputBlock == null && this.pendingBlocks.Count > 0)
				this.outputBlock = this.pendingBlocks.Dequeue();

			if (this.outputBlock == null)
				throw new InvalidOperationException("Process method can be called only when State is CompressorState.MoreOutput.");

			bool done;
			int result = this.outputBlock.mowme(buffer, offset, count, out done);

			if (done) {
				this.idleBlocks.Enqueue(this.outputBlock);
				this.outputBlock = null;

				if (this.finishing) {
					this.state = ((this.pendingBlocks.Count == 0) ? ssbpl.mtpyg : ssbpl.yrdbq);
					return result;
				}
				this.state = ssbpl.ebmam;
			}
			return result;
		}

		int jtbvt.jvpwr() {
			if (this.state != ssbpl.mtpyg)
				throw new InvalidOperationException("Finish method can be called only when State is CompressorState.Finish.");

			return 0;
		}

	}

}
