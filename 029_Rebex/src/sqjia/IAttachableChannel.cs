/*
 * Disposable channel contract joining fzjyl and wgizh, attachable to an xauic context.
 */
using System;

namespace sqjia
{
	internal interface IAttachableChannel : fzjyl, wgizh, IDisposable
	{
		void Attach(xauic context);
	}
}
