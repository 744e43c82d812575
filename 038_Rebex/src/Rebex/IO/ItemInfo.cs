using System;

namespace Rebex.IO
{
	/// <summary>
	/// Contains a detailed information about a file system item.
	/// </summary>
	/// <include file='XmlDoc.xml' path='frames/item[@name="frame_info_item"]/*'/>
	/// <threadsafety static="true" instance="true"/>
	/// <description>
	/// Type of the instance of this class can be determined using the
	/// <see cref="Fields"/> property.
	/// </description>
	internal class ItemInfo
	{
		/// <summary>
		/// _fields is the only record of which values were supplied; unsupplied fields keep their
		/// default values.
		/// </summary>
		private ItemInfoFields _fields;
		private ItemType _type;
		private ItemFlags _flags;
		private String _name;
		private Int64 _length;
		private DateTime _created;
		private DateTime _modified;
		private DateTime _accessed;

		/// <summary>
		/// Specifies which fields are valid in this object.
		/// </summary>
		public ItemInfoFields Fields
		{
			get { return _fields; }
		}

		/// <summary>
		/// Type of the file system item.
		/// </summary>
		/// <description>
		/// Only valid if <see cref="Fields"/> property has <see cref="ItemInfoFields.Type"/>
		/// flag set.
		/// </description>
		public ItemType Type
		{
			get { return _type; }
		}

		/// <summary>
		/// Flags associated with the file system item.
		/// </summary>
		/// <description>
		/// Only valid if <see cref="Fields"/> property has <see cref="ItemInfoFields.Flags"/>
		/// flag set.
		/// </description>
		public ItemFlags Flags
		{
			get { return _flags; }
		}

		/// <summary>
		/// Name of the file or directory.
		/// </summary>
		/// <description>
		/// Only valid if <see cref="Fields"/> property has <see cref="ItemInfoFields.Name"/>
		/// flag set.
		/// </description>
		public String Name
		{
			get { return _name; }
			// Setting Name does not add Name to Fields.
			set { _name = value; }
		}

		/// <summary>
		/// Length of the file.
		/// </summary>
		/// <description>
		/// Only valid if <see cref="Fields"/> property has <see cref="ItemInfoFields.Length"/>
		/// flag set.
		/// </description>
		public long Length
		{
			// This is zero when Length is not in Fields, the same as for an empty file.
			get { return (_length); }
		}

		/// <summary>
		/// Creation date/time.
		/// </summary>
		/// <description>
		/// <para>
		/// Note that on most Unix-based systems this field represents time when
		/// the file status changed rather than the time of its creation. For that
		/// reason, consider this field deprecated and use <see cref="Modified"/>
		/// instead.
		/// </para>
		/// <para>
		/// Only valid if <see cref="Fields"/> property has <see cref="ItemInfoFields.Created"/>
		/// flag set.
		/// </para>
		/// </description>
		public DateTime Created
		{
			get { return _created; }
		}

		/// <summary>
		/// Last modification date/time.
		/// </summary>
		/// <description>
		/// Only valid if <see cref="Fields"/> property has <see cref="ItemInfoFields.Modified"/>
		/// flag set.
		/// </description>
		public DateTime Modified
		{
			get { return _modified; }
			// The setter stores the value as given, without UTC conversion, and does not add
			// Modified to Fields.
			set { _modified = value; }
		}

		/// <summary>
		/// Last access date/time.
		/// </summary>
		/// <description>
		/// Only valid if <see cref="Fields"/> property has <see cref="ItemInfoFields.Accessed"/>
		/// flag set.
		/// </description>
		public DateTime Accessed
		{
			get { return _accessed; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="type">Type of the file system item.</param>
		/// <param name="flags">Flags associated with the file system item.</param>
		/// <param name="name">Name of the file system item.</param>
		/// <param name="length">Length of the file in bytes.</param>
		/// <param name="created">Creation date/time.</param>
		/// <param name="modified">Last write date/time.</param>
		/// <param name="accessed">Last access date/time.</param>
		/// <description>
		/// Any of the fields can be set to null in order to construct this object
		/// individually.
		/// </description>
		public ItemInfo(Nullable<ItemType> type, Nullable<ItemFlags> flags, string name,
				Nullable<long> length, Nullable<DateTime> created, Nullable<DateTime> modified,
				Nullable<DateTime> accessed)
		{

			// Each argument that has a value adds its flag to _fields; getters of unflagged fields
			// return default values.
			if (type.HasValue)
			{
				_fields |= ItemInfoFields.Type;
				_type = (ItemType)type.Value;
			}
			
			if (flags.HasValue)
			{
				_fields |= ItemInfoFields.Flags;
				_flags = (ItemFlags)flags.Value;
			}

			if (name != null)
			{
				_fields |= ItemInfoFields.Name;
				_name = name;
			}

			if (length.HasValue)
			{
				_fields |= ItemInfoFields.Length;
				_length = (long)length.Value;
			}

			// Times are stored as UTC. ToUniversalTime treats a value of kind Unspecified as local
			// time, so such a value is shifted by the local offset.
			if (created.HasValue)
			{
				_fields |= ItemInfoFields.Created;
				_created = created.Value.ToUniversalTime();
			}

			if (modified.HasValue)
			{
				_fields |= ItemInfoFields.Modified;
				_modified = modified.Value.ToUniversalTime();
			}

			if (accessed.HasValue)
			{
				_fields |= ItemInfoFields.Accessed;
				_accessed = accessed.Value.ToUniversalTime();
			}

			// Every new instance starts with reuse disallowed.
			CanReuseItemDataInVfsAdapter = false;
		}

		/// <summary>
		/// Empty value which prevent erroneous reuse of object which was returned by FS or Adapter and is mutable
		/// </summary>
		/// <remarks>
		/// Let the object remember why the reuse is forbidden - get rid of assumption about the meaning of individual property and let it instead remember what is the issue
		/// </remarks>
		internal bool CanReuseItemDataInVfsAdapter { get; set; }
	}
}
