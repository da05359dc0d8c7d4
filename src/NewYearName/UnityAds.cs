using UnityEngine;

namespace NewYearName{
	/// <summary>
	/// Plays the interstitial movie before the hint panel on iPhone and Android.
	/// </summary>
	public class UnityAds : MonoBehaviour {
		public HintScript LinkHintScript;

		//アドフリ動画のあとにヒントを開く
		public void SetAdfuri(){
			GameObject AdfriObj = GameObject.Find ("AdfurikunMovieInterstitialUtility");
			if(AdfriObj != null){
				AdfriObj.GetComponent<AdfurikunMovieInterstitialUtility>().playMovieInterstitial();
			}
			LinkHintScript.OpenHint();
		}
	}
}
