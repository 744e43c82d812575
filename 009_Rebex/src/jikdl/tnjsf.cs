namespace jikdl {

    /// <summary>
    /// UTF-8 validator for received websocket text messages.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is not thread-safe.
    /// </para><para>
    /// Feed the bytes (or byte ranges) of a received UTF8 websocket message
    /// into the <see cref="Process"/> method. When the method
    /// returns false, the input does not constitute a valid UTF8 byte
    /// sequence. After the final portion of the message, call
    /// <see cref="Complete"/> to find out whether the message ended
    /// at the end of a complete UTF8 sequence.
    /// </para>
    /// </remarks>
    internal abstract class Utf8Validator {

        /// <summary>
        /// When false is returned, the input does not constitute a valid
        /// UTF8 byte sequence.
        /// </summary>
        /// <param name="input">Input, or portion of input.</param>
        /// <returns><c>false</c> if the input is invalid, <c>true</c> if OK so far.</returns>
        public abstract bool Process(eqzhb<byte> input);

        /// <summary>
        /// Gets a value indicating whether all previously provided input constitutes
        /// a complete and valid UTF8 byte sequence, and resets the validator.
        /// </summary>
        /// <returns><c>true</c> if valid UTF8, <c>false</c> not.</returns>
        public abstract bool Complete();

        /// <summary>
        /// Resets the validator.
        /// </summary>
        public abstract void Reset();

        /// <summary>
        /// Creates a new instance of the <see cref="Utf8Validator"/> class.
        /// </summary>
        internal static Utf8Validator Create() {
            // Always returns the table-driven validator; callers depend only on the abstract
            // contract.
            return new StateTableUtf8Validator();
        }

        protected Utf8Validator() { }
    }

    /// <summary>
    /// UTF validator.
    /// </summary>
    internal class StateTableUtf8Validator : Utf8Validator {

        private static readonly byte[][,] transitions;
        private StateTableUtf8Validator.State state;

        public override bool Process(eqzhb<byte> input) {
            // The loop stops at the first invalid byte, so once Invalid is reached, later calls to
            // Process leave it there until Complete or Reset.
            for (int index = 0; state != StateTableUtf8Validator.State.Invalid && index < input.vzzbs; index++) {
                byte value = input[index];
                // The table is indexed by the numeric value of State, so the order of the enum
                // members must match the order of table[0]..table[7].
                byte[,] ranges = transitions[(int)state];
                int count = ranges.GetLength(0);
                int range = 0;
                // Linear scan over at most nine rows; the first row whose inclusive range holds
                // the byte decides the next state.
                while (range < count) {
                    if (value >= ranges[range, 0] && value <= ranges[range, 1])
                        break;
                    range++;
                }
                // A byte that matches no row (for example 0xC0, 0xC1, 0xF5-0xFF, or a stray trail
                // byte in Ready) makes the whole input invalid.
                state = (range < count) ? (StateTableUtf8Validator.State)ranges[range, 2] : StateTableUtf8Validator.State.Invalid;
            }
            return state != StateTableUtf8Validator.State.Invalid;
        }

        public override bool Complete() {
            // Input ending in the middle of a multi-byte sequence leaves a trail state, so it is
            // reported as invalid here even if every Process call returned true.
            bool result = state == StateTableUtf8Validator.State.Ready;
            // Resetting here lets the same instance validate the next message without a separate
            // Reset call.
            state = StateTableUtf8Validator.State.Ready;
            return result;
        }

        public override void Reset() {
            state = StateTableUtf8Validator.State.Ready;
        }

        /// <summary>
        /// Builds the transition table: for each state, rows of
        /// (lowest byte, highest byte, next state). A byte that matches
        /// no row makes the input invalid.
        /// </summary>
        static StateTableUtf8Validator() {
            // Only eight tables are built; Invalid (index 8) has no row and is never looked up,
            // because the loop condition stops first.
            byte[][,] table = new byte[8][,];
            table[0] = new byte[,] {
                { 0x00, 0x7F,    0 }, // ASCII byte. goto state 0.
                { 0xC2, 0xDF,    5 }, // lead byte 2. goto state 5.
                { 0xE0, 0xE0,    1 }, // special lead byte. goto state 1.
                { 0xE1, 0xEC,    6 }, // lead byte 3. goto state 6.
                { 0xED, 0xED,    2 }, // special lead byte. goto state 2.
                { 0xEE, 0xEF,    6 }, // lead byte 3. goto state 6.
                { 0xF0, 0xF0,    3 }, // special lead byte. goto state 3.
                { 0xF1, 0xF3,    7 }, // lead byte 4. goto state 7.
                { 0xF4, 0xF4,    4 }, // special lead byte. goto state 4.
            };
            // After E0 the second byte must be A0-BF, which rejects overlong three-byte forms.
            table[1] = new byte[,] {
                { 0xA0, 0xBF,    5 }, // after special lead E0, one more trail byte. goto state 5.
            };
            // After ED the second byte must be 80-9F, which keeps the surrogate code points
            // D800-DFFF out.
            table[2] = new byte[,] {
                { 0x80, 0x9F,    5 }, // after special lead ED, one more trail byte. goto state 5.
            };
            // After F0 the second byte must be 90-BF, which rejects overlong four-byte forms.
            table[3] = new byte[,] {
                { 0x90, 0xBF,    6 }, // after special lead F0, two more trail bytes. goto state 6.
            };
            // After F4 the second byte must be 80-8F, so the decoded value stays at or below
            // 0x10FFFF.
            table[4] = new byte[,] {
                { 0x80, 0x8F,    6 }, // after special lead F4, two more trail bytes. goto state 6.
            };
            table[5] = new byte[,] {
                { 0x80, 0xBF,    0 }, // last trail byte. goto state 0.
            };
            table[6] = new byte[,] {
                { 0x80, 0xBF,    5 }, // trail byte, one more to come. goto state 5.
            };
            table[7] = new byte[,] {
                { 0x80, 0xBF,    6 }, // trail byte, two more to come. goto state 6.
            };
            transitions = table;
        }

        private enum State {
            Ready,
            AfterE0,
            AfterED,
            AfterF0,
            AfterF4,
            OneTrailByte,
            TwoTrailBytes,
            ThreeTrailBytes,
            Invalid
        }

    }

}
