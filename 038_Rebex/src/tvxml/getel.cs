/*
 * Extends bpoub with dromh, which returns a haujl, the type oclbh accepts.
 */
namespace tvxml
{
	internal interface getel : bpoub
	{
		haujl dromh();
	}
}
