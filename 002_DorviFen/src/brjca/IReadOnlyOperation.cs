/*
 * Contract for an operation whose Run method produces an nheti result.
 */
namespace brjca
{
    public interface IReadOnlyOperation
    {
        nheti Run();
    }
}
