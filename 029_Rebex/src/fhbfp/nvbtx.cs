/*
 * Accepts everything: each of the three udhqp checks returns true, whatever states or message it
 * receives.
 */
namespace fhbfp {
	internal class nvbtx : udhqp {
		public bool nxbby(qdjwr currentState, qdjwr nextState, ibygk messageType) {
			return true;
		}
		public bool knxxa(icxvt currentState, icxvt nextState, ibygk messageType) {
			return true;
		}
		public bool sumck(icxvt currentState, icxvt nextState, olgyb message) {
			return true;
		}
	}
}
