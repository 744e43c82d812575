namespace Rebex {
	internal enum MessageSendState {
		NotProcessed,

		Sent,

		RecipientRejected,
	}

	internal enum ConnectionMode {
		NotSet,
		
		Coupled,
		
		Decoupled,
		
		Standalone,
	}
}
