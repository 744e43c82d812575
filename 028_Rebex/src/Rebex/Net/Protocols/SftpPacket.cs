using System;
using System.Collections.Generic;
using Rebex.IO;

namespace Rebex.Net.Protocols
{
	/// <summary>
	/// Base class for all packets sent by the server.
	/// </summary>
	internal abstract class Request
	{
		private readonly PacketType type;

		/// <summary>
		/// Serializes packet.
		/// </summary>
		/// <param name="packet"></param>
		public abstract void WritePacket(PacketBuffer packet);

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="type"></param>
		public Request(PacketType type)
		{
			this.type = type;
		}

		/// <summary>
		/// Packet type.
		/// </summary>
		public PacketType Type
		{
			get { return type; }
		}
	}

	/// <summary>
	/// Init response.
	/// </summary>
	internal class InitResponse : Request
	{
		private readonly int version;
		private readonly string[] extensions;

		/// <summary>
		/// Construct Init response.
		/// </summary>
		/// <param name="version"></param>
		/// <param name="extensions"></param>
		public InitResponse(int version, params string[] extensions)
			: base(PacketType.SSH_FXP_VERSION)
		{
			this.version = version;

			// Extensions are written as name/value string pairs, so an odd count would leave the
			// last name without a value.
			if ((extensions.Length % 2) != 0)
				throw new ArgumentException("Invalid extensions", "extensions");

			this.extensions = extensions;
		}

		/// <summary>
		/// Construct Init response from data on wire.
		/// </summary>
		/// <param name="packet"></param>
		public InitResponse(PacketBuffer packet)
			: base(PacketType.SSH_FXP_VERSION)
		{
			// Only the version is read; the extension list stays null, so WritePacket on an
			// instance built from wire data would fail.
			version = packet.ReadInt32();
		}

		/// <summary>
		/// Serialize packet.
		/// </summary>
		/// <param name="packet"></param>
		public override void WritePacket(PacketBuffer packet)
		{
			packet.Write(version);
			// Each pair goes out as two consecutive strings; a null entry is written as an empty
			// string so the pair layout is kept.
			foreach (string extension in extensions)
			{
				if (extension == null)
					packet.Write("");
				else
					packet.Write(extension);
			}
		}

		public int Version
		{
			get { return version; }
		}
	}

	/// <summary>
	/// Status response.
	/// </summary>
	internal class StatusResponse : Request
	{
		private readonly StatusCode code;
		private readonly string message;

		/// <summary>
		/// Create Status response.
		/// </summary>
		/// <param name="code"></param>
		/// <param name="message"></param>
		public StatusResponse(StatusCode code, string message)
			: base(PacketType.SSH_FXP_STATUS)
		{
			this.code = code;
			this.message = message;
		}

		/// <summary>
		/// Serialize packet.
		/// </summary>
		/// <param name="packet"></param>
		public override void WritePacket(PacketBuffer packet)
		{
			packet.Write((int)code);
			packet.Write(message);
			// An empty language tag is written as a zero length.
			packet.Write(0);					// language tag
		}

		public StatusCode Code
		{
			get { return code; }
		}

		public string Message
		{
			get { return message; }
		}
	}

	/// <summary>
	/// Name response.
	/// </summary>
	internal class NameResponse : Request
	{
		private readonly List<Name> names;

		/// <summary>
		/// Construct name response.
		/// </summary>
		/// <param name="names"></param>
		public NameResponse(List<Name> names)
			: base(PacketType.SSH_FXP_NAME)
		{
			this.names = names;
		}

		/// <summary>
		/// Construct name response containing one name.
		/// </summary>
		/// <param name="name">Name.</param>
		public NameResponse(Name name)
			: base(PacketType.SSH_FXP_NAME)
		{
			this.names = new List<Name>(1);
			this.names.Add(name);
		}

		/// <summary>
		/// Construct name response from serialized data.
		/// </summary>
		/// <param name="packet">Packet stream.</param>
		/// <param name="version">Protocol version.</param>
		public NameResponse(PacketBuffer packet, int version)
			: base(PacketType.SSH_FXP_NAME)
		{
			// The count comes from the wire and is used as the initial list capacity, so a
			// negative value makes the List constructor throw.
			int count = packet.ReadInt32();
			this.names = new List<Name>(count);
			for (int i = 0; i < count; i++)
			{
				Name name = new Name(packet, version);
				this.names.Add(name);
			}
		}

		/// <summary>
		/// Serialize packet into packet stream.
		/// </summary>
		/// <param name="packet">Packet stream.</param>
		public override void WritePacket(PacketBuffer packet)
		{
			packet.Write(names.Count);
			for (int i = 0; i < names.Count; i++)
			{
				names[i].WritePacket(packet);
			}
		}
	}

	/// <summary>
	/// Attrs response.
	/// </summary>
	internal class AttrsResponse : Request
	{
		private readonly Attrs attrs;

		/// <summary>
		/// Construct Attrs response.
		/// </summary>
		/// <param name="attrs"></param>
		public AttrsResponse(Attrs attrs)
			: base(PacketType.SSH_FXP_ATTRS)
		{
			this.attrs = attrs;
		}

		/// <summary>
		/// Construct Attrs response from data on wire.
		/// </summary>
		/// <param name="packet"></param>
		/// <param name="version"></param>
		public AttrsResponse(PacketBuffer packet, int version)
			: base(PacketType.SSH_FXP_ATTRS)
		{
			this.attrs = new Attrs(packet, version);
		}

		/// <summary>
		/// Serialize packet.
		/// </summary>
		/// <param name="packet"></param>
		public override void WritePacket(PacketBuffer packet)
		{
			attrs.WritePacket(packet);
		}
	}

	/// <summary>
	/// One item of the name response.
	/// </summary>
	internal class Name
	{
		private readonly int version;
		private readonly string filename;
		private readonly string longName;
		private readonly Attrs attrs;

		/// <summary>
		/// Construct name with attributes.
		/// </summary>
		public Name(string filename, string longName, Attrs attrs)
		{
			this.version = attrs.Version;
			this.filename = filename;
			this.longName = longName;
			this.attrs = attrs;
		}

		/// <summary>
		/// Construct name without attributes.
		/// </summary>
		public Name(int version, string path)
		{
			this.version = version;
			this.filename = path;
			this.longName = path;
		}

		/// <summary>
		/// Construct name from data on wire.
		/// </summary>
		public Name(PacketBuffer packet, int version)
		{
			this.version = version;
			this.filename = packet.ReadString();
			this.longName = packet.ReadString();
			this.attrs = new Attrs(packet, version);
		}

		/// <summary>
		/// Serializes name into output packet stream.
		/// </summary>
		public void WritePacket(PacketBuffer packet)
		{
			packet.Write(filename);
			// From version 4 on, the long name is not part of a name entry, so only the file name
			// precedes the attributes.
			if (version < 4)
				packet.Write(longName);

			if (attrs != null)
			{
				attrs.WritePacket(packet);
				return;
			}

			// A name without attributes is sent as an empty flag word; version 4 and later also
			// expect a type byte after the flags.
			packet.Write(0u);					// no attributes
			if (version >= 4)
				packet.Write((byte)5);			// unknown type
		}

		/// <summary>
		/// Estimated size of serialized name.
		/// </summary>
		public int PacketSize
		{
			get
			{
				// This is an estimate: string lengths count characters, not encoded bytes, and
				// attrs must not be null here, unlike in WritePacket.
				int size = filename.Length + attrs.PacketSize;
				if (version < 4)
					size += longName.Length;
				return size;
			}
		}
	}

	/// <summary>
	/// Common information about file/directory.
	/// </summary>
	internal class Attrs
	{
		private int version;
		private readonly AttributeFlags flags;
		private readonly FileType type;
		private readonly long size;
		private readonly int owner;
		private readonly int group;
		private readonly string ownerName;
		private readonly string groupName;
		private readonly uint permissions;
		private readonly long accessTime;
		private readonly int accessTimeNanoseconds;
		private readonly long creationTime;
		private readonly int creationTimeNanoseconds;
		private readonly long modifyTime;
		private readonly int modifyTimeNanoseconds;

		/// <summary>
		/// Attributes constructor.
		/// </summary>
		public Attrs(int version, AttributeFlags flags, long size, int owner, int group, string ownerName, string groupName, uint permissions, FileType type, DateTime create, DateTime access, DateTime modify)
		{
			this.version = version;

			// filter ACL and extended attributes
			this.flags = flags & ~(AttributeFlags.Acl | AttributeFlags.Extended);

			this.type = type;
			this.size = size;
			this.ownerName = ownerName;
			this.groupName = groupName;
			this.owner = owner;
			this.group = group;
			this.permissions = permissions;

			this.creationTime = UnixTime.ToSeconds(create);
			this.creationTimeNanoseconds = UnixTime.ToNanoseconds(create);
			this.accessTime = UnixTime.ToSeconds(access);
			this.accessTimeNanoseconds = UnixTime.ToNanoseconds(access);
			this.modifyTime = UnixTime.ToSeconds(modify);
			this.modifyTimeNanoseconds = UnixTime.ToNanoseconds(modify);
		}

		/// <summary>
		/// Construct Attrs packet from data on wire.
		/// </summary>
		/// <param name="packet"></param>
		/// <param name="version"></param>
		public Attrs(PacketBuffer packet, int version)
		{
			this.version = version;
			flags = (AttributeFlags)packet.ReadUInt32();

			// The type byte exists only from version 4 on and always follows the flags, whatever
			// flags are set.
			if (this.version >= 4)
				type = (FileType)packet.ReadByte();

			if ((flags & AttributeFlags.Size) != 0)
				size = packet.ReadInt64();

			if ((flags & AttributeFlags.OwnerGroup) != 0)
			{
				// Before version 4, owner and group are numeric ids; from version 4 on they are
				// UTF-8 names.
				if (this.version < 4)
				{
					owner = packet.ReadInt32();
					group = packet.ReadInt32();
				}
				else
				{
					ownerName = packet.ReadUtf8String();
					groupName = packet.ReadUtf8String();
				}
			}

			if ((flags & AttributeFlags.Permissions) != 0)
				permissions = packet.ReadUInt32();

			if (this.version < 4)
			{
				// Before version 4, one flag covers both times, sent as 32-bit seconds with access
				// time first, then modify time.
				if ((flags & AttributeFlags.AccessTime) != 0)		// access and modify time
				{
					accessTime = packet.ReadUInt32();
					modifyTime = packet.ReadUInt32();
					return;
				}
			}
			else
			{
				if ((flags & AttributeFlags.AccessTime) != 0)
				{
					// Times from the wire are clamped to long.MaxValue so the cast to long cannot
					// become negative.
					accessTime = (long)Math.Min(packet.ReadUInt64(), (ulong)long.MaxValue);
					if ((flags & AttributeFlags.Subseconds) != 0)
						accessTimeNanoseconds = (int)Math.Min(packet.ReadUInt32(), 999999999u);
				}
				if ((flags & AttributeFlags.CreationTime) != 0)
				{
					creationTime = (long)Math.Min(packet.ReadUInt64(), (ulong)long.MaxValue);
					if ((flags & AttributeFlags.Subseconds) != 0)
						creationTimeNanoseconds = (int)Math.Min(packet.ReadUInt32(), 999999999u);
				}
				if ((flags & AttributeFlags.ModifyTime) != 0)
				{
					modifyTime = (long)Math.Min(packet.ReadUInt64(), (ulong)long.MaxValue);
					if ((flags & AttributeFlags.Subseconds) != 0)
						modifyTimeNanoseconds = (int)Math.Min(packet.ReadUInt32(), 999999999u);
				}
				if ((flags & AttributeFlags.Acl) != 0)
					packet.ReadBinary();				// ACL is skipped
			}
		}

		/// <summary>
		/// Serializes Attrs into output packet stream.
		/// </summary>
		/// <param name="packet"></param>
		public void WritePacket(PacketBuffer packet)
		{
			packet.Write((uint)flags);

			// The field order must match the reading constructor exactly; the client parses by the
			// flags in the same order.
			if (this.version >= 4)
				packet.Write((byte)type);

			if ((flags & AttributeFlags.Size) != 0)
				packet.Write(size);
			if ((flags & AttributeFlags.OwnerGroup) != 0)
			{
				if (this.version < 4)
				{
					packet.Write(owner);
					packet.Write(group);
				}
				else
				{
					packet.Write(ownerName);
					packet.Write(groupName);
				}
			}
			if ((flags & AttributeFlags.Permissions) != 0)
				packet.Write(permissions);

			if (this.version < 4)
			{
				if ((flags & AttributeFlags.AccessTime) != 0) // access and modify time
				{
					// Version 3 times are unsigned 32-bit seconds, so values are clamped to
					// 0..4294967295; for example, -5 is sent as 0.
					packet.Write((uint)Math.Min(4294967295L, Math.Max(0L, accessTime)));
					packet.Write((uint)Math.Min(4294967295L, Math.Max(0L, modifyTime)));
					return;
				}
			}
			else
			{
				if ((flags & AttributeFlags.AccessTime) != 0)
				{
					// Negative times are sent as 0 because the wire field is unsigned.
					packet.Write((ulong)Math.Max(0L, accessTime));
					if ((flags & AttributeFlags.Subseconds) != 0)
						packet.Write(accessTimeNanoseconds);
				}
				if ((flags & AttributeFlags.CreationTime) != 0)
				{
					packet.Write((ulong)Math.Max(0L, creationTime));
					if ((flags & AttributeFlags.Subseconds) != 0)
						packet.Write(creationTimeNanoseconds);
				}
				if ((flags & AttributeFlags.ModifyTime) != 0)
				{
					packet.Write((ulong)Math.Max(0L, modifyTime));
					if ((flags & AttributeFlags.Subseconds) != 0)
						packet.Write(modifyTimeNanoseconds);
				}
			}
		}

		public int Version
		{
			get { return this.version; }
		}

		/// <summary>
		/// Estimated size of serialized attributes.
		/// </summary>
		public int PacketSize
		{
			// A fixed guess used only to limit directory listing size.
			get { return 48; }
		}

		public AttributeFlags Flags
		{
			get { return this.flags; }
		}

		public FileType Type
		{
			get { return this.type; }
		}

		/// <summary>
		/// File size in bytes.
		/// </summary>
		public long Size
		{
			get { return this.size; }
		}

		public int Owner
		{
			get { return this.owner; }
		}

		public int Group
		{
			get { return this.group; }
		}

		/// <summary>
		/// POSIX permissions.
		/// </summary>
		public uint Permissions
		{
			get { return this.permissions; }
		}

		public DateTime CreationTime
		{
			get { return UnixTime.ToDateTime(this.creationTime, this.creationTimeNanoseconds); }
		}

		public DateTime AccessTime
		{
			get { return UnixTime.ToDateTime(this.accessTime, this.accessTimeNanoseconds); }
		}

		public DateTime ModifyTime
		{
			get { return UnixTime.ToDateTime(this.modifyTime, this.modifyTimeNanoseconds); }
		}
	}
}
