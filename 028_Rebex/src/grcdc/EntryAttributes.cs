/*
 * Holds one file's attribute record and converts it to and from a wire layout that depends on the
 * protocol version. A flags word comes first and decides which optional fields follow, so the
 * reading constructor and Write walk the fields in the same order and must change together. Below
 * version 4 there is no type byte, ownership is two numeric ids, and only access and modify times
 * are sent, as 32-bit seconds. From version 4 on, ownership is two strings and each of three times
 * is 64-bit seconds with optional nanoseconds.
 */
using System;

namespace grcdc
{
	/// <summary>
	/// File attributes as encoded by the protocol version.
	/// </summary>
	internal class EntryAttributes
	{
		private int version;

		private readonly anyze flags;

		private readonly xxdyd type;

		private readonly long size;

		private readonly int userId;

		private readonly int groupId;

		private readonly string owner;

		private readonly string group;

		private readonly uint permissions;

		private readonly long accessSeconds;

		private readonly int accessNanoseconds;

		private readonly long creationSeconds;

		private readonly int creationNanoseconds;

		private readonly long modifySeconds;

		private readonly int modifyNanoseconds;

		public int Version
		{
			get
			{
				return version;
			}
		}

		public anyze Flags
		{
			get
			{
				return flags;
			}
		}

		/// <summary>
		/// A fixed 48 regardless of flags, version or the lengths of owner and group; NameEntry
		/// adds it to its own length.
		/// </summary>
		public int EncodedLength
		{
			get
			{
				return 48;
			}
		}

		public xxdyd Type
		{
			get
			{
				return type;
			}
		}

		public long Size
		{
			get
			{
				return size;
			}
		}

		public int UserId
		{
			get
			{
				return userId;
			}
		}

		public int GroupId
		{
			get
			{
				return groupId;
			}
		}

		public uint Permissions
		{
			get
			{
				return permissions;
			}
		}

		public DateTime CreationTime
		{
			get
			{
				return hpnft.nuaey(creationSeconds, creationNanoseconds);
			}
		}

		public DateTime AccessTime
		{
			get
			{
				return hpnft.nuaey(accessSeconds, accessNanoseconds);
			}
		}

		public DateTime ModifyTime
		{
			get
			{
				return hpnft.nuaey(modifySeconds, modifyNanoseconds);
			}
		}

		public void Write(zrlhz writer)
		{
			writer.yrynl((uint)flags);
			// The type byte exists only from version 4 on, mirroring the reading constructor.
			if (version >= 4)
			{
				writer.yadad((byte)type);
			}
			if ((flags & anyze.estsr) != 0)
			{
				writer.foukq(size);
			}
			if ((flags & anyze.diedi) != 0)
			{
				// Below version 4 ownership is written as two integers, from version 4 on as two
				// strings; the first constructor fills both pairs.
				if (version < 4)
				{
					writer.wgjcr(userId);
					writer.wgjcr(groupId);
				}
				else
				{
					writer.ftdnt(owner);
					writer.ftdnt(group);
				}
			}
			if ((flags & anyze.iapxh) != 0)
			{
				writer.yrynl(permissions);
			}
			if (version < 4)
			{
				if ((flags & anyze.sxewf) != 0)
				{
					// Version 3 times are unsigned 32-bit, so seconds are clamped: -5 becomes 0
					// and 5,000,000,000 becomes 4294967295.
					writer.yrynl((uint)System.Math.Min(4294967295L, System.Math.Max(0L, accessSeconds)));
					writer.yrynl((uint)System.Math.Min(4294967295L, System.Math.Max(0L, modifySeconds)));
				}
				// Below version 4 nothing follows the times, so creation time is never written.
				return;
			}
			if ((flags & anyze.sxewf) != 0)
			{
				writer.foukq(accessSeconds);
				if ((flags & anyze.ksubg) != 0)
				{
					writer.wgjcr(accessNanoseconds);
				}
			}
			if ((flags & anyze.nirfq) != 0)
			{
				writer.foukq(creationSeconds);
				if ((flags & anyze.ksubg) != 0)
				{
					writer.wgjcr(creationNanoseconds);
				}
			}
			if ((flags & anyze.zviyr) != 0)
			{
				writer.foukq(modifySeconds);
				if ((flags & anyze.ksubg) != 0)
				{
					writer.wgjcr(modifyNanoseconds);
				}
			}
		}

		public EntryAttributes(int version, anyze flags, long size, int userId, int groupId, string owner, string group, uint permissions, xxdyd type, DateTime creationTime, DateTime accessTime, DateTime modifyTime)
		{
			this.version = version;
			// Clears bit 0x40 and the top bit of the caller's flags, so Write never announces
			// those fields.
			this.flags = (anyze)((uint)flags & 0x7FFFFFBFu);
			this.type = type;
			this.size = size;
			this.owner = owner;
			this.group = group;
			this.userId = userId;
			this.groupId = groupId;
			this.permissions = permissions;
			creationSeconds = hpnft.hsgeo(creationTime);
			creationNanoseconds = hpnft.pukcv(creationTime);
			accessSeconds = hpnft.hsgeo(accessTime);
			accessNanoseconds = hpnft.pukcv(accessTime);
			modifySeconds = hpnft.hsgeo(modifyTime);
			modifyNanoseconds = hpnft.pukcv(modifyTime);
		}

		public EntryAttributes(zrlhz reader, int version)
		{
			this.version = version;
			flags = (anyze)reader.aqsuu();
			if (this.version >= 4)
			{
				type = (xxdyd)reader.hgicj();
			}
			if ((flags & anyze.estsr) != 0)
			{
				size = reader.djeuu();
			}
			if ((flags & anyze.diedi) != 0)
			{
				if (this.version < 4)
				{
					userId = reader.zpqvq();
					groupId = reader.zpqvq();
				}
				else
				{
					owner = reader.cosdi();
					group = reader.cosdi();
				}
			}
			if ((flags & anyze.iapxh) != 0)
			{
				permissions = reader.aqsuu();
			}
			if (this.version >= 4)
			{
				if ((flags & anyze.sxewf) != 0)
				{
					accessSeconds = reader.djeuu();
					if ((flags & anyze.ksubg) != 0)
					{
						// Nanoseconds above 999999999 are capped, so a value from the peer never
						// reaches a full second.
						accessNanoseconds = (int)System.Math.Min(reader.aqsuu(), 999999999u);
					}
				}
				if ((flags & anyze.nirfq) != 0)
				{
					creationSeconds = reader.djeuu();
					if ((flags & anyze.ksubg) != 0)
					{
						creationNanoseconds = (int)System.Math.Min(reader.aqsuu(), 999999999u);
					}
				}
				if ((flags & anyze.zviyr) != 0)
				{
					modifySeconds = reader.djeuu();
					if ((flags & anyze.ksubg) != 0)
					{
						modifyNanoseconds = (int)System.Math.Min(reader.aqsuu(), 999999999u);
					}
				}
				// These two fields are read and discarded only to keep the reader positioned after
				// the record; Write never emits them.
				if ((flags & anyze.ndssk) != 0)
				{
					reader.uxkda();
				}
				if ((flags & anyze.hycgg) != 0)
				{
					reader.aqsuu();
				}
			}
			else
			{
				if ((flags & anyze.sxewf) != 0)
				{
					// Below version 4 the flag sxewf covers both access and modify seconds, read
					// as unsigned 32-bit values.
					accessSeconds = reader.aqsuu();
					modifySeconds = reader.aqsuu();
				}
			}
		}
	}
}
