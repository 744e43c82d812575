/*
 * Chooses an algorithm implementation for a name by trying a fixed chain of providers, asking
 * delegates registered through RegisterResolver first unless nlgdm.xmtxv is set. The resolver list
 * is shared and locked on itself. The first non-null resolver answer wins, so registration order
 * decides precedence. When no provider can create the algorithm, the resulting exception's type
 * depends on the name.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using AsymmetricAlgorithmProviderKind = Rebex.Security.Cryptography.AsymmetricAlgorithmProviderKind;
using AlgorithmSupport = Rebex.Security.AlgorithmSupport;

namespace przdo
{
	/// <summary>
	/// Creates algorithm implementations, consulting registered custom resolvers first.
	/// </summary>
	internal static class AlgorithmFactory
	{
		private static readonly IList<Func<string, object>> resolvers = new List<Func<string, object>>();

		public static void RegisterResolver(Func<string, object> resolver)
		{
			if (resolver == null)
			{
				throw new ArgumentNullException(bg.ck(61857));
			}
			lock (resolvers)
			{
				foreach (Func<string, object> registered in resolvers)
				{
					// Delegate equality compares target and method, so a repeat registration is
					// ignored and nlgdm.qsrlx is not called again.
					if (registered == resolver)
					{
						return;
					}
				}
				resolvers.Add(resolver);
				nlgdm.qsrlx();
			}
		}

		private static object ResolveCustom(string name)
		{
			// Resolvers run under the lock, so a registration from another thread waits until a
			// lookup ends.
			lock (resolvers)
			{
				foreach (Func<string, object> resolver in resolvers)
				{
					// One specific name reaches resolvers as a different name; all others,
					// compared ordinally, pass through unchanged.
					string lookupName = name.Equals(bg.ck(7881), StringComparison.Ordinal) ? bg.ck(7831) : name;
					object instance = resolver(lookupName);
					if (instance != null)
					{
						return instance;
					}
				}
			}
			return null;
		}

		public static AlgorithmSupport GetSupportLevel(string name)
		{
			if (name == null)
			{
				return AlgorithmSupport.None;
			}
			// The first matching check decides; two case-insensitive prefixes report Full before
			// anything else is consulted.
			if (name.StartsWith(bg.ck(7705), StringComparison.OrdinalIgnoreCase))
			{
				return AlgorithmSupport.Full;
			}
			if (name.StartsWith(bg.ck(7709), StringComparison.OrdinalIgnoreCase))
			{
				return AlgorithmSupport.Full;
			}
			// Resolvers and one exact name count only while nlgdm.xmtxv is false; any instance a
			// resolver builds here is discarded.
			if (!nlgdm.xmtxv)
			{
				if (ResolveCustom(name) != null)
				{
					return AlgorithmSupport.Full;
				}
				if (name.Equals(bg.ck(7902), StringComparison.OrdinalIgnoreCase))
				{
					return AlgorithmSupport.Full;
				}
			}
			if (olhpg.mxhfi(name))
			{
				return AlgorithmSupport.Full;
			}
			// Past olhpg's check, a set xrpcj.ozbut or an OS major version below 6 gives None;
			// otherwise jsxqw.undyd decides.
			if (xrpcj.ozbut)
			{
				return AlgorithmSupport.None;
			}
			if (Environment.OSVersion.Version.Major < 6)
			{
				return AlgorithmSupport.None;
			}
			return jsxqw.undyd(name);
		}

		/// <summary>
		/// Returns rather than throws. With nlgdm.xmtxv set, names containing one substring get a
		/// CryptographicException at once; otherwise the flag only picks the message suffix.
		/// </summary>
		private static Exception CreateNotSupportedException(string name)
		{
			string suffix;
			if (nlgdm.xmtxv)
			{
				if (name.IndexOf(bg.ck(7659), StringComparison.OrdinalIgnoreCase) >= 0)
				{
					return new CryptographicException(bg.ck(64262));
				}
				suffix = bg.ck(64477);
			}
			else
			{
				suffix = bg.ck(64402);
			}

			// The first of four substring tests to match gives an InvalidOperationException with
			// the suffix appended; no match gives a NotSupportedException without it.
			if (name.IndexOf(bg.ck(7562), StringComparison.OrdinalIgnoreCase) >= 0)
			{
				return new InvalidOperationException(bg.ck(64419) + suffix);
			}
			if (name.IndexOf(bg.ck(63552), StringComparison.OrdinalIgnoreCase) >= 0)
			{
				return new InvalidOperationException(bg.ck(63566) + suffix);
			}
			if (name.IndexOf(bg.ck(63491), StringComparison.OrdinalIgnoreCase) >= 0)
			{
				return new InvalidOperationException(bg.ck(63492) + suffix);
			}
			if (name.IndexOf(bg.ck(63711), StringComparison.OrdinalIgnoreCase) >= 0)
			{
				return new InvalidOperationException(bg.ck(63686) + suffix);
			}
			return new NotSupportedException(bg.ck(63667));
		}

		public static itggd CreateAlgorithm(string name)
		{
			itggd algorithm = TryCreateAlgorithm(name);
			if (algorithm == null)
			{
				throw CreateNotSupportedException(name);
			}
			return algorithm;
		}

		public static itggd CreateAlgorithm(string name, AsymmetricAlgorithmProviderKind source)
		{
			itggd algorithm;
			// Any runs the full chain and fails with the name-dependent exception. The other kinds
			// try only their own providers. Those kinds, and unknown enum values, fail with one
			// fixed NotSupportedException.
			switch (source)
			{
				case AsymmetricAlgorithmProviderKind.Any:
					return CreateAlgorithm(name);
				case AsymmetricAlgorithmProviderKind.Managed:
					algorithm = hvcsl.tdory(name);
					if (algorithm == null)
					{
						algorithm = kuzbd.sckqn(name);
					}
					break;
				case AsymmetricAlgorithmProviderKind.BCrypt:
					algorithm = paief.cleoe(name);
					break;
				default:
					algorithm = null;
					break;
			}
			if (algorithm == null)
			{
				throw new NotSupportedException(bg.ck(63667));
			}
			return algorithm;
		}

		public static itggd CreateAlternativeAlgorithm(string name)
		{
			if (name == null)
			{
				throw new ArgumentNullException(bg.ck(21189));
			}
			// Returns null rather than throwing when neither provider answers.
			itggd algorithm = paief.cleoe(name);
			if (algorithm == null)
			{
				algorithm = hvcsl.tdory(name);
			}
			return algorithm;
		}

		public static itggd CreateFallbackAlgorithm(string name)
		{
			if (name == null)
			{
				throw new ArgumentNullException(bg.ck(21189));
			}
			itggd algorithm = hvcsl.tdory(name);
			if (algorithm == null)
			{
				algorithm = llpcy.sueuc(name);
			}
			return algorithm;
		}

		public static itggd TryCreateAlgorithm(string name)
		{
			if (name == null)
			{
				throw new ArgumentNullException(bg.ck(21189));
			}
			itggd algorithm = null;
			// A resolver's object is adapted by elpqy.qqdqt; a null result falls through to the
			// built-in providers, tried in order until one answers.
			if (!nlgdm.xmtxv)
			{
				object custom = ResolveCustom(name);
				if (custom != null)
				{
					algorithm = elpqy.qqdqt(name, custom);
				}
			}
			if (algorithm == null)
			{
				algorithm = llpcy.sueuc(name);
			}
			if (algorithm == null)
			{
				algorithm = paief.cleoe(name);
			}
			if (algorithm == null)
			{
				algorithm = olhpg.rilcl(name);
			}
			if (algorithm == null)
			{
				algorithm = swhhl.baxgh.gdqng(name);
			}
			if (algorithm == null)
			{
				algorithm = hvcsl.tdory(name);
			}
			if (algorithm == null)
			{
				algorithm = kuzbd.sckqn(name);
			}
			return algorithm;
		}

		public static eukln GetDefaultProvider()
		{
			// Not gated by nlgdm.xmtxv. A null or non-eukln answer gives a new gjwjg on each call.
			// A resolver-supplied provider first has its assembly passed to nlgdm.mjsgy.
			eukln provider = ResolveCustom(bg.ck(63663)) as eukln;
			if (provider == null)
			{
				return new gjwjg();
			}
			nlgdm.mjsgy(provider.GetType().Assembly);
			return provider;
		}
	}
}
