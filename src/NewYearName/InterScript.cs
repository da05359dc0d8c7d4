/*
 * Drives the interstitial scene that shows on entry. It plays a movie interstitial if the ad
 * object is in the scene and labels three buttons in the saved language. The Escape key and the
 * home button both load the NYTitle scene; the other two buttons open store pages chosen by
 * platform.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace NewYearName{
public class InterScript : MonoBehaviour {

	public Text APSText;	//ほかのアプリで遊ぶテキスト
	string[] APSetumei;		//ほかのアプリで遊ぶ説明
	public Text RevText;	//レビューよろしくテキスト
	string[] RevSetumei;	//レビューよろしく説明
	public Text HomeText;	//ホームに戻るテキスト
	string[] HomeSetumei;	//ホームに戻る説明

	public int Language;	//言語

	public AudioClip[] AudioClipSound;//オーディオクリップ

	string SaveName = "NewYearSaveName";	//Playerprefsのキーをゲームごとに違う文字列で指定するための変数


	// Use this for initialization
	void Start () {
		// Used directly as an index into two-entry arrays below, so it must be 0 or 1.
		Language=PlayerPrefs.GetInt("Language",0);
//インタースクロールセット
		SetInterstitial();

		APSetumei=new string[2];
		APSetumei[0]="ほかの\nアプリ\nで遊ぶ";
		APSetumei[1]="Play\nother\napps";
		APSText.text=APSetumei[Language];

		RevSetumei=new string[2];
		RevSetumei[0]="レビュー\nよろしく\nお願い\nします";
		RevSetumei[1]="Please\nreview";
		RevText.text=RevSetumei[Language];

		HomeSetumei=new string[2];
		HomeSetumei[0]="ホームに\n戻る";
		HomeSetumei[1]="Back to\nHome";
		HomeText.text=HomeSetumei[Language];
	}
	
	// Update is called once per frame
	void Update () {

		// Checked every frame, so holding Escape on Android's back key returns to the title scene.
		if(Input.GetKey(KeyCode.Escape)){
			SceneManager.LoadScene("NYTitle");
		}
	}

//タイトルへもどる
	public void SetLoadTitle(){
//画面を縦に
		Screen.orientation=ScreenOrientation.Portrait;
//ボタン音
		PlaySound(0,1.0f);
		// Orientation and sound are set before loading, since the scene change ends this object.
		SceneManager.LoadScene("NYTitle");
	}

//インタースクロールセット
	public void SetInterstitial(){
		// Looks up the ad object by name and does nothing if it is absent from the scene.
		GameObject AdfriObj = GameObject.Find ("AdfurikunMovieInterstitialUtility");
		if(AdfriObj != null){
			AdfurikunMovieInterstitialUtility MovieInter = AdfriObj.GetComponent<AdfurikunMovieInterstitialUtility>();
			MovieInter.playMovieInterstitial();
		}
	}

//SEを鳴らす
	public void PlaySound(int a,float vol){
		// Plays on this object's AudioSource; a must be a valid index into AudioClipSound.
		GetComponent<AudioSource>().PlayOneShot(AudioClipSound[a],vol);
	}

//他のアプリで遊ぶ
	public void PushApButton(){
		string url="https://play.google.com/store/apps/developer?id=SAMPLE+STUDIO";
		// iPhone gets its store address; every other platform keeps the first one.
		if(Application.platform==RuntimePlatform.IPhonePlayer){
			url="https://itunes.apple.com/us/developer/sample-studio-inc/id0000000000";
		}
		Application.OpenURL(url);
	}

//こちらよりレビュー
	public void PushRevewButton(){
		string url="https://play.google.com/store/apps/details?id=com.example.newyear";
		// As with the other-apps button, only iPhone switches to its own store address.
		if(Application.platform==RuntimePlatform.IPhonePlayer){
			url="https://itunes.apple.com/us/app//id0000000000?mt=8&action=write-review";
		}
		Application.OpenURL(url);
	}

}
}
