/*
 * Undefined is explicitly -1, so implicit numbering makes Stage0 equal 0 and Stage15 equal 15.
 */
namespace pynbi
{
    internal enum StageIndex
    {
        Undefined = -1,
        Stage0,
        Stage1,
        Stage2,
        Stage3,
        Stage4,
        Stage5,
        Stage6,
        Stage7,
        Stage8,
        Stage9,
        Stage10,
        Stage11,
        Stage12,
        Stage13,
        Stage14,
        Stage15,
    }
}
