/*
 * Server-side handlers for SFTP requests. They copy a byte range between two open handles, hash a
 * region of a file given by handle or by path, and answer the init message with a negotiated
 * protocol version and extension list. Each handler reads its fields from the message in order. On
 * an invalid field it either sends an error reply built by tkace or returns early. The copy and
 * hash paths keep each handle's recorded position zfjha in step with its stream, and set it to
 * null when the real position is no longer known.
 */
using System;
using System.Text;
using Rebex;
using Rebex.Security.Cryptography;

namespace idwzl
{
	partial class kwlkp : rkysm, dfofa
	{
		private async bgolj ProcessCopyData(hhquf msg, int requestId)
		{
			vqeaq source = await cibgh.gkcfi(sgghv(msg, requestId), false);
			if (source == null) {
				return;
			}
			yxezf sourceStream = source.rvbxl;
			if (source.rxksk) {
				await cibgh.qxheh(tkace(requestId, undhu.tscgu, "Cannot read in append mode."), false);
				return;
			}
			long readOffset = await cibgh.gkcfi(chtsk(msg, requestId), false);
			if (readOffset < 0L) {
				return;
			}
			long readLength = msg.ulxxb();
			if (readLength < 0L) {
				await cibgh.qxheh(tkace(requestId, undhu.tscgu, lvevy), false);
				return;
			}
			vqeaq target = await cibgh.gkcfi(sgghv(msg, requestId), false);
			if (target == null) {
				return;
			}
			yxezf targetStream = target.rvbxl;
			long writeOffset = await cibgh.gkcfi(chtsk(msg, requestId), false);
			if (writeOffset < 0L) {
				return;
			}
			// Copying within one file is refused, whether the two handles share a stream object or
			// only the same yermn value.
			if ((object)sourceStream == (object)targetStream || source.yermn == target.yermn) {
				await cibgh.qxheh(tkace(requestId, undhu.tscgu, "Copy within the same file not supported."), false);
				return;
			}
			// The seek is skipped for jsddj (text-mode) handles, and also when the recorded
			// position already equals the requested offset.
			if (!source.jsddj && source.zfjha != readOffset) {
				source.zfjha = sourceStream.ktxve(uztbq.Begin, readOffset);
			}
			// An append-mode target always writes at its end, so writeOffset is ignored.
			if (target.rxksk) {
				target.zfjha = targetStream.ktxve(uztbq.End, 0L);
			} else if (!target.jsddj && target.zfjha != writeOffset) {
				target.zfjha = targetStream.ktxve(uztbq.Begin, writeOffset);
			}
			bool copyAll = readLength == 0L;
			// A length of zero means copy until end of file using a buffer of bmpuc bytes.
			// Otherwise the buffer is capped at 64 KiB, so a length of 1000 gets a 1000-byte
			// buffer.
			int bufferSize = copyAll ? bmpuc : (int)Math.Min(readLength, 65536L);
			byte[] buffer = new byte[bufferSize];
			bool completed = false;
			try {
				while (true) {
					// With length 100000 and a 65536-byte buffer, the reads request 65536, then
					// 34464, then 0, which ends the loop.
					int count = copyAll ? bufferSize : (int)Math.Min(readLength, (long)bufferSize);
					if (count == 0) {
						completed = true;
						break;
					}
					int read = await cibgh.gkcfi(sourceStream.esiqx(buffer, 0, count), false);
					if (read < 0 || read > count) {
						throw new tnxnv("Invalid read result.");
					}
					if (read == 0) {
						completed = true;
						break;
					}
					source.zfjha += read;
					if (!copyAll) {
						readLength -= read;
					}
					await cibgh.qxheh(targetStream.kiuwf(buffer, 0, read), false);
					target.zfjha += read;
				}
			} finally {
				// If an exception left the loop, both stream positions are uncertain, so they are
				// set to null to force a seek on the next use.
				if (!completed) {
					source.zfjha = null;
					target.zfjha = null;
				}
			}
			await cibgh.qxheh(txied(requestId), false);
		}

		private async bgolj ProcessCheckFileHandle(hhquf msg, int requestId)
		{
			vqeaq handle = await cibgh.gkcfi(sgghv(msg, requestId), false);
			if (handle == null) {
				return;
			}
			await cibgh.qxheh(ComputeFileHashes(msg, requestId, handle.rvbxl, handle), false);
		}

		private async bgolj ProcessCheckFileName(hhquf msg, int requestId)
		{
			string path = vsccn(msg);
			yxezf stream = anhwi.riszo(path, eeazz.Open, rtchs.Read);
			Exception error = null;
			try {
				await cibgh.qxheh(ComputeFileHashes(msg, requestId, stream, null), false);
			} catch (Exception ex) {
				error = ex;
			}
			// The stream is closed whether or not hashing failed. Any captured exception goes to
			// sxbem.tsgvx only after that.
			await cibgh.qxheh(((mpret)stream).edkoi(true), false);
			if (error != null) {
				sxbem.tsgvx(error);
			}
		}

		private async bgolj ComputeFileHashes(hhquf msg, int requestId, yxezf stream, vqeaq handle)
		{
			string algorithms = msg.sehti();
			long offset = await cibgh.gkcfi(chtsk(msg, requestId), false);
			if (offset < 0L) {
				return;
			}
			long length = msg.ulxxb();
			if (length < 0L) {
				await cibgh.qxheh(tkace(requestId, undhu.tscgu, lvevy), false);
				return;
			}
			uint blockSize = msg.vpqdv();
			// A block size of zero is allowed. Values from 1 to 255 are rejected.
			if (blockSize > 0u && blockSize < 256u) {
				await cibgh.qxheh(tkace(requestId, undhu.tscgu, "Block size must be at least 256 bytes."), false);
				return;
			}
			if (handle != null) {
				if (handle.rxksk) {
					await cibgh.qxheh(tkace(requestId, undhu.tscgu, "Hashing not supported for append mode files."), false);
					return;
				}
				if (handle.jsddj) {
					await cibgh.qxheh(tkace(requestId, undhu.tscgu, "Hashing not supported for text mode files."), false);
					return;
				}
			}
			string algorithmName = null;
			Func<IHashTransform> hashFactory = null;
			// The first name in the client's list that ujklo.tklxl recognises is used, so the
			// client's order decides the algorithm.
			foreach (string name in algorithms.Split(keauf)) {
				hashFactory = ujklo.tklxl(name);
				if (hashFactory != null) {
					algorithmName = name;
					break;
				}
			}
			if (hashFactory == null) {
				await cibgh.qxheh(tkace(requestId, undhu.tscgu, "No common hashing algorithms."), false);
				return;
			}
			IHashTransform hash = hashFactory();
			byte[] hashes;
			try {
				if (handle != null) {
					// Seeking and hashing move the stream, so the handle's recorded position is
					// set to null before either happens.
					handle.zfjha = null;
				}
				long position = stream.ktxve(uztbq.Begin, offset);
				if (position != offset) {
					await cibgh.qxheh(tkace(requestId, undhu.tscgu, "Unable to seek to offset."), false);
					return;
				}
				hashes = await cibgh.gkcfi(ujklo.wulob(stream, hash, length, blockSize), false);
			} finally {
				hash.Dispose();
			}
			// An empty hash result is reported as reaching end of file.
			if (hashes.Length == 0) {
				await cibgh.qxheh(tkace(requestId, undhu.tscgu, "End-of-file reached while computing hashes."), false);
				return;
			}
			ocivo reply = new ocivo(algorithmName, hashes);
			await cibgh.qxheh(renaj(requestId, reply), false);
		}

		private async bgolj ProcessInit(hhquf msg)
		{
			int clientVersion = msg.tgshv();
			// The client version is clamped to the range 1..uztth. For example, client 6 with
			// uztth 3 gives 3, and client 0 gives 1.
			hrhii = Math.Max(1, Math.Min(clientVersion, uztth));
			xtgwq<string, mcggl<string>> extensions = zuerf.rerdq<string>(8);
			// Versions up to 3 advertise the newline and charset under the sftp.ws names. Version
			// 4 and above switch the encoding to UTF-8.
			if (hrhii <= 3) {
				extensions.crjud("newline@sftp.ws");
				extensions.crjud(svbxn.kfzsm);
				extensions.crjud("charset@sftp.ws");
				extensions.crjud(yfykq.WebName);
			} else {
				yfykq = Encoding.UTF8;
				extensions.crjud("newline");
				extensions.crjud(svbxn.kfzsm);
			}
			if (iqpya.nvswd) {
				extensions.crjud(ttfaq);
				extensions.crjud("1");
			}
			if (hrhii < 5) {
				extensions.crjud(pwyji);
				extensions.crjud("1");
			}
			byte[] supported = null;
			// qguly.dddus is sent only when version 5 is negotiated.
			if (hrhii == 5) {
				supported = qguly.dddus;
			}
			djzyp.wnrlr(LogLevel.Debug, "Using SFTPv{0}.", hrhii);
			kmbdb version = new kmbdb(hrhii, extensions.ogzjj(), supported);
			// The negotiated encoding is attached to the message before the version reply is sent.
			msg.zdrcm = yfykq;
			await cibgh.qxheh(renaj(null, version), false);
		}
	}
}
