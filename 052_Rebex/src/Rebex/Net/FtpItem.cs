using System;
using System.IO;

using Rebex.Net;
using Rebex;

#pragma warning disable 1591

namespace Rebex.Net
{
	/// <summary>
	/// Represents an item (file or directory) in the remote file system. Items can be created with
	/// the <see cref="FtpList"/> class while parsing a raw file or directory listing from the FTP server.
	/// </summary>
	/// <seealso cref="FtpList"/>
	/// <seealso cref="FtpItemComparer"/>
	[Serializable]
	public class FtpItem
	{
		/// <summary>
		/// Catches when the item is being parsed. This postprocessing enables
		/// parsing of the FTP server's response into the <see cref="FtpItem"/>
		/// object with the required behavior.
		/// </summary>
		/// <remarks>
		/// See the <see cref="FtpItemParseEventHandler"/> class for more information.
		/// </remarks>
		public static event FtpItemParseEventHandler ItemParse;

		/// <summary>
		/// Apart from the value behind ListingFormat, these fields are assigned only in the constructor
		/// and have no setters, so an item does not change after it is built.
		/// </summary>
		string _filename;
		long _size;
		FtpItemType _type;
		string _symlinkPath;
		DateTime _lastModified;
		/// <summary>
		/// The public constructors always store Unknown here. Parse overwrites it with Custom when
		/// an ItemParse handler substitutes its own item.
		/// </summary>
		global::Ftp.Internal.ListingFormat _system;
		FtpItemPermissions? _permissions;
		string _owner;
		string _group;

		/// <summary>
		/// Gets the name of the file or directory.
		/// </summary>
		public string Name { get { return _filename; } }

		/// <summary>
		/// Gets the type of this item (file, directory or symlink).
		/// </summary>
		public FtpItemType Type { get { return _type; } }

		/// <summary>
		/// If this item is a symlink, gets the file name the symlink is pointing to.
		/// </summary>
		/// <returns>Returns null if this item is not a symlink.</returns>
		public string SymlinkPath { get { return _symlinkPath; } }

		/// <summary>
		/// Gets the size of the file.
		/// </summary>
		/// <returns>The size in bytes or 0.</returns>
		public long Size { get { return _size; } }

		/// <summary>
		/// Gets a value indicating whether this item is a directory.
		/// </summary>
		public bool IsDirectory { get { return _type == FtpItemType.Directory; } }

		/// <summary>
		/// Gets a value indicating whether this item is a file.
		/// </summary>
		public bool IsFile { get { return _type == FtpItemType.File; } }

		/// <summary>
		/// Gets a value indicating whether this item is a symlink.
		/// </summary>
		public bool IsSymlink { get { return _type == FtpItemType.Symlink; } }

		/// <summary>
		/// Gets the date and time the file was last modified.
		/// </summary>
		public DateTime Modified { get { return _lastModified; } }

		/// <summary>
		/// The setter is internal so that Parse can re-tag an item returned by an ItemParse handler
		/// after construction.
		/// </summary>
		internal global::Ftp.Internal.ListingFormat ListingFormat
		{
			get { return _system; }
			set { _system = value; }
		}

		/// <summary>
		/// Gets the file or directory permissions.
		/// </summary>
		/// <remarks>
		/// <para>
		/// When a file listing is created using <c>LIST</c> (<see cref="FtpListingType.List"/>) or
		/// <see cref="Rebex.Net.Ftp.GetList(string)"/>, permissions cannot currently be determined so the
		/// return value is always a <see langword="null"/> reference. Permissions are available
		/// when using <c>MLSD</c> (<see cref="FtpListingType.MachineReadable"/>)
		/// or <see cref="Rebex.Net.Ftp.GetList(string,FtpListingType)"/>.
		/// </para>
		/// <para>
		/// Exact semantics of this property might depend on properties of particular FTP server software.
		/// The class cannot guarantee the behavior of this property and cannot ensure
		/// stable and reliable implementation across different FTP server vendors.
		/// </para>
		/// </remarks>
		public FtpItemPermissions? Permissions { get { return _permissions; } }

		/// <summary>
		/// Gets the file or directory owner.
		/// </summary>
		/// <remarks>
		/// <para>
		/// When a file listing is created using <c>LIST</c> (<see cref="FtpListingType.List"/>) or
		/// <see cref="Rebex.Net.Ftp.GetList(string)"/>, owner cannot currently be determined so the
		/// return value is always a <see langword="null"/> reference. Owner is available
		/// when performing <c>NLST</c> on Unix/Linux and when using <c>MLSD</c> (<see cref="FtpListingType.MachineReadable"/>)
		/// or <see cref="Rebex.Net.Ftp.GetList(string,FtpListingType)"/>.
		/// </para>
		/// <para>
		/// Exact semantics of this property might depend on properties of particular FTP server software.
		/// The class cannot guarantee the behavior of this property and cannot ensure
		/// stable and reliable implementation across different FTP server vendors.
		/// </para>
		/// </remarks>
		public string Owner { get { return _owner; } }

		/// <summary>
		/// Gets the owner group of this item.
		/// </summary>
		/// <remarks>
		/// <para>
		/// When a file listing is created using <c>LIST</c> (<see cref="FtpListingType.List"/>) or
		/// <see cref="Rebex.Net.Ftp.GetList(string)"/>, group cannot currently be determined so the
		/// return value is always a <see langword="null"/> reference. Group is available
		/// when performing <c>NLST</c> on Unix/Linux and when using <c>MLSD</c> (<see cref="FtpListingType.MachineReadable"/>)
		/// or <see cref="Rebex.Net.Ftp.GetList(string,FtpListingType)"/>.
		/// </para>
		/// <para>
		/// Exact semantics of this property might depend on properties of particular FTP server software.
		/// The class cannot guarantee the behavior of this property and cannot ensure
		/// stable and reliable implementation across different FTP server vendors.
		/// </para>
		/// </remarks>
		public string Group { get { return _group; } }

		/// <summary>
		/// All public constructors funnel here so the rules are checked in one place. The filename
		/// must be non-null and non-empty, and symlinkPath must be null or non-empty. Size must be
		/// at least 0, and type must be a defined enum member. A symlink requires a target. A
		/// non-symlink carrying a symlinkPath is not rejected, and permissions, owner and group may
		/// all be null.
		/// </summary>
		internal FtpItem(global::Ftp.Internal.ListingFormat system, string filename, long size, FtpItemType type, DateTime lastModified,
			string symlinkPath, FtpItemPermissions? permissions, string owner, string group)
		{
			// The checks run in this order, so a null filename is reported before any other
			// invalid argument.
			if(filename == null)
				throw new ArgumentNullException("filename");
			if(filename.Length == 0)
				throw new ArgumentException("String cannot have zero length.", "filename");
			if(symlinkPath != null && symlinkPath.Length == 0)
				throw new ArgumentException("String cannot have zero length.", "symlinkPath");
			if(size < 0)
				throw new ArgumentOutOfRangeException("size", size, "Argument is out of range of valid values.");
			// Enum.IsDefined rejects values produced by casting an arbitrary integer to
			// FtpItemType, which the compiler would otherwise accept.
			if(!Enum.IsDefined(typeof(FtpItemType), type))
				throw new ArgumentOutOfRangeException("type", type, "Argument is out of range of valid values.");
			if(type == FtpItemType.Symlink && symlinkPath == null)
				throw new ArgumentNullException("symlinkPath");

			// Size is kept as given, and nothing requires a directory or symlink to have a size of
			// 0.
			_system = system;
			_filename = filename;
			_size = size;
			_type = type;
			_lastModified = lastModified;
			_symlinkPath = symlinkPath;
			_permissions = permissions;
			_owner = owner;
			_group = group;
		}

		/// <summary>
		/// Initializes a new instance of a symlink item.
		/// </summary>
		/// <param name="filename">Name of the file or directory.</param>
		/// <param name="size">Size of the file.</param>
		/// <param name="type">Type of the item (file, directory or symlink).</param>
		/// <param name="lastModified">Date and time the file was last modified.</param>
		/// <param name="symlinkPath">File name the symlink is pointing to.</param>
		/// <exception cref="System.ArgumentNullException">
		/// <para><paramref name="filename"/> is <see langword="null"/>.</para>
		/// <para>-or-</para>
		/// <para><paramref name="type"/> is <see cref="Rebex.Net.FtpItemType.Symlink"/> and
		/// <paramref name="symlinkPath"/> is <see langword="null"/>.</para>
		/// </exception>
		/// <exception cref="System.ArgumentException">
		/// <paramref name="filename"/> or <paramref name="symlinkPath"/>
		/// is zero-length string.
		/// </exception>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// <para><paramref name="size"/> is out of valid range.</para>
		/// <para>-or-</para>
		/// <para><paramref name="type"/> is out of valid range.</para>
		/// </exception>
		public FtpItem(string filename, long size, FtpItemType type, DateTime lastModified, string symlinkPath)
			: this(global::Ftp.Internal.ListingFormat.Unknown, filename, size, type, lastModified, symlinkPath, null, null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FtpItem"/> class.
		/// </summary>
		/// <param name="filename">Name of the file or directory.</param>
		/// <param name="size">Size of the file.</param>
		/// <param name="type">Type of the item (file, directory or symlink).</param>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="filename"/> is <see langword="null"/> (Nothing in Visual Basic).
		/// </exception>
		/// <exception cref="System.ArgumentException"><paramref name="filename"/>
		/// is a zero-length string.</exception>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// <para><paramref name="size"/> is out of valid range.</para>
		/// <para>-or-</para>
		/// <para><paramref name="type"/> is out of valid range.</para>
		/// </exception>
		public FtpItem(string filename, long size, FtpItemType type)
			: this(global::Ftp.Internal.ListingFormat.Unknown, filename, size, type, DateTime.Now, null, null, null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Rebex.Net.FtpItem"/> class.
		/// </summary>
		/// <param name="filename">Name of the file or directory.</param>
		/// <param name="size">Size of the file.</param>
		/// <param name="type">Type of the item (file, directory or symlink).</param>
		/// <param name="lastModified">Date and time the file was last modified.</param>
		/// <param name="symlinkPath">File name the symlink is pointing to.</param>
		/// <param name="permissions">The file or directory Unix permissions. This parameter can be the <see langword="null"/> reference.</param>
		/// <param name="owner">The file or directory owner.</param>
		/// <param name="group">The file or directory group.</param>
		/// <exception cref="System.ArgumentNullException">
		/// <para><paramref name="filename"/> is <see langword="null"/>.</para>
		/// <para>-or-</para>
		/// <para><paramref name="type"/> is <see cref="Rebex.Net.FtpItemType.Symlink"/> and
		/// <paramref name="symlinkPath"/> is <see langword="null"/>.</para>
		/// </exception>
		/// <exception cref="System.ArgumentException">
		/// <paramref name="filename"/> or <paramref name="symlinkPath"/>
		/// is zero-length string.
		/// </exception>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// <para><paramref name="size"/> is out of valid range.</para>
		/// <para>-or-</para>
		/// <para><paramref name="type"/> is out of valid range.</para>
		/// </exception>
		public FtpItem(string filename, long size, FtpItemType type, DateTime lastModified, string symlinkPath,
			FtpItemPermissions? permissions, string owner, string group)
			: this(global::Ftp.Internal.ListingFormat.Unknown, filename, size, type, lastModified, symlinkPath, permissions, owner, group)
		{
		}

		/// <overloads>
		/// Parses a string as an FTP server file or directory listing and returns an <see cref="FtpItem"/>.
		/// </overloads>
		/// <summary>
		/// Parses the listing item (line) and builds an <see cref="FtpItem"/> instance from it.
		/// </summary>
		/// <param name="rawLine">String to be parsed.</param>
		/// <returns>Returns an <see cref="FtpItem"/> instance that is a result of parsing the specified string. Returns a – null reference (<see langword="Nothing"/> in Visual Basic) if the format is not recognized.</returns>
		/// <remarks>
		/// <para>
		/// This method parses a raw file or directory listing output from an FTP server and builds
		/// an <see cref="FtpItem"/> instance from it.
		/// </para>
		/// <para>
		/// The parser's behavior can be affected by the <see cref="ItemParse"/> event handler,
		/// which can either process the parsing itself or change the resulting object.
		/// </para>
		/// <para>
		/// Exact semantics of this method might depend on properties of particular FTP server software.
		/// The class cannot guarantee the behavior of this method and cannot ensure
		/// stable and reliable implementation across different FTP server vendors.
		/// </para>
		/// </remarks>
		public static FtpItem Parse(string rawLine)
		{
			// Without an explicit listing type, the line is treated as output of the LIST command.
			return Parse(rawLine, FtpListingType.List);
		}

		/// <summary>
		/// Parses the listing item (line) and builds an <see cref="FtpItem"/> instance from it.
		/// </summary>
		/// <param name="rawLine">String to be parsed</param>
		/// <param name="listingType">Type of FTP command that created the <paramref name="rawLine"/>.</param>
		/// <returns>Returns an <see cref="FtpItem"/> instance that is a result of parsing the specified
		/// string. Returns a – null reference (<see langword="Nothing"/> in Visual Basic) if the format is not recognized by the parsers.</returns>
		/// <remarks>
		/// <para>
		/// This method parses a raw file or directory listing output from an FTP server and builds
		/// an <see cref="FtpItem"/> instance from it.
		/// </para>
		/// <para>
		/// The parser's behavior can be affected by the <see cref="ItemParse"/> event handler,
		/// which can either process the parsing itself or change the resulting object.
		/// </para>
		/// <para>
		/// Exact semantics of this method might depend on properties of particular FTP server software.
		/// The class cannot guarantee the behavior of this method and cannot ensure
		/// stable and reliable implementation across different FTP server vendors.
		/// </para>
		/// </remarks>
		public static FtpItem Parse(string rawLine, FtpListingType listingType)
		{
			// The built-in parser runs first and may return null for an unrecognized line. A
			// handler still runs in that case, so it can supply an item of its own for a line the
			// parser rejected.
			var item = global::Ftp.Internal.FtpListingParser.Parse(rawLine, listingType);

			// The delegate is copied to a local so that an unsubscribe between the null check and
			// the call cannot cause a NullReferenceException.
			var h = ItemParse;
			if(h != null)
			{
				var e = new FtpItemParseEventArgs(rawLine, item);
				// The sender is null because ItemParse is a static event and there is no instance
				// to pass.
				h(null, e);
				// A handler drops the line by setting Item to null, and Parse then returns null
				// just as for an unrecognized format.
				if(e.Item == null)
					return null;
				// Only an item that the handler swapped in is re-tagged as Custom. The parser's
				// own item keeps its value even if the handler changed its contents.
				if(!ReferenceEquals(e.Item, item))
				{
					e.Item.ListingFormat = global::Ftp.Internal.ListingFormat.Custom;
				}
				return e.Item;
			}
			return item;
		}

		/// <summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="FtpItem"/>.
		/// </summary>
		/// <returns>A <see cref="String"/> that represents the current <see cref="FtpItem"/>.</returns>
		/// <filterpriority>2</filterpriority>
		public override string ToString()
		{
			// Only the name is returned, so two items with equal names but different types print
			// identically.
			return _filename;
		}
	}
}
