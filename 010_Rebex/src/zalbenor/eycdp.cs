using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace zalbenor
{
	/// <summary>
	/// Represents a filesystem entity - file, directory, etc..
	/// </summary>
	internal class eycdp: bswza, IEnumerable<bswza>
	{
		/// <summary>
		/// Name, parent path and file system name are all read from this path, so they stay in step
		/// with ixlaf.
		/// </summary>
		private readonly xtsqy fullPath;
		private readonly zwnbw nodeKind;
		private readonly betnd times;
		private readonly faobh dirtyCache;
		private fgqyg fileSystem;
		private bswza parent;
		private bool isVirtualRoot;
		private long length;
		private mrmha attributes;
		private bool isReadOnly;
		private object context;

		/// <summary>
		/// Requires a non-null path; the kind is stored as given and fixes what ooxbk, llxyt and
		/// ekxex report for the life of the instance.
		/// </summary>
		public eycdp(xtsqy fullPath, zwnbw nodeKind)
		{
			if(fullPath == null)
			{
				throw new ArgumentNullException("fullPath");
			}

			this.fullPath = fullPath;
			this.nodeKind = nodeKind;

			// Setters are used here, so a new entry starts as Normal attributes, writable, zero
			// length and with all three times unset.
			fwuys = new mrmha(FileAttributes.Normal);
			times = new betnd(default(DateTime?), default(DateTime?), default(DateTime?));
			qekyn = false;
			dwfmg = 0L;

			// The times and dirty cache are created once and never replaced, so callers always
			// read the same instances.
			dirtyCache = new faobh();
		}

		#region Implementation of IEnumerable

		/// <returns>
		/// A <see cref="T:System.Collections.Generic.IEnumerator`1"/> that can be used to iterate through the collection.
		/// </returns>
		public IEnumerator<bswza> GetEnumerator()
		{
			// Enumeration goes through fguui, which always yields nothing here, so iterating an
			// entry gives no children.
			return fguui().GetEnumerator();
		}

		/// <returns>
		/// An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
		/// </returns>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

		/// <summary>
		/// The filesystem this instance belongs to.
		/// </summary>
		public fgqyg dswij {
			get {
				return fileSystem;
			}
			set {
				fileSystem = value;
			}
		}

		/// <summary>
		/// Gets the entity name.
		/// </summary>
		public string lutvr {
			get {
				return fullPath.neret;
			}
		}

		/// <summary>
		/// Gets the parent path.
		/// </summary>
		public string oqusw {
			get {
				return fullPath.pbqhv;
			}
		}

		/// <summary>
		/// Name of the FileSystem
		/// </summary>
		public string equvr {
			get {
				return fullPath.zsalh;
			}
		}

		/// <summary>
		/// Contains the full path of the entity.
		/// </summary>
		public xtsqy ixlaf {
			get {
				return fullPath;
			}
		}

		/// <summary>
		/// Gets node kind (file, directory, etc.).
		/// </summary>
		public zwnbw umlth {
			get {
				return nodeKind;
			}
		}

		/// <summary>
		/// Gets the entity's filesystem parent.
		/// </summary>
		public bswza mbota {
			get {
				return parent;
			}
			set {
				parent = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is a junction.
		/// </summary>
		public bool ooxbk {
			get {
				return nodeKind == zwnbw.Junction;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is the virtual
		/// filesystem root.
		/// </summary>
		public bool tgukk {
			get {
				return isVirtualRoot;
			}
			set {
				isVirtualRoot = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is a file.
		/// </summary>
		public bool llxyt {
			get {
				return nodeKind == zwnbw.File;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the current file or directory is
		/// a link.
		/// </summary>
		public bool ekxex {
			get {
				return nodeKind == zwnbw.Link;
			}
		}

		/// <summary>
		/// Gets the length, in bytes, of this file.
		/// </summary>
		public long dwfmg {
			get {
				return length;
			}
			set {
				length = value;
			}
		}

		/// <summary>
		/// Gets the file attributes of the file on the path.
		/// </summary>
		public mrmha fwuys {
			get {
				return attributes;
			}
			set {
				attributes = value;
			}
		}

		/// <summary>
		/// Gets the times of the current file or directory.
		/// </summary>
		public betnd efrgs {
			get {
				return times;
			}
		}

		/// <summary>
		/// Gets a value if this instance is readonly.
		/// </summary>
		public bool qekyn {
			get {
				return isReadOnly;
			}
			set {
				isReadOnly = value;
			}
		}

		/// <summary>
		/// Gets the context/handle from filesystem this instance was created from.
		/// </summary>
		public object fenqx {
			get {
				return context;
			}
			set {
				context = value;
			}
		}

		/// <summary>
		/// Returns all children of this node.
		/// </summary>
		public IEnumerable<bswza> fguui()
		{
			return Enumerable.Empty<bswza>();
		}

		/// <summary>
		/// Returns all children of this node.
		/// </summary>
		public IEnumerable<bswza> wnngz(zwnbw kind)
		{
			// The kind filter is ignored; the result is always the empty sequence from fguui.
			return fguui();
		}

		/// <summary>
		/// Every operation from here on throws txpbn, so callers must not rely on this type to
		/// create, copy, move or change entries.
		/// </summary>
		public udxbu qblvj(fwovq name)
		{
			throw new txpbn();
		}

		public bswza nujpa()
		{
			throw new txpbn();
		}

		public bswza izdfa()
		{
			throw new txpbn();
		}

		public bswza vfbmn(string baseName)
		{
			throw new txpbn();
		}

		public bswza fkmvw(bswza original)
		{
			throw new txpbn();
		}

		public bswza mrdld(bswza original)
		{
			throw new txpbn();
		}

		public bswza mydro(udxbu path)
		{
			throw new txpbn();
		}

		public bswza ejvzu(mrmha newAttributes)
		{
			throw new txpbn();
		}

		public bswza gfray(betnd newTimes)
		{
			throw new txpbn();
		}

		public bool rwdds()
		{
			throw new txpbn();
		}

		public bswza lagkn(yabdk argument)
		{
			throw new txpbn();
		}

		public bool cmqyf(Func<bswza, bool> action)
		{
			throw new txpbn();
		}


		/// <summary>
		/// Dirty cache environment
		/// </summary>
		public faobh qgqvl {
			get {
				return dirtyCache;
			}
		}
	}
}
