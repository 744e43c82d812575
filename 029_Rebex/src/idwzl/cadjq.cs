/*
 * Base for rguyl services whose logger is created for type T.
 */
namespace idwzl{

	internal abstract class cadjq<T>:rguyl
	{
		internal cadjq():base(new ldhut(typeof(T)))
		{
		}
	}
}
