/*
 * Classifies an encoded key by shape without keeping its values. ivrds parses the buffer with this
 * class, which only records the tag class of the first four elements and the last tag seen plus
 * one. It then maps that shape to a key kind and algorithm.
 */
using System.Security.Cryptography;
using hqnnz;
using Rebex.Security.Certificates;

namespace hpcqy
{
	internal class ujfry : dlydf
	{
		private cewxo[] elementTypes = new cewxo[4];

		private int elementCount;

		public static bool ivrds(byte[] buffer, int count, out sajkv.gvtly privateKeyType, out KeyAlgorithm keyAlgorithm, out string hashAlgorithm)
		{
			ujfry parser = new ujfry();
			abptb.mxsdq(parser, buffer, 0, count);
			hashAlgorithm = null;
			keyAlgorithm = KeyAlgorithm.Unsupported;
			privateKeyType = sajkv.gvtly.bdwlh;
			if (parser.elementTypes[0] == cewxo.kcgve)
			{
				if (parser.elementCount < 3)
				{
					return false;
				}
				// This branch needs three leading kcgve elements. Six elements match ndjxo's DSA
				// layout and nine or more match criap's RSA layout; any other count below nine is
				// rejected.
				if (parser.elementTypes[1] == cewxo.kcgve)
				{
					if (parser.elementTypes[2] != cewxo.kcgve)
					{
						return false;
					}
					hashAlgorithm = "";
					privateKeyType = sajkv.gvtly.nemav;
					if (parser.elementCount == 6)
					{
						keyAlgorithm = KeyAlgorithm.DSA;
						return true;
					}
					if (parser.elementCount < 9)
					{
						return false;
					}
					keyAlgorithm = KeyAlgorithm.RSA;
					return true;
				}
				// With a kcgve first element, a non-kcgve second and an eosea third, the result is
				// swpzi. When the first is not kcgve, exactly two elements give rqvnj or bdwlh by
				// the second element's class. hashAlgorithm stays null in these cases.
				if (parser.elementTypes[2] == cewxo.eosea)
				{
					privateKeyType = sajkv.gvtly.swpzi;
					keyAlgorithm = KeyAlgorithm.Unsupported;
					return true;
				}
			}
			else if (parser.elementCount == 2)
			{
				if (parser.elementTypes[1] == cewxo.eosea)
				{
					privateKeyType = sajkv.gvtly.rqvnj;
					keyAlgorithm = KeyAlgorithm.Unsupported;
					return true;
				}
				if (parser.elementTypes[1] == cewxo.hnnvr)
				{
					privateKeyType = sajkv.gvtly.bdwlh;
					keyAlgorithm = KeyAlgorithm.Unsupported;
					return true;
				}
			}
			return false;
		}

		void dlydf.poftn(cewxo tagClass, bool primitive, int tag)
		{
			abptb.pfphs(cewxo.ebsdi, tagClass, primitive);
		}

		dlydf dlydf.tjeyz(cewxo tagClass, bool primitive, int tag)
		{
			// elementCount follows the last tag seen plus one. The tag < 4 check keeps writes
			// inside the four-slot array, so later elements are counted but not typed.
			elementCount = tag + 1;
			if (tag < 4)
			{
				elementTypes[tag] = tagClass;
			}
			return null;
		}

		void dlydf.nsbhq(byte[] buffer, int offset, int count)
		{
		}

		void dlydf.fjdts()
		{
		}

		public void tnvvm(udand w)
		{
		}
	}
}
