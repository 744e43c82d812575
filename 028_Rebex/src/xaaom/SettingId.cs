/*
 * Numeric keys, starting at one, for settings looked up through IServerModuleContext.GetSetting.
 */
namespace xaaom {
	internal enum SettingId:int {
		SftpMaxVersion = 1,
		SftpMaxSendQueueLength = 2,
		SftpUnixCharTransformLimit = 3,
		SftpMaximumHandlesPerFile = 4,
		SftpMaximumHandlesPerConnection = 5,
		SftpCharacterTransformLimit = 6,
		SftpZeroByteReadDetectionEnabled = 7
	}
}
