/*
 * hwmtl cipher that accepts gremh options through the same Configure signature as
 * IConfigurableAeadTransform.
 */
namespace gnyis;

interface IConfigurableCipher : hwmtl, dmtes, System.IDisposable
{
	void Configure(gremh options);
}
