/*
 * Checks that opening an AdmobBanner scene passes the banner's settings to the plugin.
 */
using Xunit;

public class AdmobBannerTest : Scenes {
	[Fact]
	public void StartedBannerHandsItsValuesToThePlugin() {
		Assert.Contains("ad banner YOUR_ADMOB_AD_UNIT_ID test device test_device_code_here every 60 s", Open("AdmobBanner"));
	}
}
