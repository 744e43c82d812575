/*
 * Reports through one boolean whether something is available.
 */
namespace gejbz
{
    internal interface IAvailabilityInfo
    {
        bool IsAvailable { get; }
    }
}
