/*
 * Numbers nine algorithm kinds from 1 to 9, with None as the zero value.
 */
namespace tvxml
{
    public enum AlgorithmKind
    {
        None = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6,
        Kind7 = 7,
        Kind8 = 8,
        Kind9 = 9,
    }
}
