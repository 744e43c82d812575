using Rebex.Security.Cryptography;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using static cf;

namespace Rebex.Net.Servers.Core;

public class ServerUser
{
	private string name;

	/// <summary>
	/// Set only by the copy constructor, so GetOriginal returns the source for copies and the
	/// object itself otherwise.
	/// </summary>
	private readonly ServerUser original;

	private byte[] salt;

	private byte[] passwordHash;

	private const HashingAlgorithmId HashAlgorithm = HashingAlgorithmId.SHA256;

	private string virtualRoot;

	private KeyValuePair<string, string>[] mappings;

	public string Name
	{
		get
		{
			return name;
		}
		private set
		{
			name = value;
		}
	}

	/// <summary>
	/// The local folder served to the user as "/", or null when the user has no file system.
	/// </summary>
	public string VirtualRoot => virtualRoot;

	/// <summary>
	/// The local folders served to the user, by virtual path ("/" is the virtual root); none when the
	/// user has no file system.
	/// </summary>
	public IReadOnlyList<KeyValuePair<string, string>> Mappings => mappings ?? Array.Empty<KeyValuePair<string, string>>();

	internal ServerUser GetOriginal()
	{
		return original ?? this;
	}

	public ServerUser(string userName, string password)
	{
		if (userName == null)
		{
			throw new ArgumentNullException(cu(19917));
		}
		Name = userName;
		// A null password leaves no hash, and CheckPassword then always returns false.
		if (password != null)
		{
			SetPassword(password);
		}
	}

	/// <summary>
	/// A user whose file system is the existing local folder virtualRoot (an absolute path).
	/// </summary>
	public ServerUser(string userName, string password, string virtualRoot)
		: this(userName, password, new[] { new KeyValuePair<string, string>("/", virtualRoot ?? throw new ArgumentNullException("virtualRoot")) })
	{
	}

	/// <summary>
	/// A user whose file system is the existing local folders mapped at virtual paths ('/'-separated);
	/// the folder mapped at "/" is the virtual root.
	/// </summary>
	public ServerUser(string userName, string password, IEnumerable<KeyValuePair<string, string>> mappings)
		: this(userName, password)
	{
		if (mappings == null)
		{
			throw new ArgumentNullException("mappings");
		}
		List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
		foreach (KeyValuePair<string, string> mapping in mappings)
		{
			if (!Path.IsPathRooted(mapping.Value) || !Directory.Exists(mapping.Value))
			{
				throw new ArgumentException("A mapped folder is not an existing absolute directory path.", "mappings");
			}
			list.Add(new KeyValuePair<string, string>(mapping.Key, Path.GetFullPath(mapping.Value)));
			if (mapping.Key == "/")
			{
				virtualRoot = Path.GetFullPath(mapping.Value);
			}
		}
		this.mappings = list.ToArray();
	}

	/// <summary>
	/// The copy shares the salt and hash arrays with the source rather than cloning them.
	/// </summary>
	internal ServerUser(ServerUser source)
	{
		original = source;
		Name = source.Name;
		salt = source.salt;
		passwordHash = source.passwordHash;
		virtualRoot = source.virtualRoot;
		mappings = source.mappings;
	}

	public void SetPassword(string password)
	{
		byte[] bytes = Encoding.UTF8.GetBytes(password);
		using HashingAlgorithm hmac = new HashingAlgorithm(HashingAlgorithmId.SHA256);
		// A fresh 64-byte salt on every call, so setting the same password twice gives different
		// hashes.
		salt = CryptoHelper.GetRandomBytes(64);
		hmac.KeyMode = HashingAlgorithmKeyMode.HMAC;
		hmac.SetKey(salt);
		passwordHash = hmac.ComputeHash(bytes);
	}

	public bool CheckPassword(string password)
	{
		if (password == null)
		{
			return false;
		}
		if (passwordHash == null)
		{
			return false;
		}
		byte[] bytes = Encoding.UTF8.GetBytes(password);
		using HashingAlgorithm hmac = new HashingAlgorithm(HashingAlgorithmId.SHA256);
		hmac.KeyMode = HashingAlgorithmKeyMode.HMAC;
		hmac.SetKey(salt);
		byte[] hash = hmac.ComputeHash(bytes);
		// Stops at the first mismatch, so the time taken depends on how many leading bytes match.
		for (int i = 0; i < hash.Length; i++)
		{
			if (passwordHash[i] != hash[i])
			{
				return false;
			}
		}
		return true;
	}

	public override string ToString()
	{
		return Name;
	}
}
