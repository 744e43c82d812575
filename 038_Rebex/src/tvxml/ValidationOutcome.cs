/*
 * Ordered outcome levels from Low to High, with Unknown at -1, below None.
 */
namespace tvxml
{
    public enum ValidationOutcome
    {
        Unknown = -1,
        None = 0,
        Low = 1,
        Medium = 2,
        High = 3,
    }
}
