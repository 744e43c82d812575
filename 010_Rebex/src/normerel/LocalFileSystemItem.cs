using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace normerel
{
	/// <summary>
	/// Declares no members; enumeration comes from the base.
	/// </summary>
	internal class LocalFileSystemItem :
		utaiy,
		cipuy,
		iygnl
			, IEnumerable<iygnl>
	{
		/// <summary>
		/// Arguments, including null options, pass unchanged to the base.
		/// </summary>
		public LocalFileSystemItem(cipuy parent,//	Parent folder to create the new item in
			rsstq installedServices,//	Services queue
			iygnl entry,//	Item to clone into the new instance
			tbdxf options = null	//	Options for the operation
			) : base(parent, installedServices, entry, options)
		{
		}

	}
}
