/*
 * Holds one SFTP file attribute block and converts it to and from its wire form, with one layout
 * below version 4 and another from version 4 on. The flag word read first decides which later
 * fields are present, and Write emits the same fields in the same order, so reading and writing
 * must change together when a field is added. Each time is kept as a seconds and nanoseconds pair
 * and turned back into a DateTime through ZXO.L. The version given at construction picks the
 * layout in both directions.
 */
using Rebex;
using Rebex.IO;
using System;

namespace Rebex.Net.Protocols
{
	internal class SftpAttributes
	{
		private int version;

		private readonly TAO flags;

		private readonly XAO type;

		private readonly long size;

		private readonly int uid;

		private readonly int gid;

		private readonly string owner;

		private readonly string group;

		private readonly uint permissions;

		private readonly long accessSeconds;

		private readonly int accessNanoseconds;

		private readonly long createSeconds;

		private readonly int createNanoseconds;

		private readonly long modifySeconds;

		private readonly int modifyNanoseconds;

		public int Version => version;

		/// <summary>
		/// A fixed guess, not a measured length; SftpNameEntry.Length adds it for each entry so a
		/// directory reply can be capped in size.
		/// </summary>
		public int EstimatedLength => 48;

		public TAO Flags => flags;

		public XAO Type => type;

		public long Size => size;

		public int Uid => uid;

		public int Gid => gid;

		public uint Permissions => permissions;

		public DateTime CreationTime => ZXO.L(createSeconds, createNanoseconds);

		public DateTime AccessTime => ZXO.L(accessSeconds, accessNanoseconds);

		public DateTime ModificationTime => ZXO.L(modifySeconds, modifyNanoseconds);

		public SftpAttributes(int version, TAO flags, long size, int uid, int gid, string owner, string group, uint permissions, XAO type, DateTime creationTime, DateTime accessTime, DateTime modificationTime)
		{
			this.version = version;
			// TAO.V and TAO.R are cleared here, so attributes built from values never emit these
			// flags in Write.
			this.flags = flags & ~(TAO.V | TAO.R);
			this.type = type;
			this.size = size;
			this.owner = owner;
			this.group = group;
			this.uid = uid;
			this.gid = gid;
			this.permissions = permissions;
			// ZXO.J and ZXO.A split each DateTime into the field pair that the time properties
			// later recombine with ZXO.L.
			createSeconds = ZXO.J(creationTime);
			createNanoseconds = ZXO.A(creationTime);
			accessSeconds = ZXO.J(accessTime);
			accessNanoseconds = ZXO.A(accessTime);
			modifySeconds = ZXO.J(modificationTime);
			modifyNanoseconds = ZXO.A(modificationTime);
		}

		public SftpAttributes(ZB reader, int version)
		{
			this.version = version;
			flags = (TAO)reader.EN();
			// The type field exists only from version 4; below that, type keeps its default.
			if (this.version >= 4)
			{
				type = (XAO)reader.NN();
			}
			if ((flags & TAO.D) != (TAO)0)
			{
				size = reader.BN();
			}
			// One flag guards both values: numeric uid and gid below version 4, owner and group
			// strings from version 4.
			if ((flags & TAO.N) != (TAO)0)
			{
				if (this.version < 4)
				{
					uid = reader.PN();
					gid = reader.PN();
				}
				else
				{
					owner = reader.QN();
					group = reader.QN();
				}
			}
			if ((flags & TAO.T) != (TAO)0)
			{
				permissions = reader.EN();
			}
			// Below version 4, TAO.O covers both access and modification time, and there are no
			// creation times or nanoseconds; the return skips the version 4 fields.
			if (this.version < 4)
			{
				if ((flags & TAO.O) != (TAO)0)
				{
					accessSeconds = reader.EN();
					modifySeconds = reader.EN();
				}
				return;
			}
			if ((flags & TAO.O) != (TAO)0)
			{
				// Values above long.MaxValue are clamped so the cast cannot turn them negative.
				accessSeconds = (long)Math.Min(reader.GN(), 9223372036854775807uL);
				if ((flags & TAO.U) != (TAO)0)
				{
					// Nanoseconds are read only when TAO.U is set and are capped, so 1,500,000,000
					// becomes 999,999,999.
					accessNanoseconds = (int)Math.Min(reader.EN(), 999999999u);
				}
			}
			if ((flags & TAO.L) != (TAO)0)
			{
				createSeconds = (long)Math.Min(reader.GN(), 9223372036854775807uL);
				if ((flags & TAO.U) != (TAO)0)
				{
					createNanoseconds = (int)Math.Min(reader.EN(), 999999999u);
				}
			}
			if ((flags & TAO.A) != (TAO)0)
			{
				modifySeconds = (long)Math.Min(reader.GN(), 9223372036854775807uL);
				if ((flags & TAO.U) != (TAO)0)
				{
					modifyNanoseconds = (int)Math.Min(reader.EN(), 999999999u);
				}
			}
			// The data that TAO.V flags comes last and is passed over with ZN without being
			// stored.
			if ((flags & TAO.V) != (TAO)0)
			{
				reader.ZN();
			}
		}

		public void Write(ZB writer)
		{
			writer.LN((uint)flags);
			if (version >= 4)
			{
				writer.LN((byte)type);
			}
			if ((flags & TAO.D) != (TAO)0)
			{
				writer.LN(size);
			}
			if ((flags & TAO.N) != (TAO)0)
			{
				if (version < 4)
				{
					writer.LN(uid);
					writer.LN(gid);
				}
				else
				{
					writer.LN(owner);
					writer.LN(group);
				}
			}
			if ((flags & TAO.T) != (TAO)0)
			{
				writer.LN(permissions);
			}
			if (version < 4)
			{
				if ((flags & TAO.O) != (TAO)0)
				{
					// Version 3 times are clamped to the range 0 to uint.MaxValue; for example -5
					// is written as 0 and 5,000,000,000 as 4,294,967,295.
					writer.LN((uint)Math.Min(uint.MaxValue, Math.Max(0L, accessSeconds)));
					writer.LN((uint)Math.Min(uint.MaxValue, Math.Max(0L, modifySeconds)));
				}
				return;
			}
			if ((flags & TAO.O) != (TAO)0)
			{
				// Negative seconds are written as 0 before the unsigned cast.
				writer.LN((ulong)Math.Max(0L, accessSeconds));
				if ((flags & TAO.U) != (TAO)0)
				{
					writer.LN(accessNanoseconds);
				}
			}
			if ((flags & TAO.L) != (TAO)0)
			{
				writer.LN((ulong)Math.Max(0L, createSeconds));
				if ((flags & TAO.U) != (TAO)0)
				{
					writer.LN(createNanoseconds);
				}
			}
			if ((flags & TAO.A) != (TAO)0)
			{
				writer.LN((ulong)Math.Max(0L, modifySeconds));
				if ((flags & TAO.U) != (TAO)0)
				{
					writer.LN(modifyNanoseconds);
				}
			}
		}
	}
}
