[System.Serializable]
public partial class AdmobBanner : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Defaults only; Unity may replace these serialized fields with values set in the inspector
    /// before Start runs.
    /// </summary>
    public AdmobBanner()
    {
        this.publisherId = "YOUR_ADMOB_AD_UNIT_ID";
        this.refreshRate = 60F;
        this.testDevice = "test_device_code_here";
    }

    public virtual void Start()
    {
        // The fields are read once here, so changing them after Start doesn't reach the observer.
        AdBannerObserver.Initialize(this.publisherId, this.testDevice, this.refreshRate);
    }

    public virtual void Main()
    {
    }
}
