using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace NewYearName{
	/// <summary>
	/// Holds the rooms, the labels and the input locks. isMove and isTapStart start false, so input
	/// waits for the opening story.
	/// </summary>
	public class GuiManager : MonoBehaviour {
		public GameObject[] RoomObj;		//部屋オブジェクト
		public GameObject[] RoomUIObj;		//部屋のUIオブジェクト
		public GameObject EffPosObj;		//エフェクト位置オブジェクト
		public GameObject UIRootObj;		//UIルートオブジェクト
		public GameObject TextUiObj;		//ストーリーテキストのパネル
		public Text TapText;				//タップ数テキスト
		public Text TimeText;				//時間テキスト
		public int TapCount;				//タップ数
		public float TimeCount;				//経過時間
		public bool isMove = false;			//操作できるとき
		public bool isTapStart = false;		//ヒントボタンを押せるとき
		public ChangeRoom LinkChangeRoom;
		public PuzzleScript LinkPuzzleScript;
		public SetNativeAd LinkSetNativeAd;
		public SoundScript LinkSoundScript;

		//時間表示 75.4 → "Time : 01:15"
		public void SetTimeText(float t){
			// The cast truncates, and minutes are not capped: 3725 s shows "62:05".
			int sec = (int)t;
			TimeText.text = "Time : " + (sec / 60).ToString("00") + ":" + (sec % 60).ToString("00");
		}
		//開始時の部屋だけを表示
		public void SetStartRoom(){
			for(int i = 0; i < RoomObj.Length; i++){
				// A NazoFlag[0] outside 0 to RoomObj.Length-1 hides every room without an error.
				RoomObj[i].SetActive(i == LinkChangeRoom.NazoFlag[0]);
				RoomUIObj[i].SetActive(i == LinkChangeRoom.NazoFlag[0]);
			}
			LinkSetNativeAd.SetNativeSet();
		}
		//パズルのルートを開き、パネルはすべて閉じる
		public void StartOpenPuzzle(){
			LinkPuzzleScript.PuzzleObj.SetActive(true);
			// The root is opened first, then every panel closes, so no earlier puzzle stays open.
			LinkPuzzleScript.ClosePuzzlePanel();
		}
		//ストーリー終了
		public void TextControllEnd(){
			TextUiObj.SetActive(false);
			// Both locks open together when the story ends; before that, taps and the hint button
			// do nothing.
			isMove = true;
			isTapStart = true;
		}
		//エンディング終了
		public void TextControllGameEnd(){
			TextUiObj.SetActive(false);
			SetReturnTitle();
		}
		//タイトルへもどる
		public void SetReturnTitle(){
			// Portrait is set before the load, so the title opens upright.
			Screen.orientation = ScreenOrientation.Portrait;
			SceneManager.LoadScene("NYTitle");
		}
		//バックメニュー
		public void PushBackMenuGui(){
			LinkSoundScript.PlaySound(0, 1.0f);
			LinkSetNativeAd.QuitNativeAd();
		}
		public void SetNativeRoom(int st){
			LinkSetNativeAd.SetPlayNativeAd(st);
		}
		//サウンド設定
		public void SetMuteFalse(){
			LinkSoundScript.GetComponent<AudioSource>().mute = false;
		}
	}
}
