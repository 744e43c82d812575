/*
 * Writes a message with type byte 81 followed by its argument list.
 */
namespace briletia {
    internal class klyzz : nzljr {
        object[] args;
        public object[] ltofm => args;
        public override void ehbgx(cjcve p0) {
            nzljr.xpieh(p0, 81);
            nzljr.ogghz(p0, args);
        }
    }
}
