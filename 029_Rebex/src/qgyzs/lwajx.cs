/*
 * Subclass of bempi, built on an SshChannelReadStream and an ojflx owner, whose overrides do no
 * work of their own: zumqf ignores its arguments and each ValueTask hook just returns fviio.bvvhr.
 */
namespace qgyzs {
    using Rebex.IO;
    using Rebex.Net;

    internal class lwajx : bempi {
        /// <summary>
        /// Hands both arguments unchanged to the bempi constructor and adds no fields of its own.
        /// </summary>
        public lwajx(SshChannelReadStream readStream, ojflx owner)
            : base(readStream, owner) {

        }

        protected override void zumqf(string message, int first, int second) {
        }

        protected override System.Threading.Tasks.ValueTask tyaaf(cjvmc item, string name) {
            
            return fviio.bvvhr;
        }


        protected override System.Threading.Tasks.ValueTask ckacj() {
            
            return fviio.bvvhr;
        }

        protected override System.Threading.Tasks.ValueTask hovhx(bempi.qnnzo state) {
            
            return fviio.bvvhr;
        }

        protected override System.Threading.Tasks.ValueTask axrsg() {
            
            return fviio.bvvhr;
        }
    }
}
