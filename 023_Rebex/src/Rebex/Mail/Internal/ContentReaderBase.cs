/*
 * Abstract reader that passes its context and settings to ContentReader and requires subclasses to
 * produce a ContentResult.
 */
namespace Rebex.Mail.Internal
{
internal abstract class ContentReaderBase : ContentReader {

    public ContentReaderBase(ReaderContext context, ReaderSettings settings) : base(context, settings) {
    }

    /// <summary>
    /// Each concrete subclass decides how its result is built.
    /// </summary>
    public abstract ContentResult CreateResult();
};
}
