/*
 * Declares the named levels 0, 1, 3 to 6 and 15. Values 2 and 7 to 14 have no name.
 */
namespace swhhl {
	internal enum LevelKind : int {
        Level0 = 0,
        Level1 = 1,
        Level3 = 3,
        Level4 = 4,
        Level5 = 5,
        Level6 = 6,
        Level15 = 15,
    }
}
