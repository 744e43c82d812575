/*
 * Holds static lookups over ealom named groups. The static table gives each group an algorithm id
 * and a parameter: curves, including X25519, get id 6 with a CurveName, and FFDHE groups get id 3
 * with a KeyLength in bits. KeyAgreement uses id 3 to choose its DH path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using mpufw;
using przdo;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;

namespace przdo
{
	internal static class NamedGroupExtensions
	{
		public static howad GetFfdheGroup(this ealom id)
		{
			// Only the five ids 256 through 260 inclusive are cast directly. Every other group
			// returns default(howad), which callers must treat as no FFDHE group.
			if ((int)id >= 256 && (int)id <= 260)
			{
				return (howad)id;
			}
			return default(howad);
		}

		public static inwbp GetGroupParameters(this ealom id)
		{
			inwbp result;
			if (NamedGroupExtensions.groupParameters.TryGetValue(id, out result))
			{
				return result;
			}
			// A group missing from the table throws NotSupportedException rather than returning a
			// default.
			throw new NotSupportedException(roihn.ihwnc(gp.he(42254), xhsyu.qavra(new ealom?(id))));
		}

		/// <summary>
		/// The null check runs at call time because this method returns the Where sequence instead
		/// of using yield. The filter itself runs lazily and keeps only groups with none of the
		/// ealom.ourof bits set.
		/// </summary>
		public static IEnumerable<ealom> WhereStandard(this IEnumerable<ealom> supportedGroups)
		{
			if (supportedGroups == null)
			{
				throw new ArgumentNullException(gp.he(65225));
			}
			return supportedGroups.Where((ealom e) => (e & ealom.ourof) == 0);
		}

		static NamedGroupExtensions()
		{
			Dictionary<ealom, inwbp> dictionary = new Dictionary<ealom, inwbp>();
			dictionary[ealom.Secp256r1] = new inwbp((AsymmetricKeyAlgorithmId)6, new CurveName(gp.he(63599)));
			dictionary[ealom.Secp384r1] = new inwbp((AsymmetricKeyAlgorithmId)6, new CurveName(gp.he(63585)));
			dictionary[ealom.Secp521r1] = new inwbp((AsymmetricKeyAlgorithmId)6, new CurveName(gp.he(63611)));
			dictionary[ealom.BrainpoolP256r1Tls13] = new inwbp((AsymmetricKeyAlgorithmId)6, new CurveName(gp.he(59792)));
			dictionary[ealom.BrainpoolP384r1Tls13] = new inwbp((AsymmetricKeyAlgorithmId)6, new CurveName(gp.he(59872)));
			dictionary[ealom.BrainpoolP512r1Tls13] = new inwbp((AsymmetricKeyAlgorithmId)6, new CurveName(gp.he(59888)));
			dictionary[ealom.X25519] = new inwbp((AsymmetricKeyAlgorithmId)6, new CurveName(gp.he(51765)));
			dictionary[ealom.Ffdhe2048] = new inwbp((AsymmetricKeyAlgorithmId)3, new KeyLength(2048));
			dictionary[ealom.Ffdhe3072] = new inwbp((AsymmetricKeyAlgorithmId)3, new KeyLength(3072));
			dictionary[ealom.Ffdhe4096] = new inwbp((AsymmetricKeyAlgorithmId)3, new KeyLength(4096));
			dictionary[ealom.Ffdhe6144] = new inwbp((AsymmetricKeyAlgorithmId)3, new KeyLength(6144));
			dictionary[ealom.Ffdhe8192] = new inwbp((AsymmetricKeyAlgorithmId)3, new KeyLength(8192));
			NamedGroupExtensions.groupParameters = dictionary;
		}

		public const string NamedGroupNotSupportedMessage = "Named group is not supported ('{0}').";

		private static readonly Dictionary<ealom, inwbp> groupParameters;
	}
}
