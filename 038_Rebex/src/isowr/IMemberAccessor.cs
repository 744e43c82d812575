using System.Security.Cryptography.X509Certificates;

namespace isowr;

/// <summary>
/// Access to named values of an object.
/// </summary>
internal interface IMemberAccessor
{
	/// <summary>
	/// The caller picks T; it has to match the named value's type.
	/// </summary>
	T GetValue<T>(object instance, string name);

	void SetValue<T>(object instance, string name, T value);
}
