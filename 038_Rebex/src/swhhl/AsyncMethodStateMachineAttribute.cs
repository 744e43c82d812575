/*
 * Method-only attribute that names a state machine type and passes it unchanged to
 * MethodStateMachineAttribute; it adds nothing else.
 */
using System;

namespace swhhl
{
	[AttributeUsage(AttributeTargets.Method, Inherited = false)]
	internal sealed class AsyncMethodStateMachineAttribute : MethodStateMachineAttribute
	{
		public AsyncMethodStateMachineAttribute(Type stateMachineType) : base(stateMachineType)
		{
		}
	}
}
