/*
 * A handshake message with an empty body: its size is always the 4 header bytes, and both
 * constructors ignore their input.
 */
namespace briletia {
    internal class afyrw : nuazu {
        public override int jtwam {
            get {
                return 4;
            }
        }
        public override void iafxr(byte[] buffer, int offset) {
            base.iafxr(buffer, offset);
        }
        public afyrw(byte[] buffer, int offset, int length)
            : base(plpsh.ynfmd) {
        }
        public afyrw()
            : base(plpsh.ynfmd) {
        }
    }
}
