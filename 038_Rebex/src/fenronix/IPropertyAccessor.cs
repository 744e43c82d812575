namespace fenronix
{
	/// <summary>
	/// Gets or sets a value on object p0 under string key p1. The caller's T chooses the value
	/// type.
	/// </summary>
	internal interface IPropertyAccessor
	{
		T GetValue<T>(object p0, string p1);

		void SetValue<T>(object p0, string p1, T p2);
	}
}
