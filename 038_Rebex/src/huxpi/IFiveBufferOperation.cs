/*
 * Disposable operation run over five zrluy<byte> arguments that returns an int.
 */
namespace huxpi;
internal interface IFiveBufferOperation : System.IDisposable
{
int Execute(zrluy<byte> first, zrluy<byte> second, zrluy<byte> third, zrluy<byte> fourth, zrluy<byte> fifth);
}
