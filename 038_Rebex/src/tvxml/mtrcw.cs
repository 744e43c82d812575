/*
 * Internal enum of three values, 0 to 2.
 */
namespace tvxml
{
	internal enum mtrcw
	{
		wyuxt,
		
		ecubo,
		
		sjskr
	}
}
