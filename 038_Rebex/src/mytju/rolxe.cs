/*
 * Holds the fields decoded from a distribution-point extension value: an optional distribution
 * point and five optional flag or bit-string fields. Child index 65536+n pairs with tag n. xgafp
 * creates each field and wraps it, using zdikc for the distribution point and ozpio for the rest,
 * and zdgsp writes back only the fields that are present, in tag order. Missing flags read false
 * and a missing zvwzo reads zero, so cxukj.ienpx and rpgqx treat an absent field as not set.
 */
namespace mytju {
	internal class rolxe :goynb {
		private idzav distributionPoint;
		private ushlm onlyUserCerts;
		private ushlm onlyCaCerts;
		private unnqx onlySomeReasons;
		private ushlm indirectCrl;
		private ushlm onlyAttributeCerts;
		
		public idzav ywelr { get { return this.distributionPoint; } }

		public bool cyakq {
			get {
				if (this.onlyUserCerts==null)
					return false;
				return this.onlyUserCerts.jclfj();
			}
		}
		
		public bool rudch {
			get {
				if (this.onlyCaCerts==null)
					return false;
				return this.onlyCaCerts.jclfj();
			}
		}
		
		public bool drxwc {
			get {
				if (this.indirectCrl==null)
					return false;
				return this.indirectCrl.jclfj();
			}
		}
		
		public bool yslcg {
			get {
				if (this.onlyAttributeCerts==null)
					return false;
				return this.onlyAttributeCerts.jclfj();
			}
		}

		public ayajp zvwzo {
			get {
				if (this.onlySomeReasons==null)
					return (ayajp)0;
				return (ayajp)this.onlySomeReasons.whfet();
			}
		}

		void goynb.ridkb(lhmpd tag, bool constructed, int count) {
			rjmgp.thzth(lhmpd.pqmhn,tag,constructed);
		}

		/// <summary>
		/// For example, index 65538 creates onlyCaCerts and wraps it with tag 2; unknown indexes
		/// get null.
		/// </summary>
		goynb goynb.xgafp(lhmpd tag, bool constructed, int index) {
			switch (index)
			{
				case 65536:
					this.distributionPoint=new idzav();
					return new zdikc(this.distributionPoint,0);
				case 65537:
					this.onlyUserCerts=new ushlm();
					return new ozpio(this.onlyUserCerts,(mzfog)1);
				case 65538:
					this.onlyCaCerts=new ushlm();
					return new ozpio(this.onlyCaCerts,(mzfog)2);
				case 65539:
					this.onlySomeReasons=new unnqx();
					return new ozpio(this.onlySomeReasons,(mzfog)3);
				case 65540:
					this.indirectCrl=new ushlm();
					return new ozpio(this.indirectCrl,(mzfog)4);
				case 65541:
					this.onlyAttributeCerts=new ushlm();
					return new ozpio(this.onlyAttributeCerts,(mzfog)5);
				default:
					return null;
			}
		}
		
		void goynb.mxzlq() {}
		void goynb.kzaxb(byte[] buffer, int offset, int count) {}
		
		/// <summary>
		/// Writes with the same tag numbers that xgafp reads, so a parsed value encodes back to the
		/// same fields.
		/// </summary>
		void goynb.zdgsp(nvmad writer) {
			if (this.distributionPoint!=null)
			{
				int tag=0;
				writer.ipjaw((mzfog)tag,this.distributionPoint);
			}
			if (this.onlyUserCerts!=null)
				writer.ipjaw((mzfog)1,this.onlyUserCerts);
			if (this.onlyCaCerts!=null)
				writer.ipjaw((mzfog)2,this.onlyCaCerts);
			if (this.onlySomeReasons!=null)
				writer.ipjaw((mzfog)3,this.onlySomeReasons);
			if (this.indirectCrl!=null)
				writer.ipjaw((mzfog)4,this.indirectCrl);
			if (this.onlyAttributeCerts!=null)
				writer.ipjaw((mzfog)5,this.onlyAttributeCerts);
		}
	}
}
