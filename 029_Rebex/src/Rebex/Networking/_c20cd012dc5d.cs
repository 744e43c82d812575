/*
 * Declares three internal enums with no behaviour of their own; ModeKind and LevelKind use the
 * default int backing.
 */
namespace Rebex.Networking
{
	internal enum ModeKind
	{
		First = 0,
		Second = 1,
		Third = 2,
		Fourth = 3,
	}
	
	internal enum LevelKind
	{
		First = 0,
		Second = 1,
		Third = 2,
	}
	
	/// <summary>
	/// Byte-backed, so each value must fit in 0 to 255; several names share a value (30, 31, 60,
	/// 61), so they compare equal, and ToString on such a value may return any of its names.
	/// </summary>
	internal enum StatusCode : byte
	{
		Status1 = 1,
		Status2 = 2,
		Status3 = 3,
		Status4 = 4,
		Status5 = 5,
		Status6 = 6,
		Status7 = 7,

		Status20 = 20,
		Status21 = 21,
		Status30 = 30,
		Status31 = 31,

		/// <summary>
		/// Aliases of 30 and 31 above; a switch cannot use both names as separate case labels.
		/// </summary>
		Status30B = 30,
		Status31B = 31,
		Status32 = 32,
		Status33 = 33,
		Status34 = 34,

		Status30C = 30,
		Status31C = 31,

		Status50 = 50,
		Status51 = 51,
		Status52 = 52,
		Status53 = 53,

		/// <summary>
		/// Four names share 60 and two share 61.
		/// </summary>
		Status60 = 60,
		Status60B = 60,
		Status60C = 60,
		Status61 = 61,
		Status60D = 60,
		Status61B = 61,
		Status63 = 63,
		Status64 = 64,
		Status65 = 65,
		Status66 = 66,

		Status80 = 80,
		Status81 = 81,
		Status82 = 82,

		Status90 = 90,
		Status91 = 91,
		Status92 = 92,
		Status93 = 93,
		Status94 = 94,
		Status95 = 95,
		Status96 = 96,
		Status97 = 97,
		Status98 = 98,
		Status99 = 99,
		Status100 = 100,
	}
}
