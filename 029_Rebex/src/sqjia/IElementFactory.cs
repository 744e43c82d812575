/*
 * Disposable factory that builds yibas elements from an int band and a mkzsc kind.
 */
using System;

namespace sqjia
{
	internal interface IElementFactory : IDisposable
	{
		yibas CreateElement(int idBand, mkzsc kind);
		yibas CreateOptionalElement(int idBand, mkzsc kind);
		/// <summary>
		/// Tagged and optional variants take the same band and kind, adding a wmvvu tag.
		/// </summary>
		yibas CreateTaggedElement(int idBand, wmvvu tag, mkzsc kind);
		yibas CreateOptionalTaggedElement(int idBand, wmvvu tag, mkzsc kind);
		/// <summary>
		/// Wraps an existing arrangement in a csmib type, optionally tagged.
		/// </summary>
		yibas Wrap(yibas arrangement, csmib type);
		yibas WrapTagged(yibas arrangement, csmib type, wmvvu tag);
	}
}
