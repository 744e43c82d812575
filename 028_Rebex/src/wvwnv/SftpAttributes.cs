/*
 * Holds one set of SFTP file attributes and converts them to and from the wire, with a layout that
 * depends on the protocol version. Below version 4, owner and group are two numeric ids and there
 * are only two times, each a 32-bit seconds value. From version 4, a file-type byte follows the
 * flags, owner and group are strings, and creation, access and modify times are 64-bit values,
 * each followed by nanoseconds when that flag is set. The flags word decides which fields are
 * present, and the reading constructor walks the same order as Write, so a change to one must be
 * mirrored in the other.
 */
using System;

namespace wvwnv {
internal class SftpAttributes {
	private int version;
	private readonly bmjxe flags;
	private readonly ggzfr fileType;
	private readonly long size;
	private readonly int userId;
	private readonly int groupId;
	private readonly string owner;
	private readonly string group;
	private readonly uint permissions;
	private readonly long accessTime;
	private readonly int accessTimeNanoseconds;
	private readonly long creationTime;
	private readonly int creationTimeNanoseconds;
	private readonly long modifyTime;
	private readonly int modifyTimeNanoseconds;
	public void Write(eqbcw writer) {
		writer.rtrrh((uint)this.flags);
		if(this.version >= 4) {
			writer.xlyra((byte)this.fileType);
		}

		if((this.flags & bmjxe.zqkdi) != 0) {
			writer.mrpkm(this.size);
		}

		if((this.flags & bmjxe.omlef) != 0) {
			if(this.version < 4) {
				writer.cocdn(this.userId);
				writer.cocdn(this.groupId);
			} else {
				writer.aspsr(this.owner);
				writer.aspsr(this.group);
			}
		}

		if((this.flags & bmjxe.jtshn) != 0) {
			writer.rtrrh(this.permissions);
		}

		if(this.version < 4) {
			if((this.flags & bmjxe.fbtlz) != 0) {
				// The old layout has only unsigned 32-bit times, so each value is clamped into
				// 0..4294967295; for example, -5 is written as 0.
				writer.rtrrh((uint)System.Math.Min(4294967295L, System.Math.Max(0L, this.accessTime)));
				writer.rtrrh((uint)System.Math.Min(4294967295L, System.Math.Max(0L, this.modifyTime)));
			}

			// The old layout ends here: creation time and nanosecond fields do not exist below
			// version 4.
			return;
		}

		if((this.flags & bmjxe.fbtlz) != 0) {
			writer.mrpkm(this.accessTime);
			// One nanosecond flag governs all three times, so a nanosecond value follows every
			// time that is present.
			if((this.flags & bmjxe.ojkib) != 0) {
				writer.cocdn(this.accessTimeNanoseconds);
			}
		}

		if((this.flags & bmjxe.aigie) != 0) {
			writer.mrpkm(this.creationTime);
			if((this.flags & bmjxe.ojkib) != 0) {
				writer.cocdn(this.creationTimeNanoseconds);
			}
		}

		if((this.flags & bmjxe.vkjot) != 0) {
			writer.mrpkm(this.modifyTime);
			if((this.flags & bmjxe.ojkib) != 0) {
				writer.cocdn(this.modifyTimeNanoseconds);
			}
		}

		return;
	}

	public int Version { get { return this.version; } }
	/// <summary>
	/// This is a fixed 48 whatever the attributes hold; SftpNameEntry.Length adds it as the
	/// attributes' share.
	/// </summary>
	public int Length { get { return 48; } }
	public SftpAttributes(int version, bmjxe flags, long size, int userId, int groupId, string owner, string group, uint permissions, ggzfr fileType, System.DateTime creationTime, System.DateTime accessTime, System.DateTime modifyTime) {
		this.version = version;
		// The mask clears the top bit and the 0x40 bit of the caller's flags, so those two flags
		// are never written.
		this.flags = flags & (bmjxe)2147483583u;
		this.fileType = fileType;
		this.size = size;
		this.owner = owner;
		this.group = group;
		this.userId = userId;
		this.groupId = groupId;
		this.permissions = permissions;
		// Each DateTime is split by clemv into a long seconds part and an int nanoseconds part;
		// the DateTime getters below recombine them through clemv.isela.
		this.creationTime = clemv.qnsnl(creationTime);
		this.creationTimeNanoseconds = clemv.vpbjs(creationTime);
		this.accessTime = clemv.qnsnl(accessTime);
		this.accessTimeNanoseconds = clemv.vpbjs(accessTime);
		this.modifyTime = clemv.qnsnl(modifyTime);
		this.modifyTimeNanoseconds = clemv.vpbjs(modifyTime);
		return;
	}

	public SftpAttributes(eqbcw reader, int version) {
		this.version = version;
		// Fields whose flag is absent are not read and keep their defaults (0 or null).
		this.flags = (bmjxe)reader.gxqzo();
		if(this.version >= 4) {
			this.fileType = (ggzfr)reader.wmxri();
		}

		if((this.flags & bmjxe.zqkdi) != 0) {
			this.size = reader.inwge();
		}

		if((this.flags & bmjxe.omlef) != 0) {
			if(this.version < 4) {
				this.userId = reader.xfbyb();
				this.groupId = reader.xfbyb();
			} else {
				this.owner = reader.pwgmb();
				this.group = reader.pwgmb();
			}
		}

		if((this.flags & bmjxe.jtshn) != 0) {
			this.permissions = reader.gxqzo();
		}

		if(this.version < 4) {
			if((this.flags & bmjxe.fbtlz) != 0) {
				// The unsigned 32-bit value is widened through ulong so it stays positive;
				// 4000000000 stays 4000000000 instead of turning negative.
				this.accessTime = (long)((ulong)reader.gxqzo());
				this.modifyTime = (long)((ulong)reader.gxqzo());
			}

			return;
		}

		if((this.flags & bmjxe.fbtlz) != 0) {
			this.accessTime = reader.inwge();
			if((this.flags & bmjxe.ojkib) != 0) {
				// Nanoseconds are capped at 999999999, which keeps them below one second and lets
				// the cast to int never overflow.
				this.accessTimeNanoseconds = (int)System.Math.Min(reader.gxqzo(), 999999999u);
			}
		}

		if((this.flags & bmjxe.aigie) != 0) {
			this.creationTime = reader.inwge();
			if((this.flags & bmjxe.ojkib) != 0) {
				this.creationTimeNanoseconds = (int)System.Math.Min(reader.gxqzo(), 999999999u);
			}
		}

		if((this.flags & bmjxe.vkjot) != 0) {
			this.modifyTime = reader.inwge();
			if((this.flags & bmjxe.ojkib) != 0) {
				this.modifyTimeNanoseconds = (int)System.Math.Min(reader.gxqzo(), 999999999u);
			}
		}

		// These two flagged fields are read and discarded only to keep the reader aligned with
		// whatever follows; Write never emits them.
		if((this.flags & bmjxe.mpowq) != 0) {
			reader.twhga();
		}

		if((this.flags & bmjxe.trcbk) != 0) {
			reader.gxqzo();
		}

		return;
	}

	public bmjxe Flags { get { return this.flags; } }
	public ggzfr FileType { get { return this.fileType; } }
	public long Size { get { return this.size; } }
	public int UserId { get { return this.userId; } }
	public int GroupId { get { return this.groupId; } }
	public uint Permissions { get { return this.permissions; } }
	public System.DateTime CreationTime { get { return clemv.isela(this.creationTime, this.creationTimeNanoseconds); } }
	public System.DateTime AccessTime { get { return clemv.isela(this.accessTime, this.accessTimeNanoseconds); } }
	public System.DateTime ModifyTime { get { return clemv.isela(this.modifyTime, this.modifyTimeNanoseconds); } }
}
}
