/// <summary>
/// What AdmobBanner hands to the ad plugin: set in its constructor, read in Start.
/// </summary>
public partial class AdmobBanner {
    public string publisherId;
    public string testDevice;
    public float refreshRate;
}
