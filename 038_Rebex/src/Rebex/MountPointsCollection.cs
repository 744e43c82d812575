using System;

namespace Rebex
{
	/// <summary>
	/// Represents results of a search for mount points.
	/// </summary>
	internal class MountPointsSearchResult
	{
		/// <summary>
		/// Gets a mount point.
		/// </summary>
		public VirtualNode TargetNode { get; private set; }

		/// <summary>
		/// Gets an error message.
		/// </summary>
		public string ErrorMessage { get; private set; }

		/// <summary>
		/// Private so that instances come only from the two factory methods, each of which sets
		/// exactly one of the two properties.
		/// </summary>
		MountPointsSearchResult()
		{
			TargetNode = null;
			// An empty message, not null, marks a result with no error, so readers can test the
			// message without a null check.
			ErrorMessage = string.Empty;
		}

		/// <summary>
		/// Gets a boolean value indicating whether a target mount point was found.
		/// </summary>
		public bool IsTargetNodeFound
		{
			// the TargetNode is null if the mount point was not found
			get => TargetNode != null;
		}

		/// <summary>
		/// Creates new instance of <see cref="MountPointsSearchResult"/>.
		/// </summary>
		/// <param name="errorMessage">Error message.</param>
		/// <returns>Returns a new instance of <see cref="MountPointsSearchResult"/> class.</returns>
		public static MountPointsSearchResult CreateErrorSearchResult(string errorMessage)
		{
			// Null is rejected so that an error result always carries a message string.
			if (errorMessage == null)
			{
				throw new ArgumentNullException(nameof(errorMessage));
			}

			return new MountPointsSearchResult
			{
				ErrorMessage = errorMessage,
			};
		}

		/// <summary>
		/// Creates new instance of <see cref="MountPointsSearchResult"/>.
		/// </summary>
		/// <param name="targetNode">Mount point.</param>
		/// <returns>Returns a new instance of <see cref="MountPointsSearchResult"/> class.</returns>
		public static MountPointsSearchResult CreateSuccessSearchResult(VirtualNode targetNode)
		{
			// Null is rejected because IsTargetNodeFound treats a null node as "not found", which
			// would make a success result look like a failure.
			if (targetNode == null)
			{
				throw new ArgumentNullException(nameof(targetNode));
			}

			return new MountPointsSearchResult
			{
				TargetNode = targetNode,
			};
		}
	}

	/// <summary>
	/// Represents a collection of mount nodes
	/// </summary>
	internal abstract class MountPointsCollection : RebexFileSystemProvider
	{
		/// <summary>
		/// Casts the <see cref="MountPointsCollection"/> to the <typeparamref name="TInterface"/> interface.
		/// </summary>
		/// <typeparam name="TInterface">Specifies the interface for the cast.</typeparam>
		/// <returns>Returns a <typeparamref name="TInterface"/> interface or null if the cast cannot be achieved.</returns>
		public virtual TInterface AsInterface<TInterface>() where TInterface : class => this as TInterface;

		/// <summary>
		/// Protected so that only derived collections can be created.
		/// </summary>
		protected MountPointsCollection()
		{
		}
	}
}
