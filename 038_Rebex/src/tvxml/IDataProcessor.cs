/*
 * Processor that reports its ProcessingMode, with Initialize, Process and Finish methods working
 * over buffer ranges.
 */
namespace tvxml
{
    internal interface IDataProcessor
    {
        ProcessingMode Mode { get; }
        void Initialize(byte[] buffer, int offset, int count, fkvvs settings);
        int Process(byte[] buffer, int offset, int count);
        int Finish();
    }
}
