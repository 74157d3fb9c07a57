// Stand-in for the ads service, which is not rebuilt here: it shows no ad and prints what would be
// shown.
using UnityEngine;

public enum GameState {
	MENU
}

public class OBMENOAdsManager : MonoBehaviour {
	public static OBMENOAdsManager Instance;

	void Awake() {
		Instance = this;
	}

	public void ShowPopupAd(GameState state) {
		Debug.Log("Ads: popup ad for " + state);
	}

	public void ShowAd(GameState state) {
		Debug.Log("Ads: ad for " + state);
	}

	public void ShowMoreGames() {
		Debug.Log("Ads: more games");
	}
}
