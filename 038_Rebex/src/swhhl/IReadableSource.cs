/*
 * Readable data source that reports whether it can seek, its length and whether it is complete,
 * and hands out a segment reader.
 */
namespace swhhl {

    internal interface IReadableSource {
        ISegmentSource<byte> GetReader();

        bool CanSeek {
            get;
        }

        long Length {
            get;
        }

        bool IsCompleted {
            get;
        }
    }
}
