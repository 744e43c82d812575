/*
 * Describes a key exchange setup. It holds a classic algorithm id with either an encapsulate or a
 * decapsulate delegate, or ML-KEM information only, or both for a hybrid case. Each constructor
 * sets the Has/Uses/IsHybrid flags to match the parts it receives, so callers can test the flags
 * instead of checking delegates for null.
 */
using Rebex.Security.Cryptography;
using System;

namespace tvxml;

internal class avpkw
{
	private aqiic mlKemAlgorithmInfo;

	private bool hasDecapsulateFunction;

	private AsymmetricKeyAlgorithmId? algorithmId;

	private fxlqg decapsulateFunction;

	private hpjab encapsulateFunction;

	private bool hasEncapsulateFunction;

	private bool usesMlKem;

	private bool isHybrid;

	public aqiic MlKemAlgorithmInfo
	{
		get
		{
			return mlKemAlgorithmInfo;
		}
		private set
		{
			mlKemAlgorithmInfo = value;
		}
	}

	public bool HasDecapsulateFunction
	{
		get
		{
			return hasDecapsulateFunction;
		}
		private set
		{
			hasDecapsulateFunction = value;
		}
	}

	public AsymmetricKeyAlgorithmId? AlgorithmId
	{
		get
		{
			return algorithmId;
		}
		private set
		{
			algorithmId = value;
		}
	}

	public fxlqg DecapsulateFunction
	{
		get
		{
			return decapsulateFunction;
		}
		private set
		{
			decapsulateFunction = value;
		}
	}

	public hpjab EncapsulateFunction
	{
		get
		{
			return encapsulateFunction;
		}
		private set
		{
			encapsulateFunction = value;
		}
	}

	public bool HasEncapsulateFunction
	{
		get
		{
			return hasEncapsulateFunction;
		}
		private set
		{
			hasEncapsulateFunction = value;
		}
	}

	public bool UsesMlKem
	{
		get
		{
			return usesMlKem;
		}
		private set
		{
			usesMlKem = value;
		}
	}

	public bool IsHybrid
	{
		get
		{
			return isHybrid;
		}
		set
		{
			isHybrid = value;
		}
	}

	/// <summary>
	/// Encapsulate-only form. UsesMlKem and IsHybrid are not assigned here, so they keep their
	/// default value of false.
	/// </summary>
	public avpkw(AsymmetricKeyAlgorithmId algorithmId, hpjab encapsulateFunction)
	{
		AlgorithmId = algorithmId;
		EncapsulateFunction = encapsulateFunction;
		HasEncapsulateFunction = true;
		HasDecapsulateFunction = false;
	}

	/// <summary>
	/// Decapsulate-only classic form with no ML-KEM information.
	/// </summary>
	public avpkw(AsymmetricKeyAlgorithmId algorithmId, fxlqg decapsulateFunction)
	{
		AlgorithmId = algorithmId;
		DecapsulateFunction = decapsulateFunction;
		HasDecapsulateFunction = true;
		HasEncapsulateFunction = false;
		IsHybrid = false;
	}

	/// <summary>
	/// ML-KEM-only form. It sets AlgorithmId to null and sets neither delegate.
	/// </summary>
	public avpkw(aqiic mlKemAlgorithmInfo)
	{
		if (mlKemAlgorithmInfo == null)
		{
			throw new ArgumentNullException("mlKemAlgorithmInfo");
		}
		MlKemAlgorithmInfo = mlKemAlgorithmInfo;
		AlgorithmId = null;
		UsesMlKem = true;
		HasDecapsulateFunction = false;
		HasEncapsulateFunction = false;
		IsHybrid = false;
	}

	/// <summary>
	/// Hybrid form, and the only constructor that sets IsHybrid to true. It requires both a
	/// decapsulate delegate and ML-KEM information.
	/// </summary>
	public avpkw(AsymmetricKeyAlgorithmId algorithmId, fxlqg decapsulateFunction, aqiic mlKemAlgorithmInfo)
	{
		if (mlKemAlgorithmInfo == null)
		{
			throw new ArgumentNullException("mlKemAlgorithmInfo");
		}
		AlgorithmId = algorithmId;
		DecapsulateFunction = decapsulateFunction;
		HasDecapsulateFunction = true;
		HasEncapsulateFunction = false;
		MlKemAlgorithmInfo = mlKemAlgorithmInfo;
		UsesMlKem = true;
		IsHybrid = true;
	}
}
