using System;
using Rebex.IO;

namespace Rebex.Net.Protocols
{
	/// <summary>
	/// File metadata in a <c>SSH_FXP_ATTRS</c> packets.
	/// </summary>
	/// <remarks>
	/// All contained information is optional.
	/// </remarks>
	internal class PFM
	{
		// flags that are never sent
		private const uint UnsupportedFlags = 0x80000040;

		/// <summary>
		/// Protocol version used when reading or writing the attributes.
		/// </summary>
		private int m_version;

		/// <summary>
		/// Bit vector of flags indicating which fields are present in this packet
		/// </summary>
		private readonly KFM m_flags;

		/// <summary>
		/// Type of the file. Present in version 4 and above.
		/// </summary>
		private readonly YFM m_fileType;

		/// <summary>
		/// Size of a file. Present when <see cref="KFM.I"/> is set.
		/// </summary>
		private readonly long m_size;

		/// <summary>
		/// UID of a file's owner. Present when <see cref="KFM.D"/> is set. Prior to version 4.
		/// </summary>
		private readonly int m_ownerId;

		/// <summary>
		/// GID of a file's group. Present when <see cref="KFM.D"/> is set. Prior to version 4.
		/// </summary>
		private readonly int m_groupId;

		/// <summary>
		/// A string describing an owner of a file. Present when <see cref="KFM.L"/> is set. Version 4 and above.
		/// </summary>
		private readonly string m_owner;

		/// <summary>
		/// A string describing a group of a file. Present when <see cref="KFM.L"/> is set. Version 4 and above.
		/// </summary>
		private readonly string m_group;

		/// <summary>
		/// Permissions for a file. Present when <see cref="KFM.A"/> is set.
		/// </summary>
		private readonly uint m_permissions;

		private readonly long m_dateSeconds;

		private readonly int m_dateSubseconds;

		private readonly long m_accessTimeSeconds;

		private readonly int m_accessTimeSubseconds;

		private readonly long m_creationTimeSeconds;

		private readonly int m_creationTimeSubseconds;

		public PFM(
			int actualVersion,
			KFM flags,
			long size,
			int ownerUID,
			int groupUID,
			string owner,
			string group,
			uint permissions,
			YFM fileType,
			DateTime accessTime,
			DateTime date,
			DateTime creationTime)
		{
			m_version = actualVersion;

			// The unsupported flag bits are cleared here so WritePacket never writes fields it has no data
			// for.
			m_flags = (KFM)((uint)flags & ~UnsupportedFlags);

			m_fileType = fileType;

			m_size = size;
			m_owner = owner;
			m_group = group;
			m_ownerId = ownerUID;
			m_groupId = groupUID;
			m_permissions = permissions;

			m_accessTimeSeconds = Rebex.RZA.ToSeconds(accessTime);
			m_accessTimeSubseconds = Rebex.RZA.GetNanoseconds(accessTime);

			m_dateSeconds = Rebex.RZA.ToSeconds(date);
			m_dateSubseconds = Rebex.RZA.GetNanoseconds(date);

			m_creationTimeSeconds = Rebex.RZA.ToSeconds(creationTime);
			m_creationTimeSubseconds = Rebex.RZA.GetNanoseconds(creationTime);
		}

		public PFM(PX reader, int actualVersion)
		{
			m_version = actualVersion;
			// Fields follow in a fixed order that is set by the flags and the version, and WritePacket
			// writes them back in the same order.
			m_flags = (KFM)reader.TD();

			// file type was added in version 4
			if (m_version >= 4)
				m_fileType = (YFM)reader.FD();

			if ((m_flags & KFM.I) != 0)
				m_size = reader.OD();

			if ((m_flags & (m_version < 4 ? KFM.D : KFM.L)) != 0)
			{
				// v3 or below used integers
				if (m_version < 4)
				{
					m_ownerId = reader.CD();
					m_groupId = reader.CD();
				}
				// v4 moved to strings
				else
				{
					m_owner = reader.PD();
					m_group = reader.PD();
				}
			}

			if ((m_flags & KFM.A) != 0)
				m_permissions = reader.TD();

			if (m_version < 4)
			{
				if ((m_flags & KFM.M) != 0)
				{
					m_dateSeconds = reader.TD();
					m_creationTimeSeconds = reader.TD();
				}

				if ((m_flags & KFM.C) != 0)
				{
					// extended attributes are ignored
					reader.QD();
				}
			}
			else
			{
				if ((m_flags & KFM.M) != 0)
				{
					// A 64-bit unsigned time is capped at long.MaxValue, and nanoseconds are
					// capped at 999999999.
					m_dateSeconds = (long)Math.Min(reader.HD(), (ulong)long.MaxValue);
					if ((m_flags & KFM.O) != 0)
						m_dateSubseconds = (int)Math.Min(reader.TD(), 999999999u);
				}

				if ((m_flags & KFM.R) != 0)
				{
					m_accessTimeSeconds = (long)Math.Min(reader.HD(), (ulong)long.MaxValue);
					if ((m_flags & KFM.O) != 0)
						m_accessTimeSubseconds = (int)Math.Min(reader.TD(), 999999999u);
				}

				if ((m_flags & KFM.U) != 0)
				{
					m_creationTimeSeconds = (long)Math.Min(reader.HD(), (ulong)long.MaxValue);
					if ((m_flags & KFM.O) != 0)
						m_creationTimeSubseconds = (int)Math.Min(reader.TD(), 999999999u);
				}

				if ((m_flags & KFM.B) != 0)
				{
					// extended attributes are ignored
					reader.QD();
				}
			}
		}

		public void WritePacket(PX writer)
		{
			writer.UD((uint)m_flags);
			// file type was only added in version 4
			if (m_version >= 4)
				writer.UD((byte)m_fileType);

			if ((m_flags & KFM.I) != 0)
				writer.UD(m_size);

			if ((m_flags & (m_version < 4 ? KFM.D : KFM.L)) != 0)
			{
				// v3 or below used integers
				if (m_version < 4)
				{
					writer.UD(m_ownerId);
					writer.UD(m_groupId);
				}
				// v4 moved to strings
				else
				{
					writer.UD(m_owner);
					writer.UD(m_group);
				}
			}

			if ((m_flags & KFM.A) != 0)
				writer.UD(m_permissions);

			if (m_version < 4)
			{
				if ((m_flags & KFM.M) != 0)
				{
					// v3 times are 32-bit unsigned. Negative values become 0 and values beyond the
					// range are capped at uint.MaxValue.
					writer.UD((uint)Math.Min(uint.MaxValue, Math.Max(0, m_dateSeconds)));
					writer.UD((uint)Math.Min(uint.MaxValue, Math.Max(0, m_creationTimeSeconds)));
				}
			}
			else
			{
				if ((m_flags & KFM.M) != 0)
				{
					// Times before the epoch are sent as 0.
					writer.UD((ulong)Math.Max(0, m_dateSeconds));
					if ((m_flags & KFM.O) != 0)
						writer.UD(m_dateSubseconds);
				}

				if ((m_flags & KFM.R) != 0)
				{
					writer.UD((ulong)Math.Max(0, m_accessTimeSeconds));
					if ((m_flags & KFM.O) != 0)
						writer.UD(m_accessTimeSubseconds);
				}

				if ((m_flags & KFM.U) != 0)
				{
					writer.UD((ulong)Math.Max(0, m_creationTimeSeconds));
					if ((m_flags & KFM.O) != 0)
						writer.UD(m_creationTimeSubseconds);
				}
			}
		}

		/// <summary>
		/// Version that was used when serializing the packet.
		/// </summary>
		public int Version
		{
			get
			{
				return m_version;
			}
		}

		public int PacketSize
		{
			get
			{
				// A fixed guess of the attribute size, used only to estimate batch sizes.
				return 48;
			}
		}

		public KFM Flags
		{
			get
			{
				return m_flags;
			}
		}

		public YFM FileType
		{
			get
			{
				return m_fileType;
			}
		}

		public long Size
		{
			get
			{
				return m_size;
			}
		}

		public int OwnerId
		{
			get
			{
				return m_ownerId;
			}
		}

		public int GroupId
		{
			get
			{
				return m_groupId;
			}
		}

		public uint Permissions
		{
			get
			{
				return m_permissions;
			}
		}

		public DateTime XD
		{
			get
			{
				return Rebex.RZA.FromSeconds(m_accessTimeSeconds, m_accessTimeSubseconds);
			}
		}

		public DateTime BD
		{
			get
			{
				return Rebex.RZA.FromSeconds(m_dateSeconds, m_dateSubseconds);
			}
		}

		public DateTime LD
		{
			get
			{
				return Rebex.RZA.FromSeconds(m_creationTimeSeconds, m_creationTimeSubseconds);
			}
		}
	}
}
