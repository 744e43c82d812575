using System;

namespace Rebex.SftpServer.YamlConfig
{
	/// <summary>
	/// Execute function or return cached value by a key.
	/// </summary>
	public interface IExecuteOrUseCache
	{
		/// <summary>
		/// Execute 'load' or return cached value associated with a 'key'.
		/// </summary>
		T Do<T>(string key, Func<T> load, Func<T, string> print);
	}
}
