/*
 * Declares four options, First to Fourth, valued 0 to 3 by default.
 */
namespace tvxml
{
	public enum TransformOption
	{
		First,
		Second,
		Third,
		Fourth
	}
}
