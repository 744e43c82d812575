/*
 * Method-only, non-inherited attribute that stores the state machine Type given to its
 * constructor. The setter is private, so nothing outside the class can change the value
 * afterwards.
 */
using System;
using System.Runtime.CompilerServices;

namespace swhhl
{
	[AttributeUsage(AttributeTargets.Method, Inherited = false)]
	internal class MethodStateMachineAttribute : Attribute
	{
		public Type StateMachineType
		{
			get
			{
				return stateMachineType;
			}
			private set
			{
				stateMachineType = value;
			}
		}

		public MethodStateMachineAttribute(Type stateMachineType)
		{
			StateMachineType = stateMachineType;
		}

		private Type stateMachineType;
	}
}
