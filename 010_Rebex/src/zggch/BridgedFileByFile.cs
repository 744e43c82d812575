/*
 * A class that adds no behavior of its own and passes its constructor arguments unchanged to
 * pueof.
 */
namespace zggch
{
	using System.Collections;
	using System.Collections.Generic;

	internal class BridgedFileByFile : pueof, mumpd, mppdc, IEnumerable<mppdc>, IEnumerable
	{
		/// <summary>
		/// vfsProvider may be omitted, and null is then passed on to the base constructor.
		/// </summary>
		public BridgedFileByFile(mumpd vfsFile, eydyj aliasPath, mppdc aliasParent, zybzx vfsProvider = null)
			: base(vfsFile, aliasPath, aliasParent, vfsProvider)
		{
		}
	}
}
