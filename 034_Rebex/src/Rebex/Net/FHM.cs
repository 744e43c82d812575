/*
 * Named values with None at zero, each numbered by its declared position.
 */
namespace Rebex.Net
{
	internal enum FHM
	{
		None,
		Proxy,
		User,
		Cdup,
		Eprt,
		Size,
		Mdtm,
		Dele,
		Xdel,
		Rnfr,
		Mlsd,
		Host,
		Quit,
		Abor,
		Cwd,
		Xcwd,
		Feat,
		Retr,
		Appe,
		Stor,
		Noop,
		Pass
	}
}
