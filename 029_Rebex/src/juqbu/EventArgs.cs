/*
 * Event argument types carry data from SSH session code to handlers, and several of them also take
 * the handler's answer back. Fingerprint and authentication arguments expose settable flags
 * (Accept, Ignore) for that answer. Channel requests instead let the handler act at once through
 * Accept or Reject, which call into the session. Data arguments hold their own copy of the
 * received bytes.
 */
using System;
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using juqbu;

namespace juqbu
{
	public class SshMessageEventArgs : EventArgs
	{
		private readonly String message;

		public String Message
		{
			get
			{
				return this.message;
			}
		}

		public SshMessageEventArgs(String message)
		{
			this.message = message;
		}
	}
	public class SshFingerprintEventArgs : EventArgs
	{
		private readonly Rebex.Net.SshFingerprint fingerprint;

		private readonly juqbu.brnpl serverKey;

		private readonly String context;

		private bool accept;

		public Rebex.Net.SshFingerprint Fingerprint
		{
			get
			{
				return this.fingerprint;
			}
		}

		public juqbu.brnpl ServerKey
		{
			get
			{
				return this.serverKey;
			}
		}

		internal String Context
		{
			get
			{
				return this.context;
			}
		}

		public bool Accept
		{
			get
			{
				return this.accept;
			}
			set
			{
				this.accept = value;
			}
		}

		/// <summary>
		/// This path leaves ServerKey and Context null; Accept starts false in both constructor
		/// paths.
		/// </summary>
		public SshFingerprintEventArgs(Rebex.Net.SshFingerprint fingerprint)
		{
			this.fingerprint = fingerprint;
		}

		public SshFingerprintEventArgs(juqbu.brnpl serverKey)
			: this(serverKey, null)
		{
		}

		/// <summary>
		/// The fingerprint is taken from serverKey.myvhj, so a null serverKey throws
		/// NullReferenceException here.
		/// </summary>
		internal SshFingerprintEventArgs(juqbu.brnpl serverKey, String context)
		{
			this.serverKey = serverKey;
			this.fingerprint = serverKey.myvhj;
			this.context = context;
		}
	}
	public class SshAuthenticationRequestEventArgs : EventArgs
	{
		private readonly String name;

		private readonly String instructions;

		/// <summary>
		/// Three states: unset, true or false. The getter reports unset as false, and IsIgnoreUnset
		/// tells the two cases apart.
		/// </summary>
		private Nullable<bool> ignore;

		private juqbu.yuozb prompts;

		public String Name
		{
			get
			{
				return this.name;
			}
		}

		public String Instructions
		{
			get
			{
				return this.instructions;
			}
		}

		public bool Ignore
		{
			get
			{
				return this.ignore.GetValueOrDefault();
			}
			set
			{
				this.ignore = new Nullable<bool>(value);
			}
		}

		internal bool IsIgnoreUnset
		{
			get
			{
				return !this.ignore.HasValue;
			}
		}

		public void ResetIgnore()
		{
			// After this, Ignore still reads false but IsIgnoreUnset becomes true.
			this.ignore = default(Nullable<bool>);
		}

		public juqbu.yuozb Prompts
		{
			get
			{
				return this.prompts;
			}
		}

		internal SshAuthenticationRequestEventArgs(String name, String instructions, String[] promptTexts, bool[] echo)
		{
			// Starts explicitly false, so IsIgnoreUnset stays false until ResetIgnore is called.
			this.ignore = new Nullable<bool>(false);
			this.name = name;
			this.instructions = instructions;
			this.prompts = new juqbu.yuozb(promptTexts, echo);
		}
	}
	public class SshDataEventArgs : EventArgs
	{
		private readonly byte[] data;

		private readonly int dataType;

		/// <summary>
		/// Returns the internal array, so changes made by one handler are seen by any later reader
		/// of the same arguments.
		/// </summary>
		public byte[] GetData()
		{
			return this.data;
		}

		public int Length
		{
			get
			{
				return this.data.Length;
			}
		}

		public int DataType
		{
			get
			{
				return this.dataType;
			}
		}

		internal SshDataEventArgs(int dataType, byte[] buffer, int offset, int count)
		{
			this.dataType = dataType;
			// Copies count bytes starting at offset, so the caller may reuse its buffer;
			// Array.Copy throws if the range lies outside buffer.
			this.data = new byte[count];
			Array.Copy(buffer, offset, this.data, 0, count);
		}
	}
	public class SshChannelRequestEventArgs : EventArgs
	{
		private juqbu.fqaur session;

		private juqbu.oyouf pending;

		private juqbu.bvmno details;

		/// <summary>
		/// Null until Accept or Reject runs; the first call decides, and any second call throws.
		/// </summary>
		private Nullable<bool> accepted;

		public juqbu.bvmno Details
		{
			get
			{
				return this.details;
			}
			private set
			{
				this.details = value;
			}
		}

		internal Nullable<bool> Accepted
		{
			get
			{
				return this.accepted;
			}
			private set
			{
				this.accepted = value;
			}
		}

		public juqbu.zcper Accept()
		{
			// 131072 bytes is 128 KiB, the window size the public overload passes to the session.
			return this.Accept(131072);
		}

		internal juqbu.zcper Accept(int windowSize)
		{
			if (this.Accepted.HasValue)
			{
				throw new InvalidOperationException("Already accepted or rejected.");
			}
			// Marked before calling the session, so even if jsjbr throws, the request counts as
			// decided and a retry throws.
			this.Accepted = new Nullable<bool>(true);
			return this.session.jsjbr(this.pending, windowSize);
		}

		public void Reject()
		{
			if (this.Accepted.HasValue)
			{
				throw new InvalidOperationException("Already accepted or rejected.");
			}
			this.Accepted = new Nullable<bool>(false);
			this.session.wumcf(this.pending);
		}

		internal SshChannelRequestEventArgs(juqbu.fqaur session, juqbu.bvmno details, juqbu.oyouf pending)
		{
			this.session = session;
			this.Details = details;
			this.pending = pending;
		}
	}
}
