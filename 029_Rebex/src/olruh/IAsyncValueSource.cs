namespace olruh { internal interface IAsyncValueSource{System.Threading.Tasks.Task<int>ReadAsync();string Name {get;} } }
