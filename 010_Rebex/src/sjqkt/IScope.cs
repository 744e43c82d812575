using System;
using Rebex.IO.FileSystem.Notifications;

namespace sjqkt
{
	/// <summary>
	/// Disposable chain whose Parent gives the next element.
	/// </summary>
	internal interface IScope : IDisposable
	{
		IScope Parent { get; }
	}
}
