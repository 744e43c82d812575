/*
 * Message kinds are integers grouped in blocks of 256, where each block's base marks a category
 * and the offset numbers a variant.
 */
namespace Rebex.OutlookMessages
{
	internal enum MessageKind
	{
		Note = 1,
		Post = 3,
		/// <summary>
		/// Each NoteVariantN equals 256 plus N, so NoteVariant57 is 256 + 57 = 313, and unlisted
		/// numbers have no member.
		/// </summary>
		NoteVariant0 = 256,
		NoteVariant1 = 257,
		NoteVariant2 = 258,
		NoteVariant3 = 259,
		NoteVariant4 = 260,
		NoteVariant5 = 261,
		NoteVariant6 = 262,
		NoteVariant7 = 263,
		NoteVariant8 = 264,
		NoteVariant9 = 265,
		NoteVariant10 = 266,
		NoteVariant11 = 267,
		NoteVariant12 = 268,
		NoteVariant13 = 269,
		NoteVariant14 = 270,
		NoteVariant27 = 283,
		NoteVariant28 = 284,
		NoteVariant57 = 313,
		Contact = 512,
		DistributionList = 513,
		Appointment0 = 768,
		Appointment1 = 769,
		Appointment2 = 770,
		Appointment3 = 771,
		Appointment4 = 772,
		Meeting0 = 1024,
		Meeting1 = 1025,
		Meeting2 = 1026,
		Meeting3 = 1027,
		Meeting4 = 1028,
		Meeting5 = 1029,
		Meeting6 = 1030,
		Meeting7 = 1031,
		Meeting8 = 1032,
		Meeting9 = 1033,
		Task0 = 1280,
		Task1 = 1281,
		Task2 = 1282,
		Task3 = 1283,
		Task4 = 1284,
		Task5 = 1285,
		Task6 = 1286,
		/// <summary>
		/// Reports follow the same rule from 1536, so Report1 is 1537, and Report5 and Report17 are
		/// absent.
		/// </summary>
		Report1 = 1537,
		Report2 = 1538,
		Report3 = 1539,
		Report4 = 1540,
		Report6 = 1542,
		Report7 = 1543,
		Report8 = 1544,
		Report9 = 1545,
		Report10 = 1546,
		Report11 = 1547,
		Report12 = 1548,
		Report13 = 1549,
		Report14 = 1550,
		Report15 = 1551,
		Report16 = 1552,
		Report18 = 1554,
		Report19 = 1555,
		Report20 = 1556,
		Report21 = 1557,
		/// <summary>
		/// Unknown is -1, below every block.
		/// </summary>
		Unknown = -1
	}
}
