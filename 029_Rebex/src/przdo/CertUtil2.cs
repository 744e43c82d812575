/*
 * Holds small SSH client helpers. ExitStatus and PromptItemCollection carry a remote command's
 * outcome and prompt responses. PendingRequest tracks one request until it is completed or
 * cancelled. ForwardingListener queues items for a forwarded address and port. SshKeyUtil converts
 * DSA/ECDSA signatures between fixed-width and two-part encodings, maps host key algorithms to
 * names and keys, and builds the error thrown when algorithm negotiation fails.
 */
using System;
using Rebex.Security.Cryptography;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex;
using System.Collections.Generic;
using System.Net.Sockets;
namespace przdo
{
	public class ExitStatus
	{
		private int exitCode;

		private string signalName;

		private bool coreDumped;

		private string errorMessage;

		public long ExitCode => exitCode;

		public string SignalName => signalName;

		public bool CoreDumped => coreDumped;

		public string ErrorMessage => errorMessage;

		internal ExitStatus()
		{
		}

		internal void SetExitCode(uint code)
		{
			// The cast is unchecked, so a code such as 4294967295 reads back through ExitCode as
			// -1.
			exitCode = (int)code;
		}

		internal void SetExitSignal(string signal, bool dumped, string message)
		{
			signalName = signal;
			coreDumped = dumped;
			errorMessage = message;
		}
	}
	internal class PendingRequest
	{
		private readonly object syncRoot;

		private readonly qyzbk request;

		private readonly fevnr handler;

		private bool completed;

		private object[] result;

		public bool IsCompleted
		{
			get
			{
				lock (syncRoot)
				{
					return completed;
				}
			}
		}

		public object[] Result => result;

		public qyzbk Request => request;

		public fevnr Handler => handler;

		public PendingRequest(qyzbk request, fevnr handler)
		{
			syncRoot = new object();
			this.request = request;
			this.handler = handler;
		}

		/// <summary>
		/// The result and the completed flag are set under the same lock, so IsCompleted turns true
		/// together with the stored result.
		/// </summary>
		public void Complete(xbclb response)
		{
			lock (syncRoot)
			{
				result = response.olkxh;
				completed = true;
			}
		}

		/// <summary>
		/// Marks the request done without storing a result, so Result stays null after a cancel.
		/// </summary>
		public void Cancel()
		{
			lock (syncRoot)
			{
				completed = true;
			}
		}
	}
	public class ForwardingListener
	{
		private string address;

		private int port;

		private object tag;

		private Queue<iaiwm> pending;

		public string Address
		{
			get
			{
				return address;
			}
			internal set
			{
				address = value;
			}
		}

		public int Port
		{
			get
			{
				return port;
			}
			internal set
			{
				port = value;
			}
		}

		public object Tag
		{
			get
			{
				return tag;
			}
			set
			{
				tag = value;
			}
		}

		internal ForwardingListener()
		{
			pending = new Queue<iaiwm>();
		}

		internal void Enqueue(iaiwm item)
		{
			lock (pending)
			{
				pending.Enqueue(item);
			}
		}

		/// <summary>
		/// Returns null instead of throwing when nothing is queued, so callers can poll it.
		/// </summary>
		internal iaiwm Dequeue()
		{
			lock (pending)
			{
				if (pending.Count == 0)
				{
					return null;
				}
				return pending.Dequeue();
			}
		}
	}
	public class PromptItem
	{
        private string value;

        private string response;

        private bool defaultKey;

        internal PromptItem(string value, bool defaultKey)
        {
            this.value = value;
            this.defaultKey = defaultKey;
        }

        public string Value => value;

        public string Response
        {
            get
            {
                return response;
            }
            set
            {
                response = value;
            }
        }

        public bool IsDefaultKey => defaultKey;
    }
	public class PromptItemCollection : System.Collections.ObjectModel.ReadOnlyCollection<PromptItem>
	{
		internal PromptItemCollection()
			: base(new System.Collections.Generic.List<PromptItem>())
		{
		}

		internal PromptItemCollection(string[] values, bool[] defaultKeys)
			: this()
		{
			if (values == null)
			{
				throw new ArgumentNullException("values");
			}
			if (defaultKeys == null)
			{
				throw new ArgumentNullException("defaultKeys");
			}
			if (values.Length != defaultKeys.Length)
			{
				throw new ArgumentException("Both arrays have to be of the same length.");
			}
			for (int i = 0; i < values.Length; i++)
			{
				Add(new PromptItem(values[i], !defaultKeys[i]));
			}
		}

		internal void Add(PromptItem item)
		{
			Items.Add(item);
		}

		/// <summary>
		/// Returns one entry per item in collection order, with unset (null) responses sent as
		/// empty strings.
		/// </summary>
		internal string[] GetResponses()
		{
			string[] array = new string[Count];
			for (int i = 0; i < Count; i++)
			{
				string response = base[i].Response;
				if (response == null)
				{
					array[i] = string.Empty;
				}
				else
				{
					array[i] = base[i].Response;
				}
			}
			return array;
		}
	}
	internal static class SshKeyUtil
	{
		/// <summary>
		/// Reads two length-prefixed values and right-aligns each in its own size-byte half of a
		/// 2*size array, padding with leading zeros. For example, with size 32 a 31-byte first
		/// value lands at offset 1. A value longer than size is rejected.
		/// </summary>
		public static byte[] DecodeSignature(byte[] blob, int size)
		{
			snwfy reader = new snwfy(blob);
			byte[] value = reader.ngdau();
			byte[] value2 = reader.ngdau();
			if (value.Length > size || value2.Length > size)
			{
				throw new System.Security.Cryptography.CryptographicException("Invalid DSA/ECDSA signature blob");
			}
			blob = new byte[size * 2];
			value.CopyTo(blob, size - value.Length);
			value2.CopyTo(blob, size * 2 - value2.Length);
			return blob;
		}

		/// <summary>
		/// This is the reverse of DecodeSignature: the input must be exactly two size-byte halves,
		/// and each half is written as its own field.
		/// </summary>
		public static byte[] EncodeSignature(byte[] signature, int size)
		{
			if (signature.Length != size * 2)
			{
				throw new System.Security.Cryptography.CryptographicException("Invalid DSA/ECDSA signature blob");
			}
			snwfy writer = new snwfy();
			writer.efblz(signature, 0, size);
			writer.efblz(signature, size, size);
			return writer.xneiw();
		}

		public static ltfaq LoadOpenSshKey(AsymmetricKeyAlgorithmId algorithm, string keyType, qfqhy reader)
		{
			string text = reader.xpkfb();
			string text2 = text;
			byte[] key = reader.quxfp(false);
			// The blob's own type string, after mapping, must equal the expected keyType, so a
			// blob of another kind is rejected before any key is built.
			if (keyType != jhege.vvhuf(text2))
			{
				throw new System.Security.Cryptography.CryptographicException("Unsupported OpenSSH blob type.");
			}
			ltfaq result = new ltfaq();
			result.xlxwj(algorithm, keyType, key, ydopx.OpenSsh);
			return result;
		}

		public static string GetHostKeyAlgorithmName(SshHostKeyAlgorithm algorithm)
		{
			if (SshHostKeyAlgorithm.RSA == algorithm)
			{
				return ynngk.gmaun;
			}
			if (SshHostKeyAlgorithm.DSS == algorithm)
			{
				return ynngk.pllnd;
			}
			if (SshHostKeyAlgorithm.ED25519 == algorithm)
			{
				return ynngk.phaiv;
			}
			if (SshHostKeyAlgorithm.ECDsaNistP256 == algorithm)
			{
				return ynngk.sdiol;
			}
			if (SshHostKeyAlgorithm.ECDsaNistP384 == algorithm)
			{
				return ynngk.yfznf;
			}
			if (SshHostKeyAlgorithm.ECDsaNistP521 == algorithm)
			{
				return ynngk.uimvg;
			}
			if (SshHostKeyAlgorithm.ECDsaSecp256k1 == algorithm)
			{
				return ynngk.vsgos;
			}
			// Algorithms not listed above have no name and yield null.
			return null;
		}

		/// <summary>
		/// Checks run in a fixed order: key exchange, then host key, then the ciphers, then the
		/// MACs, and only the first failure found is reported. When every direction has a MAC or a
		/// cipher whose aidzt flag is set, the method returns without throwing. Otherwise a hint
		/// built from the session's offered list, when one is found, is attached to the exception.
		/// </summary>
		internal static void ThrowNegotiationError(dcluc session, SshKeyExchangeAlgorithm keyExchange, SshHostKeyAlgorithm hostKey, vohik inbound, vohik outbound, gzrcv inboundMac, gzrcv outboundMac)
		{
			string text;
			string supported;
			if (keyExchange == 0)
			{
				string[] requested = ylfon.hcqur();
				text = "key exchange";
				supported = GetAlgorithmHint(session.toblr, requested);
			}
			else if (hostKey == 0)
			{
				string[] supported2 = ylfon.qncbs();
				text = "host key";
				supported = GetAlgorithmHint(session.fsluq, supported2);
			}
			else if (inbound == null || outbound == null)
			{
				string[] requested = ylfon.aoodp();
				text = "algorithm";
				supported = GetAlgorithmHint(session.rnkvu, requested);
				if (string.IsNullOrEmpty(supported))
				{
					supported = GetAlgorithmHint(session.rnkvu, requested);
				}
			}
			else
			{
				if ((inboundMac != null || inbound.aidzt) && (outboundMac != null || outbound.aidzt))
				{
					return;
				}
				string[] supported3 = ylfon.lhxpc();
				text = "message authentication";
				supported = null;
				// The hint for the inbound direction takes precedence, and the outbound one is
				// tried only when that gave nothing.
				if (!inbound.aidzt && inboundMac == null)
				{
					supported = GetAlgorithmHint(session.tnofo, supported3);
				}
				if (!outbound.aidzt && outboundMac == null && string.IsNullOrEmpty(supported))
				{
					supported = GetAlgorithmHint(session.ndntj, supported3);
				}
			}
			mijkt ex = new mijkt(xhmuy.qtlej, roihn.ihwnc(ynngk.tutms, text));
			if (supported != null)
			{
				ex.pimhk = ynngk.zalep + supported;
			}
			throw ex;
		}

		/// <summary>
		/// Walks the offered names once. It records the first name accepted by xgyrh, otherwise the
		/// first name also in supported, and, on its own, the first name accepted by nzsbe. An
		/// xgyrh match is preferred over a supported match, and the nzsbe name is appended only
		/// when no supported match was found. It returns an empty string when nothing matched.
		/// </summary>
		private static string GetAlgorithmHint(IList<string> offered, IList<string> supported)
		{
			string text2 = "";
			string text = null;
			string text3 = null;
			string text4 = null;
			foreach (string item in offered)
			{
				if (text == null && ylfon.xgyrh(item))
				{
					text = item;
				}
				else if (text3 == null && supported.Contains(item))
				{
					text3 = item;
				}
				if (text4 == null && ylfon.nzsbe(item))
				{
					text4 = item;
				}
			}
			string text5 = text2;
			if (text != null)
			{
				text5 = ynngk.cghph + text + ynngk.ftstn;
			}
			else if (text3 != null)
			{
				text5 = ynngk.cghph + text3 + ynngk.wfnap;
			}
			if (text3 == null && text4 != null)
			{
				text5 += (string.IsNullOrEmpty(text5) ? ynngk.pknoa : ynngk.eelyg);
				text5 = text5 + ynngk.zofgd + text4 + ynngk.gtgcz;
			}
			return text5;
		}

		/// <summary>
		/// RSA keys match only RSA and DSA keys match only DSS. ECDSA keys match only when their
		/// curve name is one of the three compared constants and the algorithm is the corresponding
		/// NIST P-256, P-384 or P-521 value. Every other combination returns false.
		/// </summary>
		public static bool IsMatchingHostKey(vvfjp key, SshHostKeyAlgorithm algorithm)
		{
			switch (key.voalp)
			{
			case KeyAlgorithm.RSA:
				if (algorithm != SshHostKeyAlgorithm.RSA)
				{
					return false;
				}
				return true;
			case KeyAlgorithm.DSA:
				if (algorithm != SshHostKeyAlgorithm.DSS)
				{
					return false;
				}
				return true;
			case KeyAlgorithm.ECDsa:
			{
				string text = key.yiusb();
				string text2 = text;
				string text3 = text2;
				if (!(text3 == ynngk.sggoh))
				{
					if (text3 != ynngk.sqult)
					{
						if (text3 != ynngk.wvulr)
						{
							break;
						}
						if (algorithm != SshHostKeyAlgorithm.ECDsaNistP521)
						{
							break;
						}
					}
					else if (algorithm != SshHostKeyAlgorithm.ECDsaNistP384)
					{
						break;
					}
				}
				else if (algorithm != SshHostKeyAlgorithm.ECDsaNistP256)
				{
					break;
				}
				return true;
			}
			}
			return false;
		}

		/// <summary>
		/// RSA and DSA keys are always accepted, while ECDSA keys are accepted only for the same
		/// three curve names that IsMatchingHostKey recognizes.
		/// </summary>
		public static bool IsSupportedKey(vvfjp key)
		{
			switch (key.voalp)
			{
			case KeyAlgorithm.ECDsa:
			{
				string text = key.yiusb();
				string text2 = text;
				string text3 = text2;
				if (!(text3 == ynngk.sggoh))
				{
					if (!(text3 == ynngk.sqult))
					{
						if (text3 != ynngk.wvulr)
						{
							break;
						}
					}
				}
				return true;
			}
			case KeyAlgorithm.RSA:
			case KeyAlgorithm.DSA:
				return true;
			}
			return false;
		}
	}
}
