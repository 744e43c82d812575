// Written from its caller (vvfjp): an object that carries X.509 extensions.
namespace przdo
{
	internal interface npedv
	{
		ueepd utuhj { get; }
	}
}
