// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface IPropertyAccessor
	{
		/// <summary>
		/// Reads and writes named properties as T.
		/// </summary>
		T GetValue<T>(object target, string name);
		void SetValue<T>(object target, string name, T value);
	}
}
