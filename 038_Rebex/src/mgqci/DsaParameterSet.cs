/*
 * Holds the three DSA domain integers so a decoder can fill them by index: aetci checks the outer
 * type, qqbti hands out the child for index 0, 1 or 2, and dngqb rejects the set if index 2 was
 * never requested. Decode runs this over raw bytes and returns DSAParameters.
 */
using global::System;
using global::System.Security.Cryptography;

namespace mgqci;

/// <summary>
/// DSA domain parameters (P, Q and G).
/// </summary>
internal class DsaParameterSet : gifnp
{
	/// <summary>
	/// Set only when index 2 is requested, so input that never reaches the generator fails in
	/// dngqb.
	/// </summary>
	private bool generatorRead;

	private readonly staoz prime;

	private readonly staoz subprime;

	private readonly staoz generator;

	internal DsaParameterSet()
	{
		prime = new staoz();
		subprime = new staoz();
		generator = new staoz();
	}

	internal DsaParameterSet(staoz p, staoz q, staoz g)
	{
		prime = p;
		subprime = q;
		generator = g;
	}

	public DSAParameters ToDsaParameters()
	{
		DSAParameters result = default(DSAParameters);
		result.P = staoz.yrbng(prime.gbluq);
		result.Q = staoz.yrbng(subprime.gbluq);
		result.G = staoz.yrbng(generator.gbluq);
		return result;
	}

	void gifnp.aetci(ajqdk actualType, bool constructed, int index)
	{
		sxpjq.hubbn(ajqdk.qtloy, actualType, constructed);
	}

	gifnp gifnp.qqbti(ajqdk actualType, bool constructed, int index)
	{
		switch (index)
		{
		case 0:
			return prime;
		case 1:
			return subprime;
		case 2:
			generatorRead = true;
			return generator;
		default:
			// Any index past 2 has no matching field and yields null.
			return null;
		}
	}

	void gifnp.ydetz(byte[] buffer, int offset, int count)
	{
	}

	void gifnp.dngqb()
	{
		if (!generatorRead)
		{
			throw new CryptographicException(ay.bs(629));
		}
	}

	/// <summary>
	/// Exports this instance to a sequence.
	/// </summary>
	/// <param name="sequence">The sequence.</param>
	public void kolbc(okktv sequence)
	{
		sequence.hujgc(new gifnp[3] { prime, subprime, generator });
	}

	internal static DSAParameters Decode(byte[] data)
	{
		DsaParameterSet parameterSet = new DsaParameterSet();
		sxpjq.gdmxy(parameterSet, data);
		DSAParameters result = parameterSet.ToDsaParameters();
		// J is (P - 1) / Q computed on the decoded integers; for example P = 23 and Q = 11 give J
		// = 2.
		result.J = ((gzazo.utiwk(result.P) - (gzazo)1) / gzazo.utiwk(result.Q)).igbyp(false);
		return result;
	}
}
