/*
 * Accumulates a certificate validation result made of a validity flag, status bit flags and a
 * native error code. mzuee merges further findings, so a result can only lose validity and gain
 * flags. zcepw adds a host-name finding through MatchesHostName and MatchesName.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ikljy
{
	public class gcuzu
	{
		private long statusFlags;

		private bool isValid;

		private int errorCode;

		public Rebex.Security.Certificates.ValidationStatus nsccy
		{
			get
			{
				return (Rebex.Security.Certificates.ValidationStatus)this.statusFlags;
			}
		}

		public bool qehzh
		{
			get
			{
				return this.isValid;
			}
		}

		[Obsolete("ErrorCode property has been deprecated and will be removed. Use NativeErrorCode instead.",
			true), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public int rqreg
		{
			get
			{
				return 0;
			}
		}

		public int tylgj
		{
			get
			{
				return this.errorCode;
			}
		}

		internal gcuzu(bool valid, long status, int nativeErrorCode)
		{
			isValid = valid;
			statusFlags = status;
			errorCode = nativeErrorCode;
		}

		public gcuzu(Rebex.Security.Certificates.ValidationStatus status)
			: this(status == 0, (long)status, 0)
		{
		}

		internal void mzuee(bool valid, long status)
		{
			isValid &= valid;
			statusFlags |= status;
		}

		/// <summary>
		/// Skipped entirely when the vlrbl option bit is set; a mismatch clears validity and ORs in
		/// a fixed status flag.
		/// </summary>
		internal void zcepw(sjqwy certificate, string hostName, xhmuf options)
		{
			if ((options & xhmuf.vlrbl) != 0)
			{
				return;
			}
			if (!ikljy.gcuzu.MatchesHostName(certificate, hostName))
			{
				mzuee(false, 137438953472L);
			}
		}

		private static bool MatchesHostName(sjqwy certificate, string hostName)
		{
			// A null host name counts as a match, so no host check is made.
			if (hostName == null)
			{
				return true;
			}
			if (ikljy.gcuzu.MatchesName(certificate.qbfip(), hostName))
			{
				return true;
			}
			string[] names = certificate.vrwsp();
			int i = 0;
			while (i < names.Length)
			{
				if (ikljy.gcuzu.MatchesName(names[i], hostName))
				{
					return true;
				}
				i++;
			}
			return false;
		}

		private static bool MatchesName(string pattern, string hostName)
		{
			if (pattern == null)
			{
				return false;
			}
			if (pattern.StartsWith(bc.cg(979), StringComparison.OrdinalIgnoreCase))
			{
				if (pattern.Length < 3)
				{
					return false;
				}
				string suffix = pattern.Substring(1);
				// The suffix is the pattern minus its first character. The host matches when it
				// ends with the suffix and its first '.' sits exactly where the suffix begins;
				// with suffix .b.c, host a.b.c matches but x.a.b.c does not. Failing that, the
				// pattern minus its first two characters is compared with the whole host.
				if (hostName.EndsWith(suffix, StringComparison.OrdinalIgnoreCase)
					&& hostName.IndexOf('.') == hostName.Length - suffix.Length)
				{
					return true;
				}
				pattern = suffix.Substring(1);
			}
			return string.Compare(pattern, hostName, StringComparison.OrdinalIgnoreCase) == 0;
		}
	}
}
