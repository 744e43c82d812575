using System.Collections.Generic;
namespace olruh { internal interface ISessionInfo:enitk {bntmw Context {get;}bsaau Settings {get;}wnzog State {get;}bool IsResumed {get;}raqbf<byte> SessionId {get;}System.Collections.Generic.List<oyyuq> Extensions {get;} } }
