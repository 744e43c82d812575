namespace Rebex.Mail {
	/// <summary>
	/// Each value packs a group number into the bits above the low eight and an item index into the
	/// low eight. For example, Group4Item3 is (4 &lt;&lt; 8) + 3 = 1027, so 1027 &gt;&gt; 8 gives 4
	/// and 1027 &amp; 0xFF gives 3.
	/// </summary>
	enum HeaderValueKind {
		/// <summary>
		/// Simple and Compound are below 256, so their group part is zero and they never share a
		/// value with a grouped member.
		/// </summary>
		Simple = 1,
		Compound = 3,
		/// <summary>
		/// Item indexes must stay below 256, or they would spill into the next group's range.
		/// </summary>
		Group1Item0 = (1 << 8) + 0,
		Group1Item1 = (1 << 8) + 1,
		Group1Item2 = (1 << 8) + 2,
		Group1Item3 = (1 << 8) + 3,
		Group1Item4 = (1 << 8) + 4,
		Group1Item5 = (1 << 8) + 5,
		Group1Item6 = (1 << 8) + 6,
		Group1Item7 = (1 << 8) + 7,
		Group1Item8 = (1 << 8) + 8,
		Group1Item9 = (1 << 8) + 9,
		Group1Item10 = (1 << 8) + 10,
		Group1Item11 = (1 << 8) + 11,
		Group1Item12 = (1 << 8) + 12,
		Group1Item13 = (1 << 8) + 13,
		Group1Item14 = (1 << 8) + 14,
		Group1Item27 = (1 << 8) + 27,
		Group1Item28 = (1 << 8) + 28,
		Group1Item57 = (1 << 8) + 57,
		Group2Item0 = (2 << 8) + 0,
		Group2Item1 = (2 << 8) + 1,
		Group3Item0 = (3 << 8) + 0,
		Group3Item1 = (3 << 8) + 1,
		Group3Item2 = (3 << 8) + 2,
		Group3Item3 = (3 << 8) + 3,
		Group3Item4 = (3 << 8) + 4,
		Group4Item0 = (4 << 8) + 0,
		Group4Item1 = (4 << 8) + 1,
		Group4Item2 = (4 << 8) + 2,
		Group4Item3 = (4 << 8) + 3,
		Group4Item4 = (4 << 8) + 4,
		Group4Item5 = (4 << 8) + 5,
		Group4Item6 = (4 << 8) + 6,
		Group4Item7 = (4 << 8) + 7,
		Group4Item8 = (4 << 8) + 8,
		Group4Item9 = (4 << 8) + 9,
		Group5Item0 = (5 << 8) + 0,
		Group5Item1 = (5 << 8) + 1,
		Group5Item2 = (5 << 8) + 2,
		Group5Item3 = (5 << 8) + 3,
		Group5Item4 = (5 << 8) + 4,
		Group5Item5 = (5 << 8) + 5,
		Group5Item6 = (5 << 8) + 6,
		Group6Item1 = (6 << 8) + 1,
		Group6Item2 = (6 << 8) + 2,
		Group6Item3 = (6 << 8) + 3,
		Group6Item4 = (6 << 8) + 4,
		Group6Item6 = (6 << 8) + 6,
		Group6Item7 = (6 << 8) + 7,
		Group6Item8 = (6 << 8) + 8,
		Group6Item9 = (6 << 8) + 9,
		Group6Item10 = (6 << 8) + 10,
		Group6Item11 = (6 << 8) + 11,
		Group6Item12 = (6 << 8) + 12,
		Group6Item13 = (6 << 8) + 13,
		Group6Item14 = (6 << 8) + 14,
		Group6Item15 = (6 << 8) + 15,
		Group6Item16 = (6 << 8) + 16,
		Group6Item18 = (6 << 8) + 18,
		Group6Item19 = (6 << 8) + 19,
		Group6Item20 = (6 << 8) + 20,
		Group6Item21 = (6 << 8) + 21,
		/// <summary>
		/// Unknown is negative, so it sits outside every group. An arithmetic right shift of -1 by
		/// 8 still yields -1.
		/// </summary>
		Unknown = -1
	}
}
