/*
 * Disposable contract exposing a Parent of the same type, so instances can form a chain.
 */
using System;

namespace draralor
{
	internal interface IScope : IDisposable
	{
		IScope Parent { get; }
	}
}
