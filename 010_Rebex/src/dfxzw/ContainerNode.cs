/*
 * Defines a subclass that adds no members and only forwards its constructor arguments.
 */
namespace dfxzw;

/// <summary>
/// Callers may omit options, and null is then passed to the base.
/// </summary>
internal class ContainerNode(ybnlr owner, osewi path, bckad parent, exqlq options = null) : fpsqk(owner, path, parent, options)
{
}
