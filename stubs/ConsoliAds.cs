// Stand-in for the ConsoliAds ad SDK, an ad service that is not rebuilt: ShowAd prints the
// placement it was asked to show.

public class ConsoliAds {
	static ConsoliAds instance;

	public static ConsoliAds Instance {
		get { return instance ?? (instance = new ConsoliAds()); }
	}

	public void ShowAd(int sceneIndex) {
		UnityEngine.Engine.Event("ad shown: placement " + sceneIndex);
	}
}
