using System;

namespace ntxuo
{
	/// <summary>
	/// Font contract with two size values. Both Dispose and lemgl do nothing unless overridden.
	/// </summary>
	internal abstract class ypjxf : IDisposable
	{
		public abstract int heodf { get; }

		public abstract int hesal { get; }

		public virtual void Dispose()
		{
		}

		public virtual void lemgl()
		{
		}
	}
}
