using System;
using Rebex.IO.FileSystem.Internal;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Handler (decorator) which prevents changes of mount point (link) nodes outside of mount and unmount operations.
	/// </summary>
	/// <threadsafety static="true" instance="false" />
	internal class LinkDeferredFileSystemIsReadOnlyEventHandler : ChainEventHandlerBase
	{
		public const string MountPointChangingFailed = "Could not change mount point (link)  - {0}.";

		/// <summary>
		/// Subscribes to the driver's read-only, metadata and move events so every change to a node
		/// passes through this handler first.
		/// </summary>
		public LinkDeferredFileSystemIsReadOnlyEventHandler(IModifying driver)
			: base(driver)
		{
			//  attach instance methods
			driver.FileSystemIsReadOnly += NodeChanging;
			driver.CustomMetadataIsReadOnly += MetadataChanging;
			driver.NodeMoving += NodeMoving;
		}

		/// <summary>
		/// Creates the handler for the given driver.
		/// </summary>
		/// <symbol>O(1) + next_in_chain(n)</symbol>
		public override IModifying Build(IModifying parent)
		{
			AssertFactoryInvariants();

			return new LinkDeferredFileSystemIsReadOnlyEventHandler(parent);
		}

		/// <summary>
		/// Dispose - detach event handlers
		/// </summary>
		/// <symbol>O(1) + next_in_chain(n)</symbol>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Detaches the same three handlers the constructor attached, so a disposed handler
				// no longer vetoes changes.
				Driver.FileSystemIsReadOnly -= NodeChanging;
				Driver.NodeMoving -= NodeMoving;
				Driver.CustomMetadataIsReadOnly -= MetadataChanging;
			}

			//  let parent do the stuff it requires
			base.Dispose(disposing);
		}

		/// <summary>
		/// NodeMoving event handler.
		/// </summary>
		/// <symbol>O(1) + next_in_chain(n)</symbol>
		private void NodeMoving(object sender, CancelEventArgs<Tuple<InternalNode, InternalNode>> e)
		{
			// Only the source node of a move is checked; moving another node onto a link path is
			// not blocked here.
			this.AssertNodeIsNotMountPoint(e.Args.Item1);
		}

		/// <summary>
		/// MetadataChanging event handler.
		/// </summary>
		/// <symbol>O(1) + next_in_chain(n)</symbol>
		private void MetadataChanging(object sender, CancelEventArgs<Tuple<string, InternalNode>> e)
		{
			this.AssertNodeIsNotMountPoint(e.Args.Item2);
		}

		/// <summary>
		/// NodeChanging event handler.
		/// </summary>
		/// <symbol>O(1) + next_in_chain(n)</symbol>
		private void NodeChanging(object sender, CancelEventArgs<InternalNode> e)
		{
			InternalNode node = e.Args;

			//  mount point may be changed only while a mount or unmount operation runs on it
			if (node.IsMountPoint)
			{
				// Returning here lets the change through, because the node belongs to a mount or
				// unmount running on it.
				if (NodeHelper.IsInMountContext(node))
				{
					return;
				}
			}

			// Reached for every node outside mount context; it throws only when the node is a
			// mount point.
			AssertNodeIsNotMountPoint(node);
		}

		/// <summary>
		/// Throws if 'node' is a mount point (link).
		/// </summary>
		private void AssertNodeIsNotMountPoint(InternalNode node)
		{
			if (node.IsMountPoint)
				throw new FileSystemIsReadOnlyException(String.Format(MountPointChangingFailed, node.Path.LocalPath));
		}
	}
}
