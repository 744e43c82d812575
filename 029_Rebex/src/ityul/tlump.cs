/*
 * Extends the channel state base with the flag ezarv and the signal obikv. It also adds two
 * single-signal variants of start: zjswd enables both directions after only xlyhw fires, and xgdtd
 * fires lztqd without enabling anything.
 */
using System.Runtime.ConstrainedExecution;
using System.Security.Cryptography;

namespace ityul { 
	internal sealed class tlump : mvmno { 
		bool flag;
		dqdia signal;
		
		public tlump() {
			this.obikv = new dqdia(); 
			this.ezarv = false; 
		}
  
		public bool ezarv { 
			get { 
				return this.flag; 
			}
			 // obikv.rtudo() is called only on a false-to-true change, and only while sending is
			 // allowed and fjlwv.mjeiu holds; setting true again or setting false never calls it.
			 set { 
				if (! this.flag && value == true) { 
					if (this.wkbbh && this.fjlwv.mjeiu) {
						this.obikv.rtudo(); 
						} 
				}
				this.flag = value; 
			}
		}

		public bool zjswd() {
			if (this.xlyhw.rtudo()) { 
				this.knqhm = this.wkbbh = true; 
				return true; 
			}
			return false; 
		}

		public bool xgdtd() {
			return this.lztqd.rtudo(); 
		}

		public dqdia obikv { 
			get { 
				return this.signal; 
			}
			 private set { 
				this.signal = value; 
			}
		}
	} 
}
