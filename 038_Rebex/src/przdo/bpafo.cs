/*
 * Holds the hash choice for an asymmetric algorithm: an aarbj value, a primary and a secondary
 * name with optional override names, and an optional ffsok provider. Instances are built only by
 * the static factories, each of which fixes the names and the provider for its kind. qdmiq picks
 * one of three parsing paths from an algorithm name. It returns null when the name fits none of
 * them or when its hash part does not parse.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
namespace przdo
{
	[DebuggerDisplay("{ToString()}")]
	internal class bpafo
	{
		private string primaryOverride;

		private string secondaryOverride;

		[xueel]
		private aarbj hashAlgorithm;

		private string secondaryName;

		private string primaryName;

		private ffsok provider;

		public aarbj pkvim => hashAlgorithm;

		public string lfavc
		{
			get
			{
				return secondaryName;
			}
			private set
			{
				secondaryName = value;
			}
		}

		public string lecso
		{
			get
			{
				return primaryName;
			}
			private set
			{
				primaryName = value;
			}
		}

		/// <summary>
		/// Returns the override when one was set, otherwise the primary name; only qdrlz, through
		/// CreateWithOverrides, ever sets overrides.
		/// </summary>
		public string xgrbq
		{
			get
			{
				return primaryOverride ?? lecso;
			}
			private set
			{
				primaryOverride = value;
			}
		}

		public string pmbrg
		{
			get
			{
				return secondaryOverride ?? lfavc;
			}
			private set
			{
				secondaryOverride = value;
			}
		}

		public ffsok whbgx
		{
			get
			{
				return provider;
			}
			private set
			{
				provider = value;
			}
		}

		public bool ffqvq => whbgx != null;

		/// <summary>
		/// Null names become empty strings, so lfavc and lecso never return null; the provider may
		/// stay null, which ffqvq reports as false.
		/// </summary>
		private bpafo(aarbj hash, string primary, string secondary, ffsok hashProvider)
		{
			hashAlgorithm = hash;
			lfavc = secondary ?? string.Empty;
			lecso = primary ?? string.Empty;
			whbgx = hashProvider;
		}

		public override string ToString()
		{
			return roihn.vqpak(bg.ck(65056), pkvim, lfavc, lecso, xgrbq, pmbrg);
		}

		public static bpafo getea(hnlmq algorithm, aarbj hash)
		{
			return Create(bg.ck(65368), bg.ck(65355), hash, new mnbid(algorithm, hash));
		}

		public static bpafo dgdyr(hnlmq algorithm, aarbj hash)
		{
			return Create(bg.ck(65397), bg.ck(65383), hash, kmldt.jcufo);
		}

		public static bpafo qdrlz(aarbj hash)
		{
			return CreateWithOverrides(bg.ck(65296), bg.ck(65287), bg.ck(65329), bg.ck(65287), hash, kmldt.zjxce);
		}

		public static bpafo cuipr(aarbj hash)
		{
			// The provider depends on where hash falls in the aarbj order: values above vtvyw get
			// ffhvr, and vtvyw itself or anything below it gets dyhex.
			ffsok p_ = ((hash > aarbj.vtvyw) ? kmldt.ffhvr : kmldt.dyhex);
			return Create(bg.ck(65312), bg.ck(65491), hash, p_);
		}

		/// <summary>
		/// The three wzsol tests run in order and the first one that accepts the name decides the
		/// path, so a name accepted by several goes to the earliest; null means no test matched.
		/// </summary>
		public static bpafo qdmiq(string name)
		{
			if (wzsol.wizlp(name))
			{
				return ParseFirstKind(name);
			}
			if (wzsol.rkara(name))
			{
				return ParseSecondKind(name);
			}
			if (wzsol.iqpdx(name))
			{
				return ParseThirdKind(name);
			}
			return null;
		}

		private static bpafo ParseSecondKind(string name)
		{
			aarbj? hash = aarbj.kmjkh(name);
			if (hash.HasValue)
			{
				return qdrlz(hash.Value);
			}
			return null;
		}

		private static bpafo ParseFirstKind(string name)
		{
			aarbj? hash = aarbj.kmjkh(name);
			if (hash.HasValue)
			{
				return CreateFirstKind(hash.Value);
			}
			return null;
		}

		/// <summary>
		/// Builds the same names and provider as dgdyr.
		/// </summary>
		private static bpafo CreateFirstKind(aarbj hash)
		{
			return Create(bg.ck(65397), bg.ck(65383), hash, kmldt.jcufo);
		}

		private static bpafo ParseThirdKind(string name)
		{
			aarbj? hash = aarbj.kmjkh(name);
			if (hash.HasValue)
			{
				return cuipr(hash.Value);
			}
			return null;
		}

		private static bpafo Create(string primary, string secondary, aarbj hash, ffsok hashProvider)
		{
			return new bpafo(hash, primary, secondary, hashProvider);
		}

		private static bpafo CreateWithOverrides(string primary, string secondary, string primaryAlias, string secondaryAlias, aarbj hash, ffsok hashProvider)
		{
			return new bpafo(hash, primary, secondary, hashProvider)
			{
				xgrbq = primaryAlias,
				pmbrg = secondaryAlias
			};
		}
	}
}
