/*
 * Keeps jalaz extensions in separate outgoing and incoming views, with lookup by ExtensionType,
 * counts and clearing; disposable.
 */
namespace ccwsx
{
	using Rebex.Net.Tls13;
	using System;
	using System.Collections.Generic;

	internal interface IExtensionCollection : IDisposable
	{
		IEnumerable<jalaz> Outgoing { get; }
		lntdj<jalaz> Incoming { get; }
		int Count { get; }
		lntdj<jalaz> Find(ExtensionType extensionType);
		int GetPendingCount();
		bool Contains(ExtensionType extensionType);
		void Add(jalaz message);
		void Clear();
	}
}
