/*
 * Tells nullable analysis that an out parameter is non-null when the method returns ReturnValue,
 * as TryVerify does.
 */
using System;

namespace System.Diagnostics.CodeAnalysis
{
	[AttributeUsage(AttributeTargets.Parameter)]
	internal sealed class NotNullWhenAttribute : Attribute
	{
		private readonly bool returnValue;

		public bool ReturnValue => returnValue;

		public NotNullWhenAttribute(bool returnValue)
		{
			this.returnValue = returnValue;
		}
	}
}
