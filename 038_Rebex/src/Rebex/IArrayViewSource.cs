namespace Rebex
{
	/// <summary>
	/// Anything that can present its items as an <see cref="ArrayView{T}"/>.
	/// </summary>
	internal interface IArrayViewSource<T>
	{
		ArrayView<T> AsArrayView { get; }
	}
}
