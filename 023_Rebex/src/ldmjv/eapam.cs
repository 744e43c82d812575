/*
 * Abstract base whose xqyff override returns the value each subclass supplies through rgfvv.
 */
namespace ldmjv {
	abstract class eapam : ljmjk {
		public abstract wbopc rgfvv {
			get;
		}
		public eapam(qxzcw sObject, qlaar resourceLoader) : base(sObject, resourceLoader) {
		}
		public override wbopc xqyff() {
			return rgfvv;
		}
	}
}
