/*
 * Validates poyko data; the method returns nothing, so any rejection has to come from the call
 * itself.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace velmetor
{
	internal interface IKeyValidator
	{
		void Validate(poyko data);
	}
}
