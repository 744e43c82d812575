namespace olruh { internal delegate System.Threading.Tasks.Task<fklxq>ConnectHandler(System.Net.EndPoint targetEndPoint); }
