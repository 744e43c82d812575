using System;

namespace sjqkt
{
	/// <summary>
	/// Disposable store of values by string key.
	/// </summary>
	internal interface urdfn : IDisposable
	{
		void ycrhq(string key, object value);

		T ucakn<T>(string key);
	}
}
