/*
 * Creates a link or a node, or resolves a path, from a name, an ibooq path and kvxfp options.
 */
namespace gnyis;
internal interface IFileNodeFactory
{
    IFileNodeLink CreateLink(string name, ibooq path, kvxfp options);
    fhrvx CreateNode(string name, ibooq path, kvxfp options);
    ibooq ResolvePath(string name, ibooq path, kvxfp options);
}
