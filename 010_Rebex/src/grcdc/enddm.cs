namespace grcdc {
	/// <summary>
	/// Holds various options for virtual file system.
	/// </summary>
	internal class enddm {
		/// <summary>
		/// Initializes a new instance of the <see cref="enddm" /> class.
		/// </summary>
		public enddm() {
			lyvar = false;
			yfdyf = false;
			oizzv = false;
			jlqyk = false;
			iiepb = new kvppj();
			// All flags start as false and the two objects begin at their defaults, so a new
			// instance needs no more setup.
			xlcio = hzzfl.xlwbn;
			zdcnh = false;
			btzrz = false;
			wymou = false;
		}

		public bool btzrz { get; set; }

		public bool yfdyf { get; set; }

		public bool zdcnh { get; set; }

		/// <summary>
		/// Only this class can set this flag, and the constructor leaves it false.
		/// </summary>
		public bool lyvar { get; private set; }

		public bool oizzv { get; set; }

		public bool jlqyk { get; set; }

		public bxsoz iiepb { get; set; }

		public hzzfl xlcio { get; set; }

		public bool wymou { get; set; }
	}
}
