using System;
using Rebex;

namespace zalbenor
{
	/// <summary>
	/// Throws an exception, when a user wants to modify or remove a link.
	/// </summary>
	internal class kpgct : nmavf
	{
		private const string DecoratorName = "VfsProtectLinksDecorator";
		public const string adzzk = "Could not change mount point (link)  - {0}.";

		/// <summary>
		/// Subscribes to remove, move and copy events on the wrapped file system; the handlers
		/// throw zzscn so the operation is refused for links.
		/// </summary>
		public kpgct(ileco inner): base(inner)
		{
			inner.llrvs += AfterNodeRemoved;
			inner.etzrx += OnNodeMoved;
			inner.qdibo += OnNodeCopied;
		}

		public override ileco jtnfx(ileco inner)
		{
			// Runs gejvl before wrapping the new inner file system in a fresh decorator.
			gejvl();

			return new kpgct(inner);
		}

		public override string ToString()
		{
			return DecoratorName;
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		protected override void cqfjj(bool disposing)
		{
			if (disposing)
			{
				// Unsubscribes the same three handlers added in the constructor, so the wrapped
				// file system keeps no reference to this decorator after disposal.
				yjxeu.llrvs -= new EventHandler<jnxml<bswza>>(AfterNodeRemoved);
				yjxeu.qdibo -= OnNodeCopied;
				yjxeu.etzrx -= OnNodeMoved;
			}

			base.cqfjj(disposing);
		}

		/// <summary>
		/// Invoked when a node is copied.
		/// </summary>
		private void OnNodeCopied(object sender, jnxml<System.Tuple<bswza, bswza>> e)
		{
			// For a copy, the link check is made on Item1 of the event pair.
			EnsureNotLink(e.emdys.Item1);
		}

		private void OnNodeMoved(object sender, jnxml<System.Tuple<string, bswza>> e)
		{
			// For a move, the check is made on the node in Item2; the string in Item1 is not
			// examined.
			EnsureNotLink(e.emdys.Item2);
		}

		/// <summary>
		/// Invoked when a node is removed.
		/// </summary>
		private void AfterNodeRemoved(object sender, jnxml<bswza> e)
		{
			bswza node = e.emdys;

			// A link for which abzuf.hlgxb returns true may be removed; any other link makes
			// EnsureNotLink throw.
			if (node.ekxex && abzuf.hlgxb(node))
			{
				return;
			}

			EnsureNotLink(node);
		}

		private void EnsureNotLink(bswza node)
		{
			if (node.ekxex)
			{
				// The message uses adzzk with the node's mpaqj path filled into {0}.
				throw new zzscn(gwmwj.efmap(adzzk, node.ixlaf.mpaqj));
			}
		}
	}
}
