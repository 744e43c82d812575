/*
 * Abstract base for an archive item that fits the FileSystemItem model. It reports no link,
 * refuses Length, and answers the base time getters from its own settable time properties.
 * Subclasses supply the item's state and the operations that take paths, streams and modes. The
 * virtual helpers here call those operations with fixed default arguments.
 */
using ArchiveItemType = Rebex.IO.Compression.ArchiveItemType;
using EncryptionAlgorithm = Rebex.IO.Compression.EncryptionAlgorithm;
using CompressionMethod = Rebex.IO.Compression.CompressionMethod;
using TraversalMode = Rebex.IO.TraversalMode;
using ActionOnExistingFiles = Rebex.IO.ActionOnExistingFiles;
using ArchiveSaveAction = Rebex.IO.Compression.ArchiveSaveAction;
using FileSystemItem = Rebex.IO.FileSystemItem;
using System;
using System.IO;

namespace gxmkg
{
	public abstract class blszz : FileSystemItem
	{
		protected blszz()
		{
		}

		public abstract bool IsRootDirectory { get; }

		public abstract bool kcrad { get; }

		public abstract bool rrjla { get; }

		public abstract EncryptionAlgorithm smtah { get; }

		public abstract ArchiveItemType xyzzk { get; }

		public abstract bool fmzzi { get; }

		internal abstract string NormalizedPath { get; }

		public abstract DateTime? LastWriteTime { get; set; }

		public abstract DateTime? LastAccessTime { get; set; }

		public abstract DateTime? CreationTime { get; set; }

		public abstract long CompressedLength { get; }

		public abstract CompressionMethod ccrvl { get; }

		public abstract long vlfjh { get; }

		public abstract bool grkwh { get; }

		public abstract string Comment { get; set; }

		public abstract bleqz scdad(Stream stream);

		public abstract byte[] lotju();

		public abstract bleqz nyaxu(string path);

		public abstract bleqz ezbfm(string path, TraversalMode mode, ActionOnExistingFiles option);

		public abstract bleqz zcvua(TraversalMode mode, ArchiveSaveAction option);

		public abstract void tngut(string path);

		public abstract Stream xndfg(string value);

		public override bool IsLink
		{
			get { return false; }
		}

		public override long Length
		{
			// Every read throws NotSupportedException, so code that handles generic FileSystemItem
			// values must not ask an archive item for Length.
			get { throw new NotSupportedException(); }
		}

		protected override DateTime? GetLastWriteTime()
		{
			return LastWriteTime;
		}

		protected override DateTime? GetLastAccessTime()
		{
			return LastAccessTime;
		}

		protected override DateTime? GetCreationTime()
		{
			return CreationTime;
		}

		public override string ToString()
		{
			return Path;
		}

		public virtual bleqz sbmsx(string path)
		{
			// Defaults to recursive traversal and to throwing when a target already exists, rather
			// than overwriting or skipping.
			return ezbfm(path, TraversalMode.Recursive, ActionOnExistingFiles.ThrowException);
		}

		public virtual bleqz thvlk()
		{
			// Non-recursive with ArchiveSaveAction.Auto; ugegw keeps the non-recursive mode but
			// lets the caller choose the save action.
			return zcvua(TraversalMode.NonRecursive, ArchiveSaveAction.Auto);
		}

		public virtual bleqz ugegw(ArchiveSaveAction option)
		{
			return zcvua(TraversalMode.NonRecursive, option);
		}

		public virtual Stream bisud()
		{
			// Passes null as the argument to xndfg; how null is treated is decided by the
			// subclass.
			return xndfg(null);
		}
	}
}
