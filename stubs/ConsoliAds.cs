// Stand-in for the ConsoliAds ad SDK, an ad service that is not rebuilt: ShowAd prints and records
// the placement it was asked to show.
using System.Collections.Generic;

public class ConsoliAds {
	static ConsoliAds instance;
	public readonly List<int> shown = new List<int>();

	public static ConsoliAds Instance {
		get { return instance ?? (instance = new ConsoliAds()); }
	}

	public void ShowAd(int sceneIndex) {
		shown.Add(sceneIndex);
		UnityEngine.Engine.Event("ad shown: placement " + sceneIndex);
	}
}
