// Stand-in for the ad service (interstitial and rewarded video ads, through its plugin) that the
// game's ad objects carry: startad's adObject, kupiovin's and advrac's video. It prints what it
// was asked (and when its object is switched on), nothing more.
using UnityEngine;

public class AdService : MonoBehaviour
{
	void OnEnable() => Engine.Say("Ads: " + name + " switched on");
	public void StartInterstitialAd() => Engine.Say("Ads: StartInterstitialAd");
	public void HandleOnRewardedVideoLoaded() => Engine.Say("Ads: HandleOnRewardedVideoLoaded");
}
