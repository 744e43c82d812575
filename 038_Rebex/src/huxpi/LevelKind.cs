/*
 * Levels with gaps: values 3 and 5 have no members, and None is 0.
 */
namespace huxpi;
internal enum LevelKind
{
None = 0,
Level1 = 1,
Level2 = 2,
Level4 = 4,
Level6 = 6,
Level7 = 7
}
