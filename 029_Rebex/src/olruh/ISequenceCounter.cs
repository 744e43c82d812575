namespace olruh { internal interface ISequenceCounter{ulong SequenceNumber {get;} } }
