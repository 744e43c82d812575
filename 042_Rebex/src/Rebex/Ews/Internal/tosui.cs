/*
 * Declares a holder of 119 static string-to-int dictionaries and a set of small internal enums; no
 * method or initializer runs here. The dictionary fields have no initializers, so each one is null
 * until something assigns it, and readers must either check for null or depend on that assignment
 * coming first. Every enum except the flags type uses the default int backing, with members
 * numbered from zero in declaration order.
 */
using System;
using System.Collections.Generic;
namespace Rebex.Ews.Internal
{
	/// <summary>
	/// The maps are static, so one instance of each is shared by all callers in the process.
	/// Dictionary allows concurrent reads but not concurrent writes, so filling a map should finish
	/// before other threads start looking keys up.
	/// </summary>
	internal class StringSwitchMaps
	{
		/// <summary>
		/// A lookup through the indexer throws KeyNotFoundException for an absent key and
		/// ArgumentNullException for a null key, while TryGetValue returns false for an absent key.
		/// Keys compare with the default ordinal, case-sensitive string comparer unless the
		/// dictionary is constructed with another comparer.
		/// </summary>
		internal static Dictionary<string, int> Map1;
		internal static Dictionary<string, int> Map2;
		internal static Dictionary<string, int> Map3;
		internal static Dictionary<string, int> Map4;
		internal static Dictionary<string, int> Map5;
		internal static Dictionary<string, int> Map6;
		internal static Dictionary<string, int> Map7;
		internal static Dictionary<string, int> Map8;
		internal static Dictionary<string, int> Map9;
		internal static Dictionary<string, int> Map10;
		internal static Dictionary<string, int> Map11;
		internal static Dictionary<string, int> Map12;
		internal static Dictionary<string, int> Map13;
		internal static Dictionary<string, int> Map14;
		internal static Dictionary<string, int> Map15;
		internal static Dictionary<string, int> Map16;
		internal static Dictionary<string, int> Map17;
		internal static Dictionary<string, int> Map18;
		internal static Dictionary<string, int> Map19;
		internal static Dictionary<string, int> Map20;
		internal static Dictionary<string, int> Map21;
		internal static Dictionary<string, int> Map22;
		internal static Dictionary<string, int> Map23;
		internal static Dictionary<string, int> Map24;
		internal static Dictionary<string, int> Map25;
		internal static Dictionary<string, int> Map26;
		internal static Dictionary<string, int> Map27;
		internal static Dictionary<string, int> Map28;
		internal static Dictionary<string, int> Map29;
		internal static Dictionary<string, int> Map30;
		internal static Dictionary<string, int> Map31;
		internal static Dictionary<string, int> Map32;
		internal static Dictionary<string, int> Map33;
		internal static Dictionary<string, int> Map34;
		internal static Dictionary<string, int> Map35;
		internal static Dictionary<string, int> Map36;
		internal static Dictionary<string, int> Map37;
		internal static Dictionary<string, int> Map38;
		internal static Dictionary<string, int> Map39;
		internal static Dictionary<string, int> Map40;
		internal static Dictionary<string, int> Map41;
		internal static Dictionary<string, int> Map42;
		internal static Dictionary<string, int> Map43;
		internal static Dictionary<string, int> Map44;
		internal static Dictionary<string, int> Map45;
		internal static Dictionary<string, int> Map46;
		internal static Dictionary<string, int> Map47;
		internal static Dictionary<string, int> Map48;
		internal static Dictionary<string, int> Map49;
		internal static Dictionary<string, int> Map50;
		internal static Dictionary<string, int> Map51;
		internal static Dictionary<string, int> Map52;
		internal static Dictionary<string, int> Map53;
		internal static Dictionary<string, int> Map54;
		internal static Dictionary<string, int> Map55;
		internal static Dictionary<string, int> Map56;
		internal static Dictionary<string, int> Map57;
		internal static Dictionary<string, int> Map58;
		internal static Dictionary<string, int> Map59;
		internal static Dictionary<string, int> Map60;
		internal static Dictionary<string, int> Map61;
		internal static Dictionary<string, int> Map62;
		internal static Dictionary<string, int> Map63;
		internal static Dictionary<string, int> Map64;
		internal static Dictionary<string, int> Map65;
		internal static Dictionary<string, int> Map66;
		internal static Dictionary<string, int> Map67;
		internal static Dictionary<string, int> Map68;
		internal static Dictionary<string, int> Map69;
		internal static Dictionary<string, int> Map70;
		internal static Dictionary<string, int> Map71;
		internal static Dictionary<string, int> Map72;
		internal static Dictionary<string, int> Map73;
		internal static Dictionary<string, int> Map74;
		internal static Dictionary<string, int> Map75;
		internal static Dictionary<string, int> Map76;
		internal static Dictionary<string, int> Map77;
		internal static Dictionary<string, int> Map78;
		internal static Dictionary<string, int> Map79;
		internal static Dictionary<string, int> Map80;
		internal static Dictionary<string, int> Map81;
		internal static Dictionary<string, int> Map82;
		internal static Dictionary<string, int> Map83;
		internal static Dictionary<string, int> Map84;
		internal static Dictionary<string, int> Map85;
		internal static Dictionary<string, int> Map86;
		internal static Dictionary<string, int> Map87;
		internal static Dictionary<string, int> Map88;
		internal static Dictionary<string, int> Map89;
		internal static Dictionary<string, int> Map90;
		internal static Dictionary<string, int> Map91;
		internal static Dictionary<string, int> Map92;
		internal static Dictionary<string, int> Map93;
		internal static Dictionary<string, int> Map94;
		internal static Dictionary<string, int> Map95;
		internal static Dictionary<string, int> Map96;
		internal static Dictionary<string, int> Map97;
		internal static Dictionary<string, int> Map98;
		internal static Dictionary<string, int> Map99;
		internal static Dictionary<string, int> Map100;
		internal static Dictionary<string, int> Map101;
		internal static Dictionary<string, int> Map102;
		internal static Dictionary<string, int> Map103;
		internal static Dictionary<string, int> Map104;
		internal static Dictionary<string, int> Map105;
		internal static Dictionary<string, int> Map106;
		internal static Dictionary<string, int> Map107;
		internal static Dictionary<string, int> Map108;
		internal static Dictionary<string, int> Map109;
		internal static Dictionary<string, int> Map110;
		internal static Dictionary<string, int> Map111;
		internal static Dictionary<string, int> Map112;
		internal static Dictionary<string, int> Map113;
		internal static Dictionary<string, int> Map114;
		internal static Dictionary<string, int> Map115;
		internal static Dictionary<string, int> Map116;
		internal static Dictionary<string, int> Map117;
		internal static Dictionary<string, int> Map118;
		/// <summary>
		/// Map1 through Map119 share one type and none refers to another, so each map can be
		/// assigned or replaced on its own.
		/// </summary>
		internal static Dictionary<string, int> Map119;
	}
	/// <summary>
	/// The members take 0, 1 and 2 in order. Inserting or reordering members shifts these numbers,
	/// which changes the meaning of any value stored or compared as an int.
	/// </summary>
	internal enum InternalKindA
	{
		First,
		Second,
		Third
	}
	/// <summary>
	/// Casting an int outside 0 to 4, such as (InternalKindB)7, still yields an InternalKindB with
	/// no name rather than throwing; Enum.IsDefined separates named values from such casts.
	/// </summary>
	internal enum InternalKindB
	{
		First,
		Second,
		Third,
		Fourth,
		Fifth
	}
	internal enum InternalKindC
	{
		First,
		Second,
		Third
	}
	internal enum InternalKindD
	{
		First,
		Second,
		Third
	}
	internal enum InternalKindE
	{
		First,
		Second,
		Third,
		Fourth,
		Fifth
	}
	internal enum InternalKindF
	{
		First,
		Second,
		Third
	}
	internal enum InternalKindG
	{
		First,
		Second
	}
	internal enum InternalKindH
	{
		First,
		Second,
		Third
	}
	internal enum InternalKindI
	{
		First,
		Second
	}
	/// <summary>
	/// Third (0x3), Fifth (0x5) and Sixth (0x6) are bit combinations of the single-bit members:
	/// Third equals First|Second, Fifth equals First|Fourth and Sixth equals Second|Fourth. So
	/// Third.HasFlag(First) is true, and (First|Second).ToString() returns "Third" because an exact
	/// named match is chosen before a comma-separated list.
	/// </summary>
	[Flags]
	internal enum InternalKindJ
	{
		/// <summary>
		/// Because None is zero, HasFlag(None) returns true for every value of this type.
		/// </summary>
		None = 0x0,
		First = 0x1,
		Second = 0x2,
		Third = 0x3,
		Fourth = 0x4,
		Fifth = 0x5,
		Sixth = 0x6
	}
	internal enum InternalKindK
	{
		First,
		Second,
		Third,
		Fourth
	}
	internal enum InternalKindL
	{
		First,
		Second
	}
	/// <summary>
	/// With a single member at zero, default(InternalKindM) and an unassigned field of this type
	/// both equal First.
	/// </summary>
	internal enum InternalKindM
	{
		First
	}
	/// <summary>
	/// The eight members run from 0 for First to 7 for Eighth.
	/// </summary>
	internal enum InternalKindN
	{
		First,
		Second,
		Third,
		Fourth,
		Fifth,
		Sixth,
		Seventh,
		Eighth
	}
	internal enum InternalKindO
	{
		First,
		Second,
		Third,
		Fourth,
		Fifth
	}
	internal enum InternalKindP
	{
		First,
		Second
	}
	internal enum InternalKindQ
	{
		First,
		Second,
		Third,
		Fourth,
		Fifth,
		Sixth,
		Seventh
	}
	/// <summary>
	/// The ten members run from 0 to 9. A switch over this type reaches its default branch for
	/// undefined casts such as (InternalKindR)10.
	/// </summary>
	internal enum InternalKindR
	{
		First,
		Second,
		Third,
		Fourth,
		Fifth,
		Sixth,
		Seventh,
		Eighth,
		Ninth,
		Tenth
	}
	internal enum InternalKindS
	{
		First,
		Second,
		Third
	}
	internal enum InternalKindT
	{
		First,
		Second,
		Third
	}
	internal enum InternalKindU
	{
		First,
		Second,
		Third
	}
	internal enum InternalKindV
	{
		First,
		Second,
		Third,
		Fourth
	}
	internal enum InternalKindW
	{
		First,
		Second,
		Third,
		Fourth,
		Fifth
	}
	internal enum InternalKindX
	{
		First,
		Second,
		Third,
		Fourth,
		/// <summary>
		/// Like the other plain enums, the values run from 0 to 4. A cast of 5 gives an unnamed
		/// value that a switch handles only in its default branch.
		/// </summary>
		Fifth
	}
}
