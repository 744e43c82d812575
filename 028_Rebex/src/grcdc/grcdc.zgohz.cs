/*
 * Carries either a channel or an error. Each implicit conversion sets one property and leaves the
 * other at its default, so either value can be returned directly.
 */
namespace grcdc
{
    struct DataChannelResult
    {
        public xlind Channel { get; private set; }
        
        public yggjo Error { get; private set; }
        
        public static implicit operator DataChannelResult(xlind channel)
        {
            return new DataChannelResult { Channel = channel };
        }
        
        public static implicit operator DataChannelResult(yggjo error)
        {
            return new DataChannelResult { Error = error };
        }
    }
}
