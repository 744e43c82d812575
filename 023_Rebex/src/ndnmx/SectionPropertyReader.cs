/*
 * Lets subclasses supply a section's value through the abstract Result property, which Read
 * returns each call.
 */
namespace ndnmx
{
    internal abstract class SectionPropertyReader : SectionReader
    {
        public SectionPropertyReader(bskvs section, ijxoq logger)
            : base(section, logger)
        {
        }

        public abstract qokdx Result { get; }

        public override qokdx Read()
        {
            return this.Result;
        }
    }
}
