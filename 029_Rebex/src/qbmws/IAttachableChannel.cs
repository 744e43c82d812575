/*
 * A disposable channel contract that also accepts a handler through Attach.
 */
using System;
using System.Runtime.CompilerServices;
using yyd;
namespace qbmws
{
	internal interface IAttachableChannel : lmelc, yxwlx, System.IDisposable
	{
		void Attach(ahmch handler);
	}
}
