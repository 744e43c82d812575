using System.Security.Cryptography;
using Rebex.Security.Certificates;

namespace tzguv
{
	/// <summary>
	/// Classifier only: it records the tags of top-level SEQUENCE elements and counts them, never
	/// descends into them (ecuha returns null), and writes nothing.
	/// </summary>
	internal class hgrll : xlbgj {
		/// <summary>
		/// Decodes the given ASN.1 encoded sequence (in data) as an AlgorithmIdentifier,
		/// and determines the kind of the structure and its key algorithm,
		/// as well as potential parameters dependent on the algorithm if supported.
		/// </summary>
		public static bool ddoci(byte[] data, int count, out kdffz.aocql kind, out KeyAlgorithm algorithm, out string parameters) {
			hgrll parser = new hgrll();
			tsujt.mufbx(parser, data, 0, count);
			parameters = null;
			algorithm = KeyAlgorithm.Unsupported;
			kind = kdffz.aocql.yjwbm;
			if (parser.elementCount == 0)
				return false; // could not parse any elements
			// A first element that is not jcewq is classified only with exactly two elements, by
			// the tag of the second one.
			if (parser.x_509_derparsed_length[0] != xkjxt.jcewq)
			{
				if (parser.elementCount == 2) {
					if (parser.x_509_derparsed_length[1] == xkjxt.igfls) {
						kind = kdffz.aocql.uthue;
						algorithm = KeyAlgorithm.Unsupported;
						return true;
					}
					else if (parser.x_509_derparsed_length[1] == xkjxt.vpppx) {
						kind = kdffz.aocql.yjwbm;
						algorithm = KeyAlgorithm.Unsupported;
						return true;
					}
				}
			}
			else if (parser.elementCount == 2) {
				// Exactly two jcewq elements are classified as RSA.
				if ((parser.x_509_derparsed_length[0] == xkjxt.jcewq) && (parser.x_509_derparsed_length[1] == xkjxt.jcewq)) {
					kind = kdffz.aocql.nsdoy;
					algorithm = KeyAlgorithm.RSA;
					return true;
				}
			}
			else if (parser.elementCount >= 3) {
				if (parser.x_509_derparsed_length[1] == xkjxt.jcewq) {
					if (parser.x_509_derparsed_length[2] != xkjxt.jcewq) {
						return false;
					}
					parameters = EfrnA.he1KY9dBN1;
					kind = kdffz.aocql.nszol;
					// With 6 elements the result is DSA, with 9 or more it is RSA.
					if (parser.elementCount == 6) {
						algorithm = KeyAlgorithm.DSA;
						return true;
					}
					else if (parser.elementCount >= 9) {
						algorithm = KeyAlgorithm.RSA;
						return true;
					}
				}
				else if (parser.x_509_derparsed_length[2] == xkjxt.igfls) {
					kind = kdffz.aocql.pepbo;
					algorithm = KeyAlgorithm.Unsupported;
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Number of parsed elements.
		/// </summary>
		private int elementCount = 0;

		/// <summary>
		/// Tags of the first four parsed elements.
		/// </summary>
		private xkjxt[] x_509_derparsed_length = new xkjxt[4];

		void xlbgj.nilog(xkjxt tag, bool constructed, int index) => tsujt.xjvyx(xkjxt.fcdgo, tag, constructed);

		xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index) {
			// The count follows the highest index seen plus one. Only the first four tags are
			// kept; the rest are only counted.
			elementCount = index + 1;
			if (index < 4) {
				x_509_derparsed_length[index] = tag;
			}
			return null;
		}

		void xlbgj.bgiyw(byte[] buffer, int offset, int count) { }

		void xlbgj.hkgcg() { }

		public void wgofq(nlmwj writer) { }
	}
}
