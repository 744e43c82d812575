/*
 * Declares small internal value types and contracts with no behaviour of their own: enums with
 * explicit numeric values, a generic interface lookup, a segment-visiting callback contract and a
 * name/flag pair.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ComponentModel.Design;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
namespace Common.Internal {
	internal enum ThreeWayOption
	{
			OptionA = 0, 
			OptionB = 1, 
			OptionC = 2
	}
}
namespace Common.Internal {
	internal interface IInterfaceProvider
	{
		/// <summary>
		/// The class constraint limits TInterface to reference types, so null is a possible return
		/// value.
		/// </summary>
		TInterface GetInterface<TInterface>() where TInterface : class;
	}
}
namespace Common.Internal {
	/// <summary>
	/// Numbering starts at 1, so default(KindCode) is 0, which matches no named member.
	/// </summary>
	internal enum KindCode
	{
			Kind1 = 1, 
			Kind2 = 2, 
			Kind3 = 3, 
			Kind4 = 4, 
			Kind5 = 5, 
			Kind6 = 6, 
			Kind7 = 7, 
			Kind8 = 8, 
			Kind9 = 9, 
			Kind10 = 10, 
			Kind11 = 11, 
			Kind12 = 12, 
			Kind13 = 13, 
			Kind14 = 14, 
			Kind15 = 15, 
			Kind16 = 16, 
			Kind17 = 17, 
			Kind18 = 18, 
			Kind19 = 19, 
			Kind20 = 20
	}
}
namespace Common.Internal {
	internal interface ISegmentSource<T>
	{
		void ForEachSegment(System.Action<System.ArraySegment<T>> action);
	}
}
namespace Common.Internal {
	/// <summary>
	/// As a struct, its default has Name null and IsSet false.
	/// </summary>
	internal struct NameFlagPair
	{
		public String Name;
		public Boolean IsSet;
	}
}
namespace Common.Internal {
	internal enum BinaryChoice
	{
			First = 0, 
			Second = 1
	}
}
namespace Common.Internal {
	/// <summary>
	/// Numbering starts at 0, so default(StateCode) equals State0.
	/// </summary>
	internal enum StateCode
	{
			State0 = 0, 
			State1 = 1, 
			State2 = 2, 
			State3 = 3, 
			State4 = 4, 
			State5 = 5, 
			State6 = 6, 
			State7 = 7, 
			State8 = 8, 
			State9 = 9, 
			State10 = 10, 
			State11 = 11, 
			State12 = 12, 
			State13 = 13, 
			State14 = 14, 
			State15 = 15
	}
}
