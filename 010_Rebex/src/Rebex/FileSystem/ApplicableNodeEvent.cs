using System;

namespace Rebex.FileSystem
{
	/// <summary>
	/// Represents event data relating to a single node which can be replaced.
	/// </summary>
	public class ApplicableNodeEvent : FileSystemNodeChangingData
	{
		readonly VfsNode _original;
		IFileSystemEntry _value;

		internal ApplicableNodeEvent(VfsNode original)
		{
			if (ReferenceEquals(original, null))
				throw new ArgumentNullException("original");

			_original = original;
			_value = AlienSafeReference.CreateFrom<IFileSystemEntry>(original);
		}

		/// <summary>
		/// Gets or sets the node.
		/// </summary>
		public IFileSystemEntry Value
		{
			get { return _value; }
			set
			{
				_value = value;
				this.SetCancelled();
			}
		}

		internal override CancellationHolder CreateCancellationHolder()
		{
			// The holder carries only the resolved node; nothing from the original is kept.
			return CancellationHolder.Create(VfsNodeResolver.Resolve(this.Value));
		}
	};
}
