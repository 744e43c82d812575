/*
 * Bit flags meant to be combined with the | operator. The composite members are unions of single
 * bits, so the test (value & Option1And32) == Option1And32 checks both bits at once.
 */
namespace Common {
  using System;

  [Flags]
  internal enum OpenOptions /* : int */ {
    Option1 = 0x00000001,
    Option2 = 0x00000002,
    Option4 = 0x00000004,
    Option8 = 0x00000008,
    Option16 = 0x00000010,
    Option32 = 0x00000020,
    Option64 = 0x00000040,
    Option128 = 0x00000080,
    Option256 = 0x00000100,
    Option512 = 0x00000200,
    Option32768 = 0x00008000,
    /// <summary>
    /// Equals 0x21, the union of Option1 and Option32.
    /// </summary>
    Option1And32 = (Option1 | Option32),
    Option1And64 = (Option1 | Option64),
    Option1And32And64 = (Option1 | Option32 | Option64),
    Option1And64And128 = (Option1 | Option64 | Option128),
    Option4And8And16 = (Option4 | Option8 | Option16),
  }

}
