/*
 * Lazily creates five shared objects, four typed zqgqt and one zylrk, each cached in its own
 * static field by the same lock-free pattern.
 */
using System.Threading;

#pragma warning disable 3005


namespace fenronix {
	static class zjsxh {

		static zqgqt firstInstance;
		public static zqgqt aaazi {
			get {
				
					if( firstInstance == null ) {
						zqgqt g = new mdnhx();
						// Publishes g only if the field is still null; when another thread won the
						// race g is dropped, so a constructor may run twice yet all callers share
						// one instance.
						Interlocked.CompareExchange<zqgqt>( ref firstInstance, g, null );
					}
				
				// Returns the field, not g, so a losing thread hands back the winner's object.
				return firstInstance;
			}
		}
		
		static zqgqt secondInstance;
		public static zqgqt sgkgl {
			get {
				
					if( secondInstance == null ) {
						zqgqt g = new crkde();
						Interlocked.CompareExchange<zqgqt>( ref secondInstance, g, null );
					}
				
				return secondInstance;
			}
		}
		
		static zqgqt thirdInstance;
		public static zqgqt yfkzu {
			get {
				
					if( thirdInstance == null ) {
						zqgqt g = new fqqoh();
						Interlocked.CompareExchange<zqgqt>( ref thirdInstance, g, null );
					}
				
				return thirdInstance;
			}
		}
		
		static zylrk fourthInstance;
		public static zylrk ekztk {
			get {
				
					if( fourthInstance == null ) {
						zylrk g = new vfwbh();
						Interlocked.CompareExchange<zylrk>( ref fourthInstance, g, null );
					}
				
				return fourthInstance;
			}
		}
		
		static zqgqt fifthInstance;
		public static zqgqt svzlw {
			get {
				
					if( fifthInstance == null ) {
						zqgqt g = new fmyzj();
						Interlocked.CompareExchange<zqgqt>( ref fifthInstance, g, null );
					}
				
				return fifthInstance;
			}
		}
	}
}
