namespace qkgxu;internal interface IContextProvider{jmvgh Context{get;}}
