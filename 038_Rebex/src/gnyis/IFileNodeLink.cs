/*
 * A file node that points to a Target node and can create educk reader and writer objects.
 */
namespace gnyis;
internal interface IFileNodeLink: IFileNode
{
    IFileNode Target { get; }
    IFileNode ResolveTarget();
    educk CreateReader();
    educk CreateWriter();
}
