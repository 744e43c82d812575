/*
 * Extends ckwac with one read-only bool that reports availability.
 */
namespace huxpi;
internal interface IAvailabilityInfo : ckwac
{
bool IsAvailable { get; }
}
