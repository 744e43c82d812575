/*
 * Carries the data for an event raised before properties of several files change: the affected
 * paths and their nodes. The nodes are exposed as wrapped entries through Property2. Assigning
 * Property2 replaces the entries and marks the event cancelled. Once the event is cancelled, the
 * base GetCancellationHolder calls CreateCancellationHolder, which pairs the original paths with
 * the current entries resolved back to nodes.
 */
using System;
using System.Linq;
namespace Rebex.FileSystem
{
	/// <summary>
	/// Represents event data for FilesPropertiesChanging event.
	/// </summary>
	public class FilesPropertiesChanging : FileSystemNodeChangingData
	{
		readonly Tuple<System.Collections.Generic.IEnumerable<VfsPath>, System.Collections.Generic.IEnumerable<VfsNode>> _originalTuple;
		System.Collections.Generic.IEnumerable<IFileSystemEntry> _property2;
		#region Internal members

		// ctors
		internal FilesPropertiesChanging(Tuple<System.Collections.Generic.IEnumerable<VfsPath>, System.Collections.Generic.IEnumerable<VfsNode>> originalTuple)
		{
			if (originalTuple == null)
				throw new ArgumentNullException("originalTuple");
			_originalTuple = originalTuple;
			// ToArray builds the wrappers once, so each read of Property2 returns the same entry
			// objects instead of fresh wrappers on every enumeration.
			_property2 = originalTuple.Item2 == null ? null : originalTuple.Item2.Select(node => AlienSafeReference.CreateFrom<IFileSystemEntry>(node)).ToArray();
		}

		internal override CancellationHolder CreateCancellationHolder()
		{
			// Paths go through unchanged. Select is deferred, so the entries are resolved to nodes
			// only when the holder's sequence is enumerated.
			return CancellationHolder.Create(Tuple.Create(_originalTuple.Item1, _property2.Select(entry => VfsNodeResolver.Resolve(entry))));
		}
		#endregion

		#region Public members

		/// <summary>
		/// Gets the paths of the items.
		/// </summary>
		public System.Collections.Generic.IEnumerable<IFileSystemPath> Paths { get { return _originalTuple.Item1.Select(path => path.ToEntryPath()); } }
		/// <summary>
		/// Gets or sets the nodes.
		/// </summary>
		public System.Collections.Generic.IEnumerable<IFileSystemEntry> Property2 { get { return _property2; } set { _property2 = value; this.SetCancelled(); } }
		#endregion

	}
} // namespace
