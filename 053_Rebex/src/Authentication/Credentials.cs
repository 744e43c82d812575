/*
 * Defines three structs with sequential layout for SSPI interop. AuthIdentity holds a user name,
 * domain and password, each with its length, plus a character-set flag. SecurityHandle is an
 * opaque pair of pointers that can be tested for emptiness and cleared. SecBufferDesc points at an
 * array of buffers and stores their count.
 */
using System;
using System.Runtime.InteropServices;

namespace Authentication
{
	/// <summary>
	/// SSPI authentication identity data structure.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
	internal struct AuthIdentity
	{
		private const int SEC_WINNT_AUTH_IDENTITY_ANSI = 1;
		private const int SEC_WINNT_AUTH_IDENTITY_UNICODE = 2;

		/// <summary>
		/// With sequential layout the fields sit in declaration order, so reordering them changes
		/// the structure that native code reads.
		/// </summary>
		internal string UserName;
		internal int UserNameLength;
		internal string Domain;
		internal int DomainLength;
		internal string Password;
		internal int PasswordLength;
		internal int Flags;

		internal AuthIdentity(string username, string password, string domain)
		{
			this.UserName = username;
			// Lengths count string chars, and null gives 0; for example, "bob" gives 3.
			this.UserNameLength = username == null ? 0 : username.Length;
			this.Password = password;
			this.PasswordLength = password == null ? 0 : password.Length;
			this.Domain = domain;
			this.DomainLength = domain == null ? 0 : domain.Length;

			// On the Win32Windows platform the ANSI flag (1) is chosen, otherwise the Unicode flag
			// (2), which matches how CharSet.Auto marshals the strings.
			this.Flags = (Environment.OSVersion.Platform == PlatformID.Win32Windows) ? 
				SEC_WINNT_AUTH_IDENTITY_ANSI : SEC_WINNT_AUTH_IDENTITY_UNICODE;
		}
	}

	/// <summary>
	/// SSPI handle data structure.
	/// </summary>
	internal struct SecurityHandle
	{
		private IntPtr _handleHigh;
		private IntPtr _handleLow;

		public bool IsEmpty
		{ 
			get 
			{
				// A handle counts as empty only when both halves are zero, which is the state
				// Reset restores.
				return _handleHigh == IntPtr.Zero && _handleLow == IntPtr.Zero; 
			}
		}

		internal void Reset()
		{
			_handleHigh = IntPtr.Zero;
			_handleLow = IntPtr.Zero;
		}

		public override string ToString()
		{
			return this._handleHigh + ":" + this._handleLow;
		}
	}

	/// <summary>
	/// SSPI data buffers descriptor.
	/// </summary>
	internal struct SecBufferDesc
	{
		private const int SECBUFFER_VERSION = 0;

		private int _version;
		private int _count;
		private IntPtr _buffers;

		public SecBufferDesc(IntPtr buffer, int count)
		{
			_version = SECBUFFER_VERSION;
			_count = count;
			_buffers = buffer;
		}
	}
}
