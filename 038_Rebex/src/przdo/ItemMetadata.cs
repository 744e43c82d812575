// Moved unchanged from przdo/PathPatternSet.cs, where these two classes stood after PathPatternSet; they are typed on the file-system
// layer of kymej (faivo, hurjo, rsovc), which PathPatternSet does not use.
using System;

namespace przdo
{
	internal class ItemMetadata
	{
		private global::przdo.hurjo presentFields;

		private Rebex.IO.ItemType itemType;

		private global::przdo.rsovc details;

		private string name;

		private long length;

		private global::System.DateTime creationTime;

		private global::System.DateTime lastWriteTime;

		private global::System.DateTime lastAccessTime;

		private bool handled;

		public global::przdo.hurjo PresentFields
		{
			get
			{
				return this.presentFields;
			}
		}

		public Rebex.IO.ItemType ItemType
		{
			get
			{
				return this.itemType;
			}
		}

		public global::przdo.rsovc Details
		{
			get
			{
				return this.details;
			}
		}

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		public long Length
		{
			get
			{
				return this.length;
			}
		}

		public global::System.DateTime CreationTime
		{
			get
			{
				return this.creationTime;
			}
		}

		public global::System.DateTime LastWriteTime
		{
			get
			{
				return this.lastWriteTime;
			}
			set
			{
				this.lastWriteTime = value;
			}
		}

		public global::System.DateTime LastAccessTime
		{
			get
			{
				return this.lastAccessTime;
			}
		}

		public ItemMetadata(global::System.Nullable<Rebex.IO.ItemType> itemType, global::System.Nullable<global::przdo.rsovc> details, string name, global::System.Nullable<long> length, global::System.Nullable<global::System.DateTime> creationTime, global::System.Nullable<global::System.DateTime> lastWriteTime, global::System.Nullable<global::System.DateTime> lastAccessTime)
		{
			// Each supplied value sets its bit in presentFields, so a default-valued field can be
			// told apart from one that was never given.
			if (itemType != null)
			{
				this.presentFields |= global::przdo.hurjo.hdxqv;
				this.itemType = itemType.Value;
			}
			if (details != null)
			{
				this.presentFields |= global::przdo.hurjo.dxcmm;
				this.details = details.Value;
			}
			if (name != null)
			{
				this.presentFields |= global::przdo.hurjo.htvla;
				this.name = name;
			}
			if (length != null)
			{
				this.presentFields |= global::przdo.hurjo.cxkxa;
				this.length = length.Value;
			}
			if (creationTime != null)
			{
				this.presentFields |= global::przdo.hurjo.bgdma;
				// Times are stored in UTC; a value whose Kind is Unspecified is treated as local
				// time by ToUniversalTime.
				this.creationTime = creationTime.Value.ToUniversalTime();
			}
			if (lastWriteTime != null)
			{
				this.presentFields |= global::przdo.hurjo.jlxnt;
				this.lastWriteTime = lastWriteTime.Value.ToUniversalTime();
			}
			if (lastAccessTime != null)
			{
				this.presentFields |= global::przdo.hurjo.ulhuo;
				this.lastAccessTime = lastAccessTime.Value.ToUniversalTime();
			}
			this.Handled = false;
		}

		internal bool Handled
		{
			get
			{
				return this.handled;
			}
			set
			{
				this.handled = value;
			}
		}
	}

	internal class ItemOperationException : global::System.Exception
	{
		/// <summary>
		/// The message comes from the kind, and the code defaults to zero.
		/// </summary>
		public ItemOperationException(global::przdo.faivo kind) : this(kind, 0, global::przdo.kymej.fznhz(kind), null)
		{
		}

		public ItemOperationException(global::przdo.faivo kind, global::System.Exception innerException) : this(kind, 0, global::przdo.kymej.fznhz(kind), innerException)
		{
		}

		public ItemOperationException(global::przdo.faivo kind, string message) : this(kind, 0, message, null)
		{
		}

		public ItemOperationException(global::przdo.faivo kind, int code, string message, global::System.Exception innerException) : base(message, innerException)
		{
			this.Kind = kind;
			this.Code = code;
		}

		public global::przdo.faivo Kind
		{
			get
			{
				return this.kind;
			}
			private set
			{
				this.kind = value;
			}
		}

		public int Code
		{
			get
			{
				return this.code;
			}
			private set
			{
				this.code = value;
			}
		}

		private global::przdo.faivo kind;

		private int code;

		internal const string InvalidPathMessage = "Invalid path.";

		internal const string DirectoryNotEmptyMessage = "Directory is not empty.";

		internal const string AccessDeniedMessage = "Access denied.";
	}
}
