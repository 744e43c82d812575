/*
 * Client side of the SSH agent protocol: each public operation builds one request in a pooled
 * buffer as a 4-byte length, a message type byte and its fields, hands it to the abstract dqgfy,
 * checks the reply type, and returns the pooled buffers in finally. eyltd is the shared dqgfy
 * body: it opens a new TCommunicator connection per request, writes the request, reads a
 * length-prefixed reply into a pooled buffer and returns a zymix holding either that buffer and a
 * reader or the caught error. Errors raised during an exchange are rethrown wrapped in
 * SshException.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using axqwa;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace axqwa
{
	internal abstract class dtazn
	{
		public const string vzbwc = "Unexpected response from SSH Agent Protocol. Expected type '{0}', but was '{1}'.";
		public const string xuoxj = "Sending SSH Agent protocol request message failed. See inner exception for details.";
		public const string ziniv = "Response from the SSH agent is empty. Cannot read message length.";
		public const string iwllr = "The SSH agent protocol operation failed. See inner exception for details.";
		private const string ExtensionFailureMessage = "The processing of the extension {0} failed. SSH Agent returns SSH_AGENT_EXTENSION_FAILURE (28) error";
		public const string gzwap = "SSH Agent protocol response message size exceeded max allowed message size. Current message size: '{0}' bytes. Max allowed size: '{1}' bytes.";
		public const string vvgiv = "The SSH agent protocol operation failed. SSH Agent returns SSH_AGENT_FAILURE (5) error.";
		private const string UnexpectedSuccessTypeMessage = "Unexpected SSH agent response message type. Expected 'MESSAGE_SSH_AGENT_SUCCESS' (6), but was: {0}";
		/// <summary>
		/// Connect timeout used when the constructor gets zero or less; pzoit passes it to the
		/// pipe's Connect.
		/// </summary>
		public const int oarjq = 200;

		private SshAuthenticationAgentType agentType;
		private int connectTimeout;

		protected dtazn(Rebex.Net.SshAuthenticationAgentType type, int timeout = oarjq)
		{
			this.veebn = type;
			// A timeout of 0 or -5 becomes 200; 1500 is kept.
			this.fwcmt = timeout <= 0 ? dtazn.oarjq : timeout;
		}

		protected int fwcmt
		{
			get
			{
				return this.connectTimeout;
			}
			private set
			{
				this.connectTimeout = value;
			}
		}

		protected Rebex.Net.SshAuthenticationAgentType veebn
		{
			get
			{
				return this.agentType;
			}
			private set
			{
				this.agentType = value;
			}
		}

		/// <summary>
		/// Sends a type-13 request with the key's blob, the data and the flags, and returns the
		/// first string field of the type-14 reply.
		/// </summary>
		public cvgth<byte> wokep(qphhf publicKey, axqwa.cvgth<byte> data, eephn flags = axqwa.eephn.ikrzk)
		{
			if (publicKey == null)
			{
				throw new System.ArgumentNullException("publicKey");
			}

			byte[] blob = publicKey.zqxxd();
			// Payload size after the leading length: 1 type byte, 4 + blob for the key, 4 + data,
			// and 4 for the flags; a 51-byte blob and 32 bytes of data give 5 + 51 + 4 + 32 + 4 =
			// 96, in a 100-byte buffer.
			int length = 5 + blob.Length + 4 + data.auphj + 4;

			var request = dtazn.RentBuffer(length + 4);
			dtazn.zymix response = default(dtazn.zymix);
			try
			{
				using (ahifc writer = gixrs.cthdv.vipzk(request))
				{
					dtazn.WriteHeader(writer, length, axqwa.blhdh.yutib);
					writer.ftasg(blob);
					writer.wcjij(data.jipoq, data.dtxma, data.auphj);
					writer.pskxx((uint)flags);
					response = this.dqgfy(request);
					// A transport error is raised before the reader is touched, because a failed
					// zymix carries no reader.
					dtazn.ThrowIfFailed(response);
					using (ydnkw reader = response.haxrg)
					{
						byte type = reader.hjvmp();
						// CheckResponseType handles type 5 and lets 6, 12 and 14 through, so the
						// explicit test is what rejects 6 and 12 here.
						dtazn.CheckResponseType(type);
						if (type != 14)
						{
							throw new SshException(kmhqr.fgotn("Unexpected response from SSH Agent Protocol. Expected type '{0}', but was '{1}'.", 14, type));
						}
						return (cvgth<byte>)reader.zisye();
					}
				}
			}
			catch (System.Exception innerException)
			{
				throw new SshException("The SSH agent protocol operation failed. See inner exception for details.", innerException);
			}
			finally
			{
				// Runs on success and failure; arymf skips the response buffer when it is still
				// empty because dqgfy was never reached or failed.
				dtazn.arymf(request);
				dtazn.arymf(response.zfdur);
			}
		}

		/// <summary>
		/// yhynv and mrkun share ListIdentities and differ only in the element type of the result.
		/// </summary>
		public agoon<qphhf> yhynv()
		{
			return this.ListIdentities<qphhf>();
		}

		public agoon<nonqr> mrkun()
		{
			return this.ListIdentities<nonqr>();
		}

		/// <summary>
		/// Sends a bare type-11 request (length 1, buffer 5) and reads a type-12 reply: a uint
		/// count, then for each key a blob and a UTF-8 comment, each wrapped in a qphhf bound to
		/// this client.
		/// </summary>
		private agoon<TReturn> ListIdentities<TReturn>() where TReturn : class
		{
			cvgth<byte> request = dtazn.RentBuffer(5);
			dtazn.zymix response = default(dtazn.zymix);
			try
			{
				using (ahifc writer = gixrs.cthdv.vipzk(request))
				{
					dtazn.WriteHeader(writer, 1, axqwa.blhdh.fassj);
					response = this.dqgfy(request);
					dtazn.ThrowIfFailed(response);
					using (ydnkw reader = response.haxrg)
					{
						byte type = reader.hjvmp();
						dtazn.CheckResponseType(type);
						if (type != 12)
						{
							throw new SshException(kmhqr.fgotn("Unexpected response from SSH Agent Protocol. Expected type '{0}', but was '{1}'.", 12, type));
						}
						uint count = reader.isacn();
						// Zero keys return ldpxn.igotl<TReturn>() without building an array.
						if (count == 0U)
						{
							return ldpxn.igotl<TReturn>();
						}
						bool single;
						TReturn[] keys;
						// For exactly one key no array is allocated: the key is converted straight
						// to agoon<TReturn> and returned inside the loop.
						if (single = (count == 1U))
						{
							keys = null;
						}
						else
						{
							keys = new TReturn[(int)count];
						}
						int index = 0;
						while (index < count)
						{
							byte[] blob = reader.zisye();
							string comment = EncodingTools.UTF8.GetString(reader.zisye());
							// The as cast succeeds for qphhf and nonqr, the two element types
							// yhynv and mrkun ask for.
							TReturn key = new qphhf(blob, comment, this) as TReturn;
							if (single)
							{
								return (agoon<TReturn>)key;
							}
							keys[index] = key;
							index++;
						}
						return (agoon<TReturn>)keys;
					}
				}
			}
			catch (System.Exception innerException)
			{
				throw new SshException("The SSH agent protocol operation failed. See inner exception for details.", innerException);
			}
			finally
			{
				dtazn.arymf(request);
				dtazn.arymf(response.zfdur);
			}
		}

		/// <summary>
		/// Sends a type-19 request with no fields (length 1) and accepts any reply
		/// CheckResponseType lets through, which includes 12 and 14 as well as 6.
		/// </summary>
		public void iakge()
		{
			int length = 1;

			var request = dtazn.RentBuffer(length + 4);
			dtazn.zymix response = default(dtazn.zymix);
			try
			{
				using (ahifc writer = gixrs.cthdv.vipzk(request))
				{
					dtazn.WriteHeader(writer, length, axqwa.blhdh.hgsnp);
					response = this.dqgfy(request);
					dtazn.ThrowIfFailed(response);
					using (ydnkw reader = response.haxrg)
					{
						byte type = reader.hjvmp();
						dtazn.CheckResponseType(type);
					}
				}
			}
			catch (System.Exception innerException)
			{
				throw new SshException("The SSH agent protocol operation failed. See inner exception for details.", innerException);
			}
			finally
			{
				dtazn.arymf(request);
				dtazn.arymf(response.zfdur);
			}
		}

		/// <summary>
		/// Sends a type-18 request carrying the key blob; length is 1 type byte, 4 for the blob
		/// length, and the blob.
		/// </summary>
		public void tkrpl(qphhf key)
		{
			if (key == null)
			{
				throw new System.ArgumentNullException("sshAutAgentKey");
			}

			byte[] blob = key.zqxxd();
			int length = 5 + blob.Length;

			var request = dtazn.RentBuffer(length + 4);
			dtazn.zymix response = default(dtazn.zymix);
			try
			{
				using (ahifc writer = gixrs.cthdv.vipzk(request))
				{
					dtazn.WriteHeader(writer, length, axqwa.blhdh.kftas);
					writer.ftasg(blob);
					response = this.dqgfy(request);
					dtazn.ThrowIfFailed(response);
					using (ydnkw reader = response.haxrg)
					{
						byte type = reader.hjvmp();
						dtazn.CheckResponseType(type);
					}
				}
			}
			catch (System.Exception innerException)
			{
				throw new SshException("The SSH agent protocol operation failed. See inner exception for details.", innerException);
			}
			finally
			{
				dtazn.arymf(request);
				dtazn.arymf(response.zfdur);
			}
		}

		/// <summary>
		/// vygdn and ggknv send the passphrase under types 22 and 23 through SendPassphraseRequest.
		/// </summary>
		public void vygdn(string passphrase)
		{
			this.SendPassphraseRequest(passphrase, axqwa.blhdh.qucyt);
		}

		public void ggknv(string passphrase)
		{
			this.SendPassphraseRequest(passphrase, axqwa.blhdh.tdjku);
		}

		/// <summary>
		/// Sends the "query" extension through rigpf, whose result starts with the reply's type
		/// byte; that byte must be 6, and the rest is read as UTF-8 names until pcscl.ebnom returns
		/// true.
		/// </summary>
		public cvgth<string> vefeg()
		{
			try
			{
				var response = this.rigpf(axqwa.brtcg.lkbvd);
				using (ydnkw reader = gixrs.awrpt.qrweu(response))
				{
					byte type = reader.hjvmp();
					if (type != 6)
					{
						throw new SshException(kmhqr.zqksg("Unexpected SSH agent response message type. Expected 'MESSAGE_SSH_AGENT_SUCCESS' (6), but was: {0}", type));
					}
					var names = ucsqt.jvdpu<string>(8);
					while (!pcscl.ebnom(reader))
					{
						byte[] bytes = reader.zisye();
						string name = EncodingTools.UTF8.GetString(bytes);
						names.vmavg(name);
					}
					var collected = names.wnfby();
					string[] result = collected.xdvqa();
					names.byqaw();
					return (cvgth<string>)result;
				}
			}
			catch (System.Exception innerException)
			{
				throw new SshException("Processing of Query extension failed. See inner exception for details.", innerException);
			}
		}

		/// <summary>
		/// Sends a type-27 request with the extension name and content as length-prefixed fields
		/// and returns the reply bytes from the type byte onward; replies of type 5 or 28 raise
		/// errors instead.
		/// </summary>
		public cvgth<byte> rigpf(axqwa.brtcg extension)
		{
			if (extension == null)
			{
				throw new System.ArgumentNullException("sshAgentExtension");
			}

			byte[] typeBytes = EncodingTools.UTF8.GetBytes(extension.tzfhe);
			// 1 type byte, 4 + name, and 4 for the content length; the "query" request with empty
			// content gives 5 + 5 + 4 = 14 bytes, in an 18-byte buffer.
			int headerLength = 5 + typeBytes.Length + 4;
			int length;
			var content = extension.neuks;
			length = headerLength + content.auphj;

			var request = dtazn.RentBuffer(length + 4);
			dtazn.zymix response = default(dtazn.zymix);
			try
			{
				using (ahifc writer = gixrs.cthdv.vipzk(request))
				{
					dtazn.WriteHeader(writer, length, axqwa.blhdh.liyxq);
					writer.ftasg(typeBytes);
					content = extension.neuks;
					writer.ftasg(content.xgotk());
					response = this.dqgfy(request);
					// The reader is taken before ThrowIfFailed but only used once ThrowIfFailed
					// has let the response through.
					ydnkw reader = response.haxrg;
					dtazn.ThrowIfFailed(response);
					byte type = reader.hjvmp();
					if (type == 5)
					{
						throw new SshException("The SSH agent protocol operation failed. SSH Agent returns SSH_AGENT_FAILURE (5) error.");
					}
					if (type == 28)
					{
						throw new SshException(kmhqr.zqksg("The processing of the extension {0} failed. SSH Agent returns SSH_AGENT_EXTENSION_FAILURE (28) error", extension.tzfhe));
					}
					// Decrementing vwhko after the type byte was read lets the content taken by
					// pcscl.unrbo begin at that byte, which callers such as vefeg check
					// themselves.
					reader.vwhko--;
					content = pcscl.unrbo(reader);
					// Turned into an array by xdvqa before finally returns the pooled response
					// buffer.
					content = (cvgth<byte>)content.xdvqa();
					return content;
				}
			}
			catch (System.Exception innerException)
			{
				throw new SshException("The SSH agent protocol operation failed. See inner exception for details.", innerException);
			}
			finally
			{
				dtazn.arymf(request);
				dtazn.arymf(response.zfdur);
			}
		}

		/// <summary>
		/// Rejects a null or empty passphrase, sends its UTF-8 bytes as one length-prefixed field
		/// under messageType, and requires a type-6 reply.
		/// </summary>
		private void SendPassphraseRequest(string passphrase, byte messageType)
		{
			if (string.IsNullOrEmpty(passphrase))
			{
				throw new System.ArgumentException("password");
			}

			byte[] bytes = EncodingTools.UTF8.GetBytes(passphrase);
			// 1 type byte plus 4 for the length prefix, then the bytes; "secret" gives 5 + 6 = 11
			// and a 15-byte buffer.
			int length = 5 + bytes.Length;

			var request = dtazn.RentBuffer(length + 4);
			dtazn.zymix response = default(dtazn.zymix);
			try
			{
				using (ahifc writer = gixrs.cthdv.vipzk(request))
				{
					dtazn.WriteHeader(writer, length, messageType);
					writer.ftasg(bytes);
					response = this.dqgfy(request);
					ydnkw reader = response.haxrg;
					dtazn.ThrowIfFailed(response);
					byte type = reader.hjvmp();
					dtazn.CheckResponseType(type);
					if (type != 6)
					{
						throw new SshException(kmhqr.fgotn("Unexpected response from SSH Agent Protocol. Expected type '{0}', but was '{1}'.", 6, type));
					}
				}
			}
			catch (System.Exception innerException)
			{
				throw new SshException("The SSH agent protocol operation failed. See inner exception for details.", innerException);
			}
			finally
			{
				dtazn.arymf(request);
				dtazn.arymf(response.zfdur);
			}
		}

		/// <summary>
		/// An implementation sends one request and returns a zymix; callers read haxrg only after
		/// ThrowIfFailed and return zfdur through arymf.
		/// </summary>
		internal abstract dtazn.zymix dqgfy(cvgth<byte> request);

		/// <summary>
		/// An empty segment means nothing was rented and is skipped; others go through fsdpy.kucxh
		/// before the array returns to the pool.
		/// </summary>
		protected static void arymf(cvgth<byte> buffer)
		{
			if (!buffer.fezlr)
			{
				fsdpy.kucxh<byte>(buffer);
				fzpck<byte>.dxfwz.Return(buffer.jipoq, false);
			}
		}

		/// <summary>
		/// The segment covers exactly size elements of the rented array.
		/// </summary>
		private static cvgth<byte> RentBuffer(int size)
		{
			return wqsdb.rdbqu<byte>(fzpck<byte>.dxfwz.Rent(size), 0, size);
		}

		/// <summary>
		/// A transport error stored in smhii is rethrown wrapped, before any reply bytes are read.
		/// </summary>
		private static void ThrowIfFailed(dtazn.zymix response)
		{
			if (response.smhii != null)
			{
				throw new SshException("Sending SSH Agent protocol request message failed. See inner exception for details.", response.smhii);
			}
		}

		/// <summary>
		/// Type 5 becomes the SSH_AGENT_FAILURE error; 6, 12 and 14 pass; anything else is reported
		/// as a mismatch against 6, even where the caller expected another type.
		/// </summary>
		private static void CheckResponseType(byte type)
		{
			switch (type)
			{
				case 5:
					throw new SshException("The SSH agent protocol operation failed. SSH Agent returns SSH_AGENT_FAILURE (5) error.");
				case 6:
				case 12:
				case 14:
					return;
			}
			throw new SshException(kmhqr.fgotn("Unexpected response from SSH Agent Protocol. Expected type '{0}', but was '{1}'.", 6, type));
		}

		/// <summary>
		/// The length written first counts the type byte and payload but not itself, which is why
		/// each request buffer is length + 4.
		/// </summary>
		private static void WriteHeader(ahifc writer, int length, byte messageType)
		{
			writer.ghrdf(length);
			writer.bnrub(messageType);
		}

		internal static dtazn.zymix eyltd<TCommunicator>(cvgth<byte> request, Rebex.Net.SshAuthenticationAgentType agentType, int timeout) where TCommunicator : dyvpr
		{
			// For a struct transport such as pzoit, default gives a usable instance, and as a
			// local variable it keeps its pipe field across the calls below.
			TCommunicator communicator = default(TCommunicator);
			cvgth<byte> buffer = cvgth<byte>.ikpqp;
			dtazn.zymix result;
			try
			{
				communicator.fcmkg(agentType, timeout);
				communicator.ilqwi(request);
				// The first reply buffer holds 8192 bytes; only its first 4 are read at first, to
				// learn the reply length.
				buffer = wqsdb.excwo<byte>(fzpck<byte>.dxfwz.Rent(8192));
				var remaining = buffer.limuo(0, 4);
				bool readingLength = true;
				uint length = 0U;
				do
				{
					int read = communicator.lfpum(remaining);
					// A zero read before the length arrives means the agent sent nothing; a zero
					// read later means the reply was cut short.
					if (read == 0 && readingLength)
					{
						throw new SshException("Response from the SSH agent is empty. Cannot read message length.");
					}
					if (read == 0)
					{
						throw new SshException("Response from the SSH agent ended before the whole message was read.");
					}
					// mwpig moves the target past the bytes just read, so partial reads keep
					// filling the same segment until it is empty.
					remaining = remaining.mwpig(read);
					if (remaining.fezlr && readingLength)
					{
						length = vetxa.yijhs(buffer.jipoq, 0);
						// Replies longer than 65540 bytes are refused before any buffer is sized
						// from the length.
						if (length > 65540U)
						{
							throw new SshException(kmhqr.fgotn("SSH Agent protocol response message size exceeded max allowed message size. Current message size: '{0}' bytes. Max allowed size: '{1}' bytes.", length, 65540));
						}
						int size = (int)length;
						// Length 100 needs 104 bytes and stays in the 8192-byte buffer; length
						// 10000 rents 10004 bytes, copies the 4 header bytes across and returns
						// the first buffer.
						if (length + 4U > 8192U)
						{
							var larger = wqsdb.rdbqu<byte>(fzpck<byte>.dxfwz.Rent(size + 4),
								0, size + 4);
							var header = buffer.limuo(0, 4);
							header.qhwgt(larger);
							dtazn.arymf(buffer);
							buffer = larger;
						}
						// The loop now waits for exactly length payload bytes after the header; a
						// length of 0 ends it at once.
						remaining = buffer.limuo(4, (int)length);
						readingLength = false;
					}
				}
				while (!remaining.fezlr);

				// The reader covers only the payload after the 4-byte length; the whole buffer
				// goes into zfdur so the caller can return it.
				ydnkw reader = gixrs.awrpt.qrweu(buffer.limuo(4, (int)length));
				result = default(dtazn.zymix);
				result.jsnzi = length;
				result.zfdur = buffer;
				result.haxrg = reader;
			}
			catch (System.Exception error)
			{
				// On failure the buffer goes back to the pool here and only the error is returned,
				// so callers see an empty zfdur and no reader.
				dtazn.arymf(buffer);
				result = new dtazn.zymix
				{
					smhii = error
				};
			}
			finally
			{
				// The connection lasts for this one exchange only.
				communicator.Dispose();
			}
			return result;
		}

		/// <summary>
		/// Result of one exchange: jsnzi is the payload length, zfdur the pooled buffer the caller
		/// must return, haxrg a reader over the payload, and smhii the error when the exchange
		/// failed.
		/// </summary>
		internal struct zymix
		{
			public uint jsnzi;
			public cvgth<byte> zfdur;
			public ydnkw haxrg;
			public System.Exception smhii;
		}
	}
}
