/*
 * Defines the saved SteamCMD plugin configuration as two nested section stores inside one
 * SettingStore: one section for Steam Workshop access and one for SteamCMD downloads and update
 * checks. Each field carries a WebSetting attribute with a title and a description. Secret values
 * are marked StoreEncrypted. The two account fields also require the SteamWorkshop licence
 * feature. The UpdateCheckMethod enum holds the choice used by the update section.
 */
using ModuleShared;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;

namespace steamcmdplugin;

public class SteamCMDSettings : SettingStore
{
	/// <summary>
	/// Both sections are created by field initialisers, so a new store already holds both sections
	/// with their defaults.
	/// </summary>
	public SteamWorkshopSettings SteamWorkshop = new();
	public SteamCMDUpdateSettings SteamUpdateSettings = new();

	[SettingsGroupName("Steam Workshop:share")]
	[Description("Updates")]
	public class SteamWorkshopSettings : SettingSectionStore
	{
		[WebSetting("Steam Web API key", "Steam Web API key used by the Steam Workshop store when browsing and resolving Workshop items. You can reqeust an API key from the [Steam Community Page](https://steamcommunity.com/dev/apikey). A functioning domain name is not required to obtain the key.", Options = "Password")]
		[StoreEncrypted]
		public string SteamWebApiKey = "";

		/// <summary>
		/// Entries are kept as raw strings, and nothing in this class checks that each one is
		/// numeric.
		/// </summary>
		[WebSetting("Steam Workshop Items", "Item IDs for steam workshop items that should be downloaded/updated when the main application is updated. One per line. Do not use punctuation to separate them.", Order = 1)]
		public List<string> WorkshopItemIDs = new();
	}

	[SettingsGroupName("Steam Downloads:download")]
	[Description("Updates")]
	public class SteamCMDUpdateSettings : SettingSectionStore
	{
		[WebSetting("Automatically Retry On Failure", "Some applications require multiple attempts at an update to actually update correctly (notably those that use App ID 90). If enabled AMP will retry updates on certain error conditions that would normally indicate failure.", Order = 3)]
		public bool AutomaticallyRetryOnFailure;

		/// <summary>
		/// Zero is the documented unlimited value and is also the field default, so downloads are
		/// not throttled until this is set.
		/// </summary>
		[WebSetting("Throttle Downloads", "Limits downloads to a given speed (In megabits/sec) to avoid disrupting other applications. 0 for unlimited.", Unit = "MBits/sec", Order = 5)]
		public int ThrottleDownloadSpeed;

		[WebSetting("Keep SteamCMD Scripts", "If enabled, AMP will keep the SteamCMD scripts it uses to update applications. This can be useful for debugging purposes.", Order = 8)]
		public bool KeepSteamCMDScripts;

		/// <summary>
		/// The default of 5 only matters when AutomaticallyRetryOnFailure is true, and that flag
		/// defaults to false.
		/// </summary>
		[WebSetting("Automatic Retry Count", "How many times AMP should attempt to automatically retry failed updates if 'Automatically retry on failure' is enabled.", Unit = "attempts", Order = 4)]
		public int AutomaticRetryLimit = 5;

		[WebSetting("Update Check Method", "Which method AMP should use to check for application updates, by either comparing the build timestamps, or by comparing the build ID from the application manifest.", Order = 1)]
		public UpdateCheckMethod UpdateCheckMethod = SteamCMDSettings.UpdateCheckMethod.ByBuildID;

		/// <summary>
		/// This is the only field in this section without an Order value.
		/// </summary>
		[WebSetting("Beta Password", "The password to be used for participating in betas via SteamCMD if required.", Options = "Password")]
		[StoreEncrypted]
		public string SteamCMDBetaPassword = "";

		/// <summary>
		/// The username and password are both gated on the SteamWorkshop licence feature, and the
		/// description requires an account without Steam Guard.
		/// </summary>
		[WebSetting("Steam Username", "Pre-supplied username for SteamCMD. Must not have Steam Guard enabled.", Options = "Password", Order = 7)]
		[StoreEncrypted(false)]
		[RequiresFeatures(LicenceFeatures.SteamWorkshop)]
		public string SteamUsername = "";

		[WebSetting("Steam Password", "Pre-supplied password for SteamCMD", Options = "Password", Order = 9)]
		[StoreEncrypted(false)]
		[RequiresFeatures(LicenceFeatures.SteamWorkshop)]
		public string SteamPassword = "";

		[WebSetting("Show Download Speed In Bits", "If enabled, download speeds will be shown in bits per second instead of bytes.", Order = 6)]
		public bool ShowDownloadSpeedInBits = true;

		/// <summary>
		/// Validation defaults to on, and the description notes that a change only takes effect
		/// after an instance restart.
		/// </summary>
		[WebSetting("Validate SteamCMD Downloads", "If enabled, SteamCMD will validate the game files. Disabling can decrease update times and is required for some modded game servers. Requires an instance restart.", Order = 2)]
		public bool SteamCMDValidateDownloads = true;
	}

    /// <summary>
    /// Declaration order makes ByTimestamp the zero value, so an unset field of this type would
    /// mean timestamp checks; the initializer above sets ByBuildID instead.
    /// </summary>
    public enum UpdateCheckMethod
    {
		[EnumDisplayName("By Timestamp", "")]
		ByTimestamp,
		[EnumDisplayName("By Build ID", "")]
		ByBuildID
    }
}
