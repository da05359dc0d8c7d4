/*
 * Runs the two-page how-to-play screen opened from the title menu. Opening it loads the saved
 * language into the labels, swaps the start menu for the how-to root and starts the animation
 * coroutine for page 0. The Left and Right buttons stop any running page animation, move the page
 * index, restart the animation for the new page and refresh the page label and arrow buttons. The
 * page count is taken from the length of SetPageCoroutine, which is 2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

namespace NewYearName{
public class HowToScript : MonoBehaviour {

	public TitleScript LinkTitleScript;	//ＴｉｔｌｅSｃｒｉｐｔへのリンク

	public GameObject HowToRootObj;		//遊びかたルートオブジェクト
	public GameObject StartMenuObj;		//スタートメニュールートオブジェクト
	public GameObject[] HowToObj;		//遊びかたオブジェクト
	public int Language;				//言語

	public GameObject YubiImageRoot;	//手袋の指差し画像のルートオブジェクト
	public GameObject[] YubiImage;		//手袋の指差し画像オブジェクト
	public GameObject YubiImageRoot1;	//手袋の指差し画像のルートオブジェクト１
	public GameObject[] YubiImage1;		//手袋の指差し画像オブジェクト１
	public Text[] HowToText;			//遊びかたテキスト
	public string[] HowToTextJ;			//遊びかたテキスト　日本語
	public string[] HowToTextE;			//遊びかたテキスト　英語
	/// <summary>
	/// One stored handle per page, so StopPageAnim can stop whichever animation is running; its
	/// length also serves as the page count.
	/// </summary>
	Coroutine[] SetPageCoroutine;		//ページごとのコルーチン
	public int PageNum;					//ページ数
	public Text PageText;				//ページ表示テキスト
	public GameObject LeftButtonObj;	//左ボタン
	public GameObject RightButtonObj;	//右ボタン
	public RectTransform[] YubiPos;	//手袋の軌跡１
	public GameObject KeyImageObj;	//鍵画像オブジェクト
	public RectTransform[] KeyPos;	//鍵画像の軌跡
	public GameObject[] BGImageObj;		//BG画像オブジェクト
	public GameObject UseItemImageObj;		//アイテム画像オブジェクト
	public GameObject UseDoorObj;		//ドア画像オブジェクト

	string SaveName = "NewYearSaveName";	//Playerprefsのキーをゲームごとに違う文字列で指定するための変数


	// Use this for initialization
	void Start () {
		HowToRootObj.SetActive(false);
		// Must run before any button handler, since they all index this array.
		SetPageCoroutine=new Coroutine[2];	//ページごとのコルーチン
	}
	
	// Update is called once per frame
	void Update () {
	
	}

//遊びかたボタンを押したとき
	public void PushHowToButton () {
		// Always opens on the first page and starts only that page's animation.
		PageNum=0;
		LinkTitleScript.PlaySound(0,1.0f);
		
		SetLanguage();
		HowToRootObj.SetActive(true);
		StartMenuObj.SetActive(false);
		SetPage();
		SetPageText();
		SetPageCoroutine[0]=StartCoroutine(CoSetPage0());
	}

	/// <summary>
	/// Shows the first background and blinks the two finger images every 0.4 seconds until the
	/// coroutine is stopped.
	/// </summary>
	IEnumerator CoSetPage0(){
		//アイテムを集めてドアに進む
		BGImageObj[0].SetActive(true);
		BGImageObj[1].SetActive(false);
		YubiImage[0].SetActive(true);
		YubiImage[1].SetActive(false);
		while(true){
		yield return new WaitForSeconds(0.4f);
		YubiImage[0].SetActive(false);
		YubiImage[1].SetActive(true);
		yield return new WaitForSeconds(0.4f);
		YubiImage[0].SetActive(true);
		YubiImage[1].SetActive(false);
		}

	}
	/// <summary>
	/// Loops a demo: the finger moves, taps, the key grows and moves, then shrinks into place, the
	/// finger uses the item, and the door image appears. Each pass resets positions, scale and
	/// visibility at the top.
	/// </summary>
	IEnumerator CoSetPage1(){
		//アイテムを集めてドアに進む
		while(true){
		BGImageObj[0].SetActive(false);
		BGImageObj[1].SetActive(true);

			YubiImage1[0].SetActive(true);
			YubiImage1[1].SetActive(false);
		UseItemImageObj.SetActive(false);
		UseDoorObj.SetActive(false);

			KeyImageObj.SetActive(true);
			// Puts the finger at its start point and the key at KeyPos[2] with scale 1, so every
			// loop starts from the same pose.
			YubiImageRoot1.GetComponent<RectTransform>().anchoredPosition=YubiPos[0].anchoredPosition;
			KeyImageObj.GetComponent<RectTransform>().anchoredPosition=KeyPos[2].anchoredPosition;
			KeyImageObj.GetComponent<RectTransform>().localScale=new Vector3(1.0f,1.0f,1.0f);

			float Timer=1.2f;
			float t=0.0f;
			float p=0.0f;
			Vector2 orip=YubiImageRoot1.GetComponent<RectTransform>().anchoredPosition;
			// Mathf.Lerp clamps p to 0..1, so when t overshoots Timer on the last frame the finger
			// still ends exactly on YubiPos[1].
			while(t<Timer){
				t+=Time.deltaTime;
				p=t/Timer;
				Vector2 pos=YubiImageRoot1.GetComponent<RectTransform>().anchoredPosition;
				pos.x=Mathf.Lerp(orip.x,YubiPos[1].anchoredPosition.x,p);
				pos.y=Mathf.Lerp(orip.y,YubiPos[1].anchoredPosition.y,p);
				YubiImageRoot1.GetComponent<RectTransform>().anchoredPosition=pos;
				yield return 0;
			}
			yield return new WaitForSeconds(0.4f);
			YubiImage1[0].SetActive(false);
			YubiImage1[1].SetActive(true);
			yield return new WaitForSeconds(0.4f);
			YubiImage1[0].SetActive(true);
			YubiImage1[1].SetActive(false);

			Timer=0.5f;
			t=0.0f;
			p=0.0f;
			orip=KeyImageObj.GetComponent<RectTransform>().anchoredPosition;
			// Over 0.5 seconds the key scale goes from 1 to 3 (1+p*2) while it moves to KeyPos[0];
			// at halfway, p=0.5, the scale is 2.
			while(t<Timer){
				t+=Time.deltaTime;
				p=t/Timer;
				Vector2 pos=KeyImageObj.GetComponent<RectTransform>().anchoredPosition;
				pos.x=Mathf.Lerp(orip.x,KeyPos[0].anchoredPosition.x,p);
				pos.y=Mathf.Lerp(orip.y,KeyPos[0].anchoredPosition.y,p);
				KeyImageObj.GetComponent<RectTransform>().anchoredPosition=pos;
				Vector3 sc=KeyImageObj.GetComponent<RectTransform>().localScale;
				sc.x=1.0f+p*2.0f;
				sc.y=1.0f+p*2.0f;
				KeyImageObj.GetComponent<RectTransform>().localScale=sc;
				yield return 0;
			}
			yield return new WaitForSeconds(0.5f);

			Timer=1.0f;
			t=0.0f;
			p=0.0f;
			orip=KeyImageObj.GetComponent<RectTransform>().anchoredPosition;
			// Over one second the key scale goes back from 3 to 1 (3-p*2) while it moves to
			// KeyPos[1].
			while(t<Timer){
				t+=Time.deltaTime;
				p=t/Timer;
				Vector2 pos=KeyImageObj.GetComponent<RectTransform>().anchoredPosition;
				pos.x=Mathf.Lerp(orip.x,KeyPos[1].anchoredPosition.x,p);
				pos.y=Mathf.Lerp(orip.y,KeyPos[1].anchoredPosition.y,p);
				KeyImageObj.GetComponent<RectTransform>().anchoredPosition=pos;
				Vector3 sc=KeyImageObj.GetComponent<RectTransform>().localScale;
				sc.x=3.0f-p*2.0f;
				sc.y=3.0f-p*2.0f;
				KeyImageObj.GetComponent<RectTransform>().localScale=sc;
				yield return 0;
			}
			yield return new WaitForSeconds(0.5f);

			Timer=1.0f;
			t=0.0f;
			p=0.0f;
			orip=YubiImageRoot1.GetComponent<RectTransform>().anchoredPosition;
			while(t<Timer){
				t+=Time.deltaTime;
				p=t/Timer;
				Vector2 pos=YubiImageRoot1.GetComponent<RectTransform>().anchoredPosition;
				pos.x=Mathf.Lerp(orip.x,YubiPos[2].anchoredPosition.x,p);
				pos.y=Mathf.Lerp(orip.y,YubiPos[2].anchoredPosition.y,p);
				YubiImageRoot1.GetComponent<RectTransform>().anchoredPosition=pos;
				yield return 0;
			}
			yield return new WaitForSeconds(0.4f);
			YubiImage1[0].SetActive(false);
			YubiImage1[1].SetActive(true);
			yield return new WaitForSeconds(0.4f);
			YubiImage1[0].SetActive(true);
			YubiImage1[1].SetActive(false);
		// The item image appears after the tap at YubiPos[2] and is replaced by the door image
		// after the tap at YubiPos[3].
		UseItemImageObj.SetActive(true);

			Timer=1.0f;
			t=0.0f;
			p=0.0f;
			orip=YubiImageRoot1.GetComponent<RectTransform>().anchoredPosition;
			while(t<Timer){
				t+=Time.deltaTime;
				p=t/Timer;
				Vector2 pos=YubiImageRoot1.GetComponent<RectTransform>().anchoredPosition;
				pos.x=Mathf.Lerp(orip.x,YubiPos[3].anchoredPosition.x,p);
				pos.y=Mathf.Lerp(orip.y,YubiPos[3].anchoredPosition.y,p);
				YubiImageRoot1.GetComponent<RectTransform>().anchoredPosition=pos;
				yield return 0;
			}
			yield return new WaitForSeconds(0.4f);
			YubiImage1[0].SetActive(false);
			YubiImage1[1].SetActive(true);
			yield return new WaitForSeconds(0.4f);
			YubiImage1[0].SetActive(true);
			YubiImage1[1].SetActive(false);
		UseItemImageObj.SetActive(false);
		KeyImageObj.SetActive(false);
		UseDoorObj.SetActive(true);

			// Holds the finished door state for one second before the loop resets.
			yield return new WaitForSeconds(1.0f);

	}
	}

//言語の設定
	void SetLanguage(){
		// Defaults to 0 (Japanese) when no language is saved; any value other than 0 or 1 leaves
		// the labels unchanged. Each of HowToTextJ and HowToTextE needs at least as many entries
		// as HowToText.
		Language=PlayerPrefs.GetInt("Language",0);

		for(int i=0;i<HowToText.Length;i++){
			if(Language==0){		//日本語のとき
				HowToText[i].text=HowToTextJ[i];
			}else if(Language==1){	//英語のとき
				HowToText[i].text=HowToTextE[i];
			}
		}
	}


//とじるボタンを押したとき
	public void PushCloseButton () {
		LinkTitleScript.PlaySound(0,1.0f);

		HowToRootObj.SetActive(false);
		StartMenuObj.SetActive(true);
		StopPageAnim();
	}
//遊びかたの左ボタンを押したとき
	public void PushLeftButton () {
		LinkTitleScript.PlaySound(0,1.0f);

		StopPageAnim();
		PageNum--;
		// Stays on the first page instead of wrapping; only page 0 gets its animation restarted
		// here.
		if(PageNum==(-1)){
			PageNum=0;
		}
		if(PageNum==0){
			SetPageCoroutine[0]=StartCoroutine(CoSetPage0());

		}

		SetPageText();
		SetPage();
	}
//遊びかたの右ボタンを押したとき
	public void PushRightButton () {
		LinkTitleScript.PlaySound(0,1.0f);

		StopPageAnim();
		PageNum++;
		// Going past the last page wraps to 0, but only page 1 starts an animation here.
		if(PageNum==SetPageCoroutine.Length){
			PageNum=0;
		}
		if(PageNum==1){
			SetPageCoroutine[1]=StartCoroutine(CoSetPage1());

		}
		SetPageText();
		SetPage();
	}
//ページアニメーションをストップ
	void StopPageAnim(){
		// Stops every stored handle, not just the current page's, so at most one demo runs after a
		// page change.
		for(int i=0;i<SetPageCoroutine.Length;i++){
			if(SetPageCoroutine[i]!=null){
				StopCoroutine(SetPageCoroutine[i]);
			}
		}
	}
//ページ表示変更
	void SetPageText(){
		// Shows a one-based page, for example "2/2" when PageNum is 1.
		PageText.text=(PageNum+1).ToString()+"/"+SetPageCoroutine.Length;
	}
//ページ
	void SetPage(){
		// Later checks override earlier ones: with two pages, page 1 first shows both arrows, then
		// the last-page check hides Right.
		if(PageNum==0){		//すべて表示の時
			LeftButtonObj.SetActive(false);
			RightButtonObj.SetActive(true);
		}
		if(PageNum>0){		//ストーリー表示の時
			LeftButtonObj.SetActive(true);
			RightButtonObj.SetActive(true);
		}
		if(PageNum==SetPageCoroutine.Length-1){		//ストーリー表示の時
			LeftButtonObj.SetActive(true);
			RightButtonObj.SetActive(false);
		}

	}
}
}
