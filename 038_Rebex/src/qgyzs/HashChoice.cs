/*
 * Power-of-two codes 1 to 128 declared without [Flags], so a combined value such as 3 prints as
 * "3".
 */
namespace qgyzs
{
    public enum HashChoice
    {
        Choice1 = 1,
        Choice2 = 2,
        Choice4 = 4,
        Choice8 = 8,
        Choice16 = 16,
        Choice32 = 32,
        Choice64 = 64,
        Choice128 = 128
    }
}
