namespace velvirex;

// ResultProducerBase abstract class
internal abstract class ResultProducerBase : dtala
{
    // CreateResult
    public abstract dxpux CreateResult();

    // Constructor
    public ResultProducerBase(dlrjx context, ortvc settings) : base(context, settings)
    {
    }
}
