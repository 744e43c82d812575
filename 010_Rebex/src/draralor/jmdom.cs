namespace draralor
{
	using System;
	using System.Collections.Generic;
	using Rebex.IO.FileSystem;
	using System.Linq;

	/// <summary>
	/// Root directory of a protocol.
	/// </summary>
	internal sealed class jmdom : nsqen
	{
		/// <summary>
		/// UID template.
		/// </summary>
		public const string sllad = "Directory_Root_{0}";
		/// <summary>
		/// Backing field for <see cref="wgirq" />.
		/// </summary>
		private readonly arifr usedDirectory;
		/// <summary>
		/// Root directory of the protocol.
		/// </summary>
		private readonly vptpo rootDirectory;

		/// <summary>
		/// Creates an instance of <see cref="jmdom" />.
		/// </summary>
		/// <param name="usedDirectory">Real directory that is used for physical access to file system provider.</param>
		/// <param name="protocol">Protocol.</param>
		public jmdom(arifr usedDirectory, string protocol)  : base(usedDirectory.ceqlv as mhcfz, new xucke(usedDirectory.uspbh, (dxtkw)$"{protocol}:"))
		{

			// The base constructor has already read usedDirectory.ceqlv and usedDirectory.uspbh,
			// so a null argument fails there with a NullReferenceException before this check runs.
			if (usedDirectory == null)
			{
				throw new ArgumentNullException("usedDirectory");
			}

			if (string.IsNullOrEmpty(protocol))
			{
				throw new ArgumentException("protocol");
			}

			this.usedDirectory = usedDirectory;
			// The root directory is built after the real directory is stored, because it is handed
			// this.wgirq, which reads that field.
			this.rootDirectory = new vptpo(this.wgirq, (dxtkw)$"{protocol}{upmen.zkivh}", null, this);
		}

		/// <summary>
		/// Gets the real directory.
		/// </summary>
		/// <value>The real directory.</value>
		public arifr wgirq
		{
			get
			{
				return this.usedDirectory;
			}
		}

		/// <summary>
		/// Returns a reference to a real directory.
		/// </summary>
		/// <returns>Reference to a real directory.</returns>
		protected override arifr zjnyy()
		{
			return this.rootDirectory;
		}

		protected override mjaeq qezef(mjaeq node, dxtkw path)
		{
			// Walks the ancestors of node from the bottom up, adds the root when the path is
			// relative and as long as node's path, reverses to top-down order, pairs each level
			// with the path prefix of the same depth, and folds them into one resolved node. Zip
			// stops at the shorter sequence, so levels beyond path.qjbtf() are dropped.
			return qgkqf.kabuc(node, qlskf.uspbh).Concat(this.GetRootForRelativePath(node, path)).Reverse().Zip(Enumerable.Range(0, path.qjbtf()), (d, i) => new ztzcr<mjaeq, dxtkw>(d, path.libhu(i))).Aggregate(null as mjaeq, this.RepelteDorde);
		}

		/// <summary>
		/// Returns the root directory when the node path is relative and has the same length as the requested path.
		/// </summary>
		/// <param name="node">Node.</param>
		/// <param name="path">Requested path.</param>
		/// <returns>The root directory or nothing.</returns>
		private IEnumerable<mjaeq> GetRootForRelativePath(mjaeq node, dxtkw path)
		{
			// Yields nothing for absolute node paths or for lengths that differ, so Concat leaves
			// the ancestor chain unchanged.
			if (!node.uspbh.nrota && path.qjbtf() == node.uspbh.qjbtf())
			{
				yield return this.rootDirectory;
			}
		}

		private mjaeq RepelteDorde(mjaeq parent, ztzcr<mjaeq, dxtkw> item)
		{
			// The root is matched by reference and returned as it is, never rebuilt from its
			// parent.
			if (object.ReferenceEquals(item.zayiu, this.rootDirectory))
			{
				return this.rootDirectory;
			}

			// On the first level parent is the null seed; for every other level it is the node
			// resolved one step above.
			return kbwxy.ekpmi(item.zayiu, item.uekwx, parent as arifr, this,  false);
		}
	}
}
