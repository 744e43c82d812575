/*
 * Groups a record size limit with a fragment length, both set together by the constructor.
 * RecordSize is read-only afterwards, while FragmentLength has a public setter and can be changed
 * later.
 */
namespace axqwa
{
   internal class RecordLimits
   {private RecordSizeLimit recordSize;
private TotalLength fragmentLength;
public RecordSizeLimit RecordSize 
    {
        get
        {
            return recordSize;
        }
        private set
        {
            recordSize = value;
        }
    }
    /// <summary>
/// [optional fragment length]
/// </summary>
public TotalLength FragmentLength 
    {
        get
        {
            return fragmentLength;
        }
        // Public, unlike RecordSize's setter, so the fragment length can be replaced after
        // construction.
        set
        {
            fragmentLength = value;
        }
    }
    public RecordLimits(TotalLength fragmentLength, RecordSizeLimit recordSize) 
    {
        FragmentLength = fragmentLength;
        RecordSize = recordSize;
    }
}
}
