/*
 * Base for buffer transforms whose rywtz returns a processed length; ejgql is a shared instance
 * that returns the input length unchanged and has no crypto transform.
 */
using System.Security.Cryptography;

namespace ntcst {
	internal abstract class azzvy {
		public abstract int rywtz(byte[] buffer, int length);

		public virtual ICryptoTransform zzanu {
			get {
				return null;
			}
		}

		public virtual void kvtst() {
		}

		protected azzvy() {
		}

		public static readonly azzvy ejgql = new azzvy.PassThrough();

		private class PassThrough : azzvy {
			public override int rywtz(byte[] buffer, int length) {
				return length;
			}
		}
	}
}
