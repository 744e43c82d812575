using System;
using Rebex.IO.FileSystem.Notifications;

namespace sjqkt
{
	/// <summary>
	/// Disposable chain whose oywhk gives the next element.
	/// </summary>
	internal interface qtahv : IDisposable
	{
		qtahv oywhk { get; }
	}
}
