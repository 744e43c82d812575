/*
 * Wraps an algorithm descriptor found by name and produces key handlers from it. cleoe returns
 * null when the name is unsupported or no descriptor is found. Each interface method gets a fresh
 * jsxqw from the descriptor and initializes it without a key, with a public key or with a private
 * key.
 */
namespace przdo;

using System.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using AlgorithmSupport = Rebex.Security.AlgorithmSupport;

internal class paief : itggd
{
	private readonly rdrqi descriptor;

	private paief(rdrqi key)
	{
		descriptor = key;
	}

	public static itggd? cleoe(string naming)
	{
		if (jsxqw.undyd(naming) == default(AlgorithmSupport))
		{
			return null;
		}

		rdrqi? obj = rdrqi.hbtgb(naming, false);

		if (obj == null)
		{
			return null;
		}

		return new paief(obj);
	}

	ehhym itggd.fnzri()
	{
		jsxqw key = descriptor.vuavi();

		key.ngtvv();

		return key;
	}

	ehhym itggd.fgemb(ltojo sender)
	{
		jsxqw key = descriptor.vuavi();

		key.kxexs(sender);

		return key;
	}

	ehhym itggd.beycr(bbaen destination)
	{
		jsxqw key = descriptor.vuavi();

		key.keqrw(destination);

		return key;
	}
}
