/*
 * Holds the eight name lists of an SSH key exchange: key exchange, server host key, and
 * per-direction encryption, MAC and compression lists. Every setter is private, so the lists are
 * set only by the two internal constructors. One constructor stores the caller's arrays as given,
 * and the other clones each array out of a ujtrd instance.
 */
namespace scfmr;

public class SshKexAlgorithmLists
{
	private string[] compressionClientToServer;

	private string[] compressionServerToClient;

	private string[] encryptionClientToServer;

	private string[] encryptionServerToClient;

	private string[] kexAlgorithms;

	private string[] macClientToServer;

	private string[] macServerToClient;

	private string[] serverHostKeyAlgorithms;

	/// <summary>
	/// Each getter returns the stored array itself, not a copy, so a change to an element made
	/// through it is seen by every later reader.
	/// </summary>
	public string[] CompressionClientToServer
	{
		get
		{
			return compressionClientToServer;
		}
		private set
		{
			compressionClientToServer = value;
		}
	}

	public string[] CompressionServerToClient
	{
		get
		{
			return compressionServerToClient;
		}
		private set
		{
			compressionServerToClient = value;
		}
	}

	public string[] EncryptionClientToServer
	{
		get
		{
			return encryptionClientToServer;
		}
		private set
		{
			encryptionClientToServer = value;
		}
	}

	public string[] EncryptionServerToClient
	{
		get
		{
			return encryptionServerToClient;
		}
		private set
		{
			encryptionServerToClient = value;
		}
	}

	public string[] KexAlgorithms
	{
		get
		{
			return kexAlgorithms;
		}
		private set
		{
			kexAlgorithms = value;
		}
	}

	public string[] MacClientToServer
	{
		get
		{
			return macClientToServer;
		}
		private set
		{
			macClientToServer = value;
		}
	}

	public string[] MacServerToClient
	{
		get
		{
			return macServerToClient;
		}
		private set
		{
			macServerToClient = value;
		}
	}

	public string[] ServerHostKeyAlgorithms
	{
		get
		{
			return serverHostKeyAlgorithms;
		}
		private set
		{
			serverHostKeyAlgorithms = value;
		}
	}

	/// <summary>
	/// Stores the given arrays by reference, with no copying and no null check, so a null argument
	/// leaves that list null.
	/// </summary>
	internal SshKexAlgorithmLists(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
	{
		KexAlgorithms = kexAlgorithms;
		ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
		EncryptionClientToServer = encryptionClientToServer;
		EncryptionServerToClient = encryptionServerToClient;
		MacClientToServer = macClientToServer;
		MacServerToClient = macServerToClient;
		CompressionClientToServer = compressionClientToServer;
		CompressionServerToClient = compressionServerToClient;
	}

	/// <summary>
	/// Clone gives each list its own array, so later changes to the ujtrd arrays do not reach this
	/// object; a null source array throws NullReferenceException here.
	/// </summary>
	internal SshKexAlgorithmLists(ujtrd kexInit)
	{
		// Only these assignments fix which ujtrd field feeds which list, for example inrov feeds
		// CompressionClientToServer and kgeyy feeds KexAlgorithms.
		CompressionClientToServer = (string[])kexInit.inrov.Clone();
		CompressionServerToClient = (string[])kexInit.eerka.Clone();
		EncryptionClientToServer = (string[])kexInit.zmqra.Clone();
		EncryptionServerToClient = (string[])kexInit.qbfjh.Clone();
		KexAlgorithms = (string[])kexInit.kgeyy.Clone();
		MacClientToServer = (string[])kexInit.adxmu.Clone();
		MacServerToClient = (string[])kexInit.hwkwu.Clone();
		ServerHostKeyAlgorithms = (string[])kexInit.botdm.Clone();
	}
}
