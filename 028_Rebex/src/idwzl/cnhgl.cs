/*
 * Defines typed packet payloads that serialize themselves to an hhquf writer, several of which can
 * also be parsed back from an hhquf reader. Each cnhgl subclass passes a fixed snvpx type code to
 * the base constructor and writes only its own body in pqexg. lnyuy holds a list of oyolf name
 * entries, and both oyolf and mvoqs embed a khdbk attribute block. Both the name entry and the
 * attribute block change layout at version 4, so each reader constructor has to consume fields in
 * exactly the order its writer emits them; otherwise every later field is misread.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace idwzl
{
	/// <summary>
	/// Base for payloads: the type code is fixed at construction and exposed through vtdmk, while
	/// pqexg writes only the body after it.
	/// </summary>
	internal abstract class cnhgl
	{
		public abstract void pqexg(hhquf writer);
		public snvpx vtdmk { get { return this.type; } }

		public cnhgl(snvpx type)
		{
			this.type = type;
		}

		private readonly snvpx type;
	}

	internal class kmbdb : cnhgl
	{
		/// <summary>
		/// Writes the version, then the extensions as flat name/value strings, with null entries
		/// written as empty strings; at version 5, a non-null supported block is appended as one
		/// more name/value pair.
		/// </summary>
		public override void pqexg(hhquf writer)
		{
			writer.wppfx(version);
			foreach (string extension in extensions)
			{
				if (extension == null)
				{
					writer.lpcqv("");
				}
				else
				{
					writer.lpcqv(extension);
				}
			}
			if (version == 5 && supported != null)
			{
				writer.lpcqv("supported");
				writer.xvpil(supported);
			}
		}

		/// <summary>
		/// Extensions must come in name/value pairs, so an odd-length array such as three items is
		/// rejected with ArgumentException.
		/// </summary>
		public kmbdb(int version, string[] extensions, byte[] supported) : base(snvpx.wbtqa)
		{
			this.version = version;
			if (extensions.Length % 2 != 0)
			{
				throw new ArgumentException("Invalid extensions", "extensions");
			}
			this.extensions = extensions;
			this.supported = supported;
		}

		/// <summary>
		/// Parsing reads only the version, so extensions and supported stay null.
		/// </summary>
		public kmbdb(hhquf reader) : base(snvpx.wbtqa)
		{
			version = (int)reader.tgshv();
		}

		public int qardc { get { return this.version; } }

		private readonly int version;
		private readonly string[] extensions;
		private readonly byte[] supported;
	}

	internal class ocivo : cnhgl
	{
		public ocivo(string name, byte[] data) : base(snvpx.mirit)
		{
			this.name = name;
			this.data = data;
		}

		/// <inheritdoc />
		public override void pqexg(hhquf writer)
		{
			writer.lpcqv(this.name);
			writer.agczq(this.data);
		}

		private readonly string name;
		private readonly byte[] data;
	}

	internal class mrzxq : cnhgl
	{
		/// <summary>
		/// Body is the numeric code, the message, and then a fixed integer 0 after the message.
		/// </summary>
		public override void pqexg(hhquf writer)
		{
			writer.wppfx((int)this.code);
			writer.lpcqv(this.message);
			writer.wppfx(0);
		}

		public mrzxq(undhu code, string message) : base(snvpx.gykyi)
		{
			this.code = code;
			this.message = message;
		}

		public undhu frwcg { get { return this.code; } }
		public string blcxt { get { return this.message; } }

		private readonly undhu code;
		private readonly string message;
	}

	internal class lnyuy : cnhgl
	{
		/// <summary>
		/// Writes the entry count and then each entry in list order, which is the layout the reader
		/// constructor expects.
		/// </summary>
		public override void pqexg(hhquf writer)
		{
			writer.wppfx(this.items.Count);
			for (int i = 0; i < this.items.Count; i++)
			{
				this.items[i].jnwso(writer);
			}
		}

		public lnyuy(List<oyolf> items) : base(snvpx.fjmlj)
		{
			this.items = items;
		}

		public lnyuy(oyolf item) : base(snvpx.fjmlj)
		{
			items = new List<oyolf>(1);
			items.Add(item);
		}

		/// <summary>
		/// Reads a count and then that many entries, all parsed with the same version; a count of 0
		/// yields an empty list.
		/// </summary>
		public lnyuy(hhquf reader, int version) : base(snvpx.fjmlj)
		{
			int count = (int)reader.tgshv();
			items = new List<oyolf>();
			for (int i = 0; i < count; i++)
			{
				oyolf item = new oyolf(reader, version);
				items.Add(item);
			}
		}

		private readonly List<oyolf> items;
	}

	internal class mvoqs : cnhgl
	{
		public override void pqexg(hhquf writer)
		{
			attributes.wppub(writer);
		}

		public mvoqs(khdbk attributes) : base(snvpx.zcvud)
		{
			this.attributes = attributes;
		}

		public mvoqs(hhquf reader, int version) : base(snvpx.zcvud)
		{
			attributes = new khdbk(reader, version);
		}

		private readonly khdbk attributes;
	}

	internal class oyolf
	{
		/// <summary>
		/// Below version 4 a second name string follows the first. When there are no attributes, a
		/// zero flags word is written, plus a type byte 5 from version 4 on, which is the same
		/// layout wppub produces when no flag bits are set.
		/// </summary>
		public void jnwso(hhquf writer)
		{
			writer.lpcqv(this.fileName);
			if (this.version < 4)
			{
				writer.lpcqv(longName);
			}

			if (attributes != null)
			{
				attributes.wppub(writer);
			}
			else
			{
				writer.mxqyc(0);
				if (version >= 4)
				{
					writer.yqvca(5);
				}
			}
		}

		/// <summary>
		/// Estimated size: the name lengths plus a fixed 48 from cfngg. For example, a 5-character
		/// name with a 30-character long name at version 3 gives 5 + 30 + 48 = 83.
		/// </summary>
		public int kedwc
		{
			get
			{
				int length = fileName.Length;
				if (version < 4)
				{
					length += longName.Length;
				}

				length += attributes.cfngg;
				return length;
			}
		}

		/// <summary>
		/// Takes its version from the attribute block, so the entry and its attributes always
		/// serialize with the same layout.
		/// </summary>
		public oyolf(string fileName, string longName, khdbk attributes)
		{
			version = attributes.aauvk;
			this.fileName = fileName;
			this.longName = longName;
			this.attributes = attributes;
		}

		/// <summary>
		/// Uses one name for both strings and leaves attributes null, so jnwso writes the empty
		/// attribute layout.
		/// </summary>
		public oyolf(int version, string name)
		{
			this.version = version;
			fileName = name;
			longName = name;
		}

		public oyolf(hhquf reader, int version)
		{
			this.version = version;
			fileName = reader.xbnde();
			// The long name is read only below version 4, matching jnwso.
			if (version < 4)
			{
				longName = reader.xbnde();
			}
			attributes = new khdbk(reader, version);
		}

		private readonly int version;
		private readonly string fileName;
		private readonly string longName;
		private readonly khdbk attributes;
	}

	internal class khdbk
	{
		/// <summary>
		/// Field order is flags, type byte (version 4+), size, ids or names, permissions, then
		/// times. Each optional field is present only when its flag bit is set, and the reader
		/// constructor mirrors this order.
		/// </summary>
		public void wppub(hhquf writer)
		{
			writer.mxqyc((uint) this.flags);
			if (this.version >= 4)
			{
				writer.yqvca((byte) this.fileType);
			}
			if ((this.flags & xtmak.tarok) != 0)
			{
				writer.cozlh(this.size);
			}
			if (this.version < 4)
			{
				if ((this.flags & xtmak.jzpga) != 0)
				{
					writer.wppfx(this.uid);
					writer.wppfx(this.gid);
				}
			}
			else if ((this.flags & xtmak.sjbxn) != 0)
			{
				writer.lpcqv(this.owner);
				writer.lpcqv(this.group);
			}
			if ((this.flags & xtmak.kodjt) != 0)
			{
				writer.mxqyc(this.permissions);
			}
			if (this.version < 4)
			{
				if ((this.flags & xtmak.obvmw) != 0)
				{
					// Version 3 times are 32-bit, so seconds are clamped to 0..4294967295; for
					// example, -5 becomes 0 and 5000000000 becomes 4294967295.
					writer.mxqyc((uint) Math.Min(4294967295L, Math.Max(0L, this.accessTime)));
					writer.mxqyc((uint) Math.Min(4294967295L, Math.Max(0L, this.modifyTime)));
					return;
				}
			}
			else
			{
				if ((this.flags & xtmak.obvmw) != 0)
				{
					// From version 4 each time is 64-bit seconds, followed by nanoseconds only
					// when xtmak.aahjy is set.
					writer.cozlh(this.accessTime);
					if ((this.flags & xtmak.aahjy) != 0)
					{
						writer.wppfx(this.accessTimeNanos);
					}
				}
				if ((this.flags & xtmak.npujy) != 0)
				{
					writer.cozlh(this.createTime);
					if ((this.flags & xtmak.aahjy) != 0)
					{
						writer.wppfx(this.createTimeNanos);
					}
				}
				if ((this.flags & xtmak.nzhmt) != 0)
				{
					writer.cozlh(this.modifyTime);
					if ((this.flags & xtmak.aahjy) != 0)
					{
						writer.wppfx(this.modifyTimeNanos);
					}
				}
			}
		}
		
		public int aauvk { get { return this.version; } }
		public int cfngg { get { return 48; } }

		/// <summary>
		/// The mask clears the top bit and bit 0x40 of the caller's flags. Each DateTime is split
		/// by inhrk into whole seconds and a nanosecond part, which the getters join again.
		/// </summary>
		public khdbk(int version, xtmak flags, long size, int uid, int gid, string owner, string group, uint permissions, avkbp fileType, DateTime created, DateTime accessed, DateTime modified)
		{
			this.version = version;
			this.flags = flags & (xtmak)0x7FFFFFBF;
			this.fileType = fileType;
			this.size = size;
			this.owner = owner;
			this.group = group;
			this.uid = uid;
			this.gid = gid;
			this.permissions = permissions;
			createTime = inhrk.ToSeconds(created);
			createTimeNanos = inhrk.GetNanoseconds(created);
			accessTime = inhrk.ToSeconds(accessed);
			accessTimeNanos = inhrk.GetNanoseconds(accessed);
			modifyTime = inhrk.ToSeconds(modified);
			modifyTimeNanos = inhrk.GetNanoseconds(modified);
		}

		public khdbk(hhquf reader, int version)
		{
			this.version = version;
			// The flags are read first because every later field depends on them.
			flags = (xtmak) reader.vpqdv();
			if (this.version >= 4)
			{
				fileType = (avkbp)reader.xkfob();
			}
			if ((flags & xtmak.tarok) != 0)
			{
				size = reader.ulxxb();
			}
			// Numeric ids are selected by xtmak.jzpga below version 4, and owner and group names
			// by xtmak.sjbxn from version 4 on, as in the writer.
			if (this.version < 4)
			{
				if ((flags & xtmak.jzpga) != 0)
				{
					uid = (int) reader.tgshv();
					gid = (int) reader.tgshv();
				}
			}
			else if ((flags & xtmak.sjbxn) != 0)
			{
				owner = reader.sehti();
				group = reader.sehti();
			}

			if ((flags & xtmak.kodjt) != 0)
			{
				permissions = reader.vpqdv();
			}

			if (this.version < 4)
			{
				if ((flags & xtmak.obvmw) != 0)
				{
					// Version 3 times arrive as unsigned 32-bit values, so they can never be
					// negative.
					accessTime = (uint)reader.vpqdv();
					modifyTime = (uint)reader.vpqdv();
					return;
				}
				return;
			}

			if ((flags & xtmak.obvmw) != 0)
			{
				this.accessTime = reader.ulxxb();
				if ((flags & xtmak.aahjy) != 0)
				{
					// Nanoseconds above 999999999 are clamped so the value fits in an int and
					// stays below one second.
					this.accessTimeNanos = (int)Math.Min(reader.vpqdv(), 999999999u);
				}
			}

			if ((flags & xtmak.npujy) != 0)
			{
				this.createTime = reader.ulxxb();
				if ((flags & xtmak.aahjy) != 0)
				{
					this.createTimeNanos = (int)Math.Min(reader.vpqdv(), 999999999u);
				}
			}
			if ((flags & xtmak.nzhmt) != 0)
			{
				this.modifyTime = reader.ulxxb();
				if ((flags & xtmak.aahjy) != 0)
				{
					this.modifyTimeNanos = (int)Math.Min(reader.vpqdv(), 999999999u);
				}
			}
			// These two trailing fields are read and discarded only to advance the reader past
			// them.
			if ((flags & xtmak.bjruu) != 0)
			{
				reader.wziyd();
			}
			if ((flags & xtmak.jpcgw) != 0)
			{
				reader.vpqdv();
			}
		}

		public xtmak kavio { get { return this.flags; } }
		public avkbp uxeab { get { return this.fileType; } }
		public uint uvhci { get { return this.permissions; } }
		public long fomjt { get { return this.size; } }
		public int codly { get { return this.uid; } }
		public int jbimj { get { return this.gid; } }
		/// <summary>
		/// Rebuilds the DateTime from the stored seconds and nanoseconds; fields that were never
		/// read stay 0 for both parts.
		/// </summary>
		public DateTime ksceo { get { return inhrk.FromSeconds(createTime, createTimeNanos); } }
		public DateTime lysvh { get { return inhrk.FromSeconds(accessTime, accessTimeNanos); } }
		public DateTime gdipy { get { return inhrk.FromSeconds(modifyTime, modifyTimeNanos); } }

		private int version;
		private readonly xtmak flags;
		private readonly avkbp fileType;
		private readonly long size;
		private readonly int uid;
		private readonly int gid;
		private readonly string owner;
		private readonly string group;
		private readonly uint permissions;
		private readonly long accessTime;
		private readonly int accessTimeNanos;
		private readonly long createTime;
		private readonly int createTimeNanos;
		private readonly long modifyTime;
		private readonly int modifyTimeNanos;
	}
}
