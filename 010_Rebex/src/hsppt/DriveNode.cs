namespace hsppt
{
	using System.Collections.Generic;

	using npppp;
	using nspllvr;
	using Rebex.IO.Tracing;
	using sapup;
	using umvsl;

	using _ = yamvl.qpmep;

	/// <summary>
	/// Implements both the drive and node types, so descendants' constructors can take this node as
	/// their owning drive.
	/// </summary>
	class DriveNode : ynhsk, vpxns, qmnua, IEnumerable<qmnua>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DriveNode"/> class.
		/// </summary>
		/// <param name="parentDrive">The parent drive.</param>
		/// <param name="caseTransform">The case transform.</param>
		/// <param name="parent">Parent node.</param>
		/// <param name="name">Node name.</param>
		public DriveNode(vpxns parentDrive, yqllp caseTransform, qmnua parent, eaava name = null)
			: base(parentDrive, caseTransform, parent, name)
		{
		}
	}
}
