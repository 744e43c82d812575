/*
 * Public priorities Low, Normal and High numbered 1 to 3, so zero names no member.
 */
namespace tzguv;

public enum PriorityLevel
{
    Low = 1,
    Normal = 2,
    High = 3
}
