using Rebex.IO.FileSystem;
using System.Runtime.CompilerServices;

namespace aymjo
{
	/// <summary>
	/// Represents path of a directory together with its directory items.
	/// </summary>
	internal struct DirectoryContent
	{
		[iiher]
		private string directoryPath;

		[iiher]
		private DirectoryItem[] items;

		/// <summary>
		/// The items array is stored as given, not copied, so later changes to the caller's array
		/// show through GetItems.
		/// </summary>
		public DirectoryContent(string directoryPath, DirectoryItem[] items)
		{
			this.directoryPath = directoryPath;
			this.items = items;
		}


		/// <summary>
		/// Returns directory items.
		/// </summary>
		public DirectoryItem[] GetItems()
		{
			return items;
		}

		/// <summary>
		/// Gets path of directory that should contain directory items.
		/// </summary>
		public string DirectoryPath
		{
			get
			{
				return directoryPath;
			}
		}
	}

	/// <summary>
	/// Represents directory item name.
	/// </summary>
	internal struct DirectoryItem
	{
		
		private string name;

		public DirectoryItem(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// Lets a plain name string be used wherever a DirectoryItem is expected, for example in an
		/// array initializer of names.
		/// </summary>
		public static implicit operator DirectoryItem(string name)
		{
			return (new DirectoryItem(name));
		}

		/// <summary>
		/// Gets directory item name.
		/// </summary>
		public string Name
		{
			get
			{
				return name;
			}
		}
	}
}
