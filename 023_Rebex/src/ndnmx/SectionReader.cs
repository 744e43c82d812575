/*
 * Adds an abstract Read to readers built from a section and logger.
 */
namespace ndnmx
{
    internal abstract class SectionReader : mggqc
    {
        public SectionReader(bskvs section, ijxoq logger)
            : base(section, logger)
        {
        }

        public abstract qokdx Read();
    }
}
