using System.IO;namespace qkgxu;internal interface IReadOnlyAware{bool IsReadOnly{get;}}
