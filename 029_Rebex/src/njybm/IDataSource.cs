/*
 * Contract for a source yielding byte data plus end, length and availability flags.
 */
namespace njybm {
    internal interface IDataSource {
        oxcuo<byte> GetData();
        bool IsEnd {
            get;
        }
        long Length {
            get;
        }
        bool IsAvailable {
            get;
        }

    }
}
