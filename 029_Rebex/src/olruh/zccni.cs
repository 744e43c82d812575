namespace olruh { internal interface IEventSink{void Handle(jvnkx p0); } }
