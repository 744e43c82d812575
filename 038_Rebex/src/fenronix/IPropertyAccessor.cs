namespace fenronix
{
	/// <summary>
	/// Gets or sets a value on object owner under string key. The caller's T chooses the value
	/// type.
	/// </summary>
	internal interface IPropertyAccessor
	{
		T GetValue<T>(object owner, string key);

		void SetValue<T>(object owner, string key, T value);
	}
}
