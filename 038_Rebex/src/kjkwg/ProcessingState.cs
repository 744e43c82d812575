/*
 * Defines three states; Idle is zero, so it is the default value of the enum.
 */
#nullable disable
namespace kjkwg;

internal enum ProcessingState
{
    Idle,
    Active,
    Closed,
}
