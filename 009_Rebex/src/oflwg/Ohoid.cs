using System.Security;
using System.Security.Authentication;
namespace oflwg
{
    class DfaUtf8Validator : Utf8Validator
{
    // For each state: ranges of accepted bytes {first, last, next state}.
    // A byte outside every range of the current state makes the input invalid.
    private static readonly byte[][,] Transitions = new byte[][,] {
        new byte[,] {  // Start
            {0x00, 0x7F, 0x00},  // ASCII
            {0xC2, 0xDF, 0x05},  // Two byte lead
            {0xE0, 0xE0, 0x01},  // Three byte lead, overlong forms possible
            {0xE1, 0xEC, 0x06},  // Three byte lead
            {0xED, 0xED, 0x02},  // Three byte lead, surrogates possible
            {0xEE, 0xEF, 0x06},  // Three byte lead
            {0xF0, 0xF0, 0x03},  // Four byte lead, overlong forms possible
            {0xF1, 0xF3, 0x07},  // Four byte lead
            {0xF4, 0xF4, 0x04},  // Four byte lead, above U+10FFFF possible
        },
        new byte[,] {  // After E0
            {0xA0, 0xBF, 0x05},
        },
        new byte[,] {  // After ED
            {0x80, 0x9F, 0x05},
        },
        new byte[,] {  // After F0
            {0x90, 0xBF, 0x06},
        },
        new byte[,] {  // After F4
            {0x80, 0x8F, 0x06},
        },
        new byte[,] {  // One continuation byte left
            {0x80, 0xBF, 0x00},
        },
        new byte[,] {  // Two continuation bytes left
            {0x80, 0xBF, 0x05},
        },
        new byte[,] {  // Three continuation bytes left
            {0x80, 0xBF, 0x06},
        },
    };

    private enum State
    {
        Start,
        AfterE0,
        AfterED,
        AfterF0,
        AfterF4,
        OneContinuationLeft,
        TwoContinuationsLeft,
        ThreeContinuationsLeft,
        Invalid
    }

    private DfaUtf8Validator.State state;

    public override bool Process(prwqq<byte> data)
    {
        // Once Invalid the loop stops at once, and every later call returns false until Complete
        // or Reset.
        for (int i = 0; state != DfaUtf8Validator.State.Invalid && i < data.jzttl; i++)
        {
            byte value = data[i];
            byte[,] ranges = Transitions[(int)state];
            int rangeCount = ranges.GetLength(0);
            int row = 0;
            // Ranges are scanned in order; the first whose first..last bounds contain the byte
            // decides the next state.
            while (row < rangeCount && (value < ranges[row, 0] || value > ranges[row, 1]))
            {
                row++;
            }
            // The third column is cast straight to State, so table rows must list targets in the
            // same order as the enum members.
            state = row < rangeCount ? (DfaUtf8Validator.State)ranges[row, 2] : DfaUtf8Validator.State.Invalid;
        }
        return state != DfaUtf8Validator.State.Invalid;
    }

    /// <summary>
    /// True only when the input ended on a whole character. A trailing partial sequence such as a
    /// lone 0xC3 yields false. The state is reset either way for the next message.
    /// </summary>
    public override bool Complete()
    {
        bool atBoundary = state == DfaUtf8Validator.State.Start;
        state = DfaUtf8Validator.State.Start;
        return atBoundary;
    }

    public override void Reset()
    {
        state = DfaUtf8Validator.State.Start;
    }
}
}
