// Written from their callers (MPA in FilesystemDefs.cs, the SFTP subsystem LFM, the shell and SCP
// commands and the DAM wrapper): no file declares these types of the file system interface MPA.
using System;

namespace Rebex.IO
{
	/// <summary>
	/// A handle to an open file or directory listing, given out by MPA.O and MPA.C and passed back to
	/// MPA.T. Hosts derive their own handles from it.
	/// </summary>
	internal class BPA
	{
		public BPA()
		{
		}
	}

	/// <summary>
	/// Metadata of an item. Each field may be absent (null): L tells which ones are present, and
	/// MPA.SD leaves the absent ones unchanged.
	/// </summary>
	internal class JPA
	{
		private readonly CPA? m_type;
		private readonly TPA? m_attributes;
		private readonly string m_name;
		private readonly long? m_length;
		private readonly DateTime? m_accessTime;
		private readonly DateTime? m_lastWriteTime;
		private readonly DateTime? m_creationTime;

		public JPA(CPA? type, TPA? attributes, string name, long? length, DateTime? accessTime, DateTime? lastWriteTime, DateTime? creationTime)
		{
			m_type = type;
			m_attributes = attributes;
			m_name = name;
			m_length = length;
			m_accessTime = accessTime;
			m_lastWriteTime = lastWriteTime;
			m_creationTime = creationTime;
		}

		/// <summary>
		/// Item type.
		/// </summary>
		public CPA O
		{
			get
			{
				return m_type.GetValueOrDefault();
			}
		}

		/// <summary>
		/// Attribute flags (read-only, hidden, link and others).
		/// </summary>
		public TPA C
		{
			get
			{
				return m_attributes.GetValueOrDefault();
			}
		}

		/// <summary>
		/// Item name.
		/// </summary>
		public string T
		{
			get
			{
				return m_name;
			}
		}

		/// <summary>
		/// Length in bytes.
		/// </summary>
		public long J
		{
			get
			{
				return m_length.GetValueOrDefault();
			}
		}

		/// <summary>
		/// Last access time.
		/// </summary>
		public DateTime Q
		{
			get
			{
				return m_accessTime.GetValueOrDefault();
			}
		}

		/// <summary>
		/// Last write time.
		/// </summary>
		public DateTime Z
		{
			get
			{
				return m_lastWriteTime.GetValueOrDefault();
			}
		}

		/// <summary>
		/// Creation time.
		/// </summary>
		public DateTime N
		{
			get
			{
				return m_creationTime.GetValueOrDefault();
			}
		}

		/// <summary>
		/// The fields present: I type, D attributes, A name, M length, V access time, R last write
		/// time, U creation time.
		/// </summary>
		public WPA L
		{
			get
			{
				WPA present = 0;
				if (m_type.HasValue)
					present |= WPA.I;
				if (m_attributes.HasValue)
					present |= WPA.D;
				if (m_name != null)
					present |= WPA.A;
				if (m_length.HasValue)
					present |= WPA.M;
				if (m_accessTime.HasValue)
					present |= WPA.V;
				if (m_lastWriteTime.HasValue)
					present |= WPA.R;
				if (m_creationTime.HasValue)
					present |= WPA.U;
				return present;
			}
		}
	}

	/// <summary>
	/// How a file system names its paths.
	/// </summary>
	internal class PPA
	{
		private readonly char m_directorySeparatorChar;
		private readonly char m_altDirectorySeparatorChar;
		private readonly char[] m_invalidFileNameChars;

		public PPA(char directorySeparatorChar, char altDirectorySeparatorChar, char[] invalidFileNameChars)
		{
			m_directorySeparatorChar = directorySeparatorChar;
			m_altDirectorySeparatorChar = altDirectorySeparatorChar;
			m_invalidFileNameChars = invalidFileNameChars;
		}

		public char DirectorySeparatorChar
		{
			get
			{
				return m_directorySeparatorChar;
			}
		}

		public char AltDirectorySeparatorChar
		{
			get
			{
				return m_altDirectorySeparatorChar;
			}
		}

		/// <summary>
		/// Characters that may not stand in a file name.
		/// </summary>
		public char[] R()
		{
			return (char[])m_invalidFileNameChars.Clone();
		}
	}

	/// <summary>
	/// A file system error. Status is QPA.I when the error has no status of its own, and
	/// NativeErrorCode is the host's error number, or 0.
	/// </summary>
	internal class NPA : Exception
	{
		private readonly QPA m_status;
		private readonly int m_nativeErrorCode;

		public NPA(QPA status, string message)
			: this(status, message, 0)
		{
		}

		public NPA(QPA status, string message, int nativeErrorCode)
			: base(message)
		{
			m_status = status;
			m_nativeErrorCode = nativeErrorCode;
		}

		public QPA Status
		{
			get
			{
				return m_status;
			}
		}

		public int NativeErrorCode
		{
			get
			{
				return m_nativeErrorCode;
			}
		}
	}
}
