/*
 * Shows paged text hints for the player's current puzzle stage, in Japanese or English, and counts
 * how often hints are opened. SetHintText must have filled the hint table before any panel method
 * reads it. A hint-button press is accepted only while GuiManager allows taps. It bumps and saves
 * the count, then either goes through the UnityAds link on iPhone and Android or calls OpenHint
 * directly. OpenHint picks a stage with SetHintLevel and shows page one; the Next and Back buttons
 * page through it. CloaseHint hides the panel and re-enables taps one frame later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

namespace NewYearName{
public class HintScript : MonoBehaviour {

	public Sprite[] Hint0;			//うごかせる置き石の謎１４
	public Sprite[] Hint1;			//竹を切る
	public Sprite[] Hint2;			//切り傷２
	public Sprite[] Hint3;			//とりいの左右を変える
	public Sprite[] Hint4;			//自販機にあるお茶を飲む
	public Sprite[] Hint5;			//湯のみに金のアイテムをはめる
	public Sprite[] Hint6;			//四段重におかし１８をはめる
	public Sprite[] Hint7;			//たけのとうろうにアイテムをはめる
	public Sprite[] Hint8;			//絵馬から9ます鍵の謎をみつける
	public Sprite[] Hint9;			//扇のかたちからアイテムをみつける
	public Sprite[] Hint10;			//２つのかたちからアイテムをみつける
	public Sprite[] Hint11;			//自販機の４けたの数字の秘密をみつける
	public Sprite[] Hint12;			//こまの謎２１
	public Sprite[] Hint13;			//ゲットした３０のアイテムをつかう４
	public Sprite[] Hint14;			//もちをとうろうにあてはめる
	public Sprite[] Hint15;

	public GameObject HintPanel;	//ヒントパネルオブジェクト
	public UnityAds LinkUnityAds;	//Adfuriスクリプトへのリンク
	public ChangeRoom LinkChangeRoom;//ChangeRoomスクリプトへのリンク
	public GuiManager LinkGuiManager;	//GuiManagerスクリプトへのリンク
	public TextController LinkTextController;//TextControllerスクリプトへのリンク
	public int HintLevel;			//現在の場所でのヒントのレベル
	public Text PageText;			//ページ表示テキスト
	public GameObject NextButton;			//ページ送りボタン
	public GameObject PreButton;					//ページ戻りボタン
	public int PageNum;				//ヒントのページ数
	public int PageLeng=1;			//ヒントのページ数の合計
	public int HintCount;			//ヒントを開いた数
	public Text HintText;			//ヒントを開いた数テキスト
	public GameObject HintPanelTextObj;	//ヒントパネルのテキストオブジェクト
	
	/// <summary>
	/// Indexed as [language][stage][page], where the language index is TextController.LanguageMode
	/// and the stage index is HintLevel.
	/// </summary>
	private string[][][] HintPanelText;	//ヒントのテキスト
	string SaveName = "NewYearSaveName";	//Playerprefsのキーをゲームごとに違う文字列で指定するための変数


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	//ヒントセット
	public void SetHintText(){
		// Rebuilds the whole table on each call with 50 stage slots per language; only stages 0
		// through 20 are filled, so the rest stay null.
		HintPanelText=new string[2][][];
		HintPanelText[0]=new string[50][];
		HintPanelText[1]=new string[50][];
		//0
		HintPanelText[0][0]=new string[]{"床の置き石を動かそう。\n動くのは２つあるよ。",
			"刀の鍵の→の下から\nI,B,Q,Q,Z\nと入力",
			"日本刀をゲット！",};
		//1
		HintPanelText[0][1]=new string[]{"日本刀で切れる\n竹があるよ。",
			"竹の中の\n金のアイテムをゲット！"};
		//2
		HintPanelText[0][2]=new string[]{"鳥居の右の\n 梅の花の色をチェック。",
			"桐箱の梅の鍵の\nヒントだよ。",
			"左上から時計回りに\n白赤黒黒金白と入力",
			"梅の箱の中の\n 金のアイテムをゲット！"};
		//3
		HintPanelText[0][3]=new string[]{"賽銭箱の鍵のヒントは\n赤い鳥居にあるよ。",
			"鳥居の左右の獅子を\n賽銭箱の絵と\n同じ向きにしよう。",
			"獅子のヒントは\n賽銭箱に描かれている。",
			"賽銭箱の中の\n金のアイテムをゲット！"};
		//4
		HintPanelText[0][4]=new string[]{"自販機のヒントは\n自販機にあるよ。",
			"ペットボトルを\n５つタップ。",
			"お茶をゲット！"};
		//5
		HintPanelText[0][5]=new string[]{"お茶を湯のみに\n注いでみよう。",
			"急須の中の\n金のアイテムをゲット！"};
		//6
		HintPanelText[0][6]=new string[]{"重箱をチェック。\n金のアイテムを\nあてはめよう。",
			"部屋の中にある\n４ケタの数字を\n入力しよう。",
			"重箱から\nみかんをゲット！"};
		//7
		HintPanelText[0][7]=new string[]{"竹のそばに\n何かのヒントがあるよ。",
			"灯ろうの鍵に\nあてはめてみよう。",
			"灯ろうの中から\nアイテムをゲット！"};
		//8
		HintPanelText[0][8]=new string[]{"9マスの鍵のヒントは\n絵馬をチェック。",
			"絵馬の左下隅の\nはんこに注目。",
			"2018の周りに\n梅、肉球、こま、\n七宝のはんこを\n絵馬と同じに並べよう。",
			"灯ろうの中から\nまりのアイテムをゲット！"};
		//9
		HintPanelText[0][9]=new string[]{"出入り口の左の\n短冊をチェック。",
			"扇形の鍵に\nボタンの高さに\n注意して\n短冊の模様を\nあわせよう。",
			"扇形の\n壁掛けの中の\nまりのアイテムを\nゲット！"};
		//10
		HintPanelText[0][10]=new string[]{"赤い紙袋の鍵は\n壁の掛け軸がヒント。",
			"一の線を壁掛けと\n同じにしよう。",
			"紙袋の中の箱の鍵は\nちょうちんの柄がヒント。",
			"箱の中から\nまりのアイテムを\nゲット！"};
		//11
		HintPanelText[0][11]=new string[]{"飲み物がのった桶の鍵は\n自販機がヒント。",
			"左から\n527と入力",
			"桶の中の餅を\nゲット！"};
		//12
		HintPanelText[0][12]=new string[]{"赤い桶の鍵は\nテーブルの上の\nコマがヒント。",
			"ひものついた餅ゲット！"};
		//13
		HintPanelText[0][13]=new string[]{"集めた\nまりのアイテムを\n扇にあてはめよう。",
			"扇の下kから\n小さい鍵をゲット！"};
		//14
		HintPanelText[0][14]=new string[]{"鳥居の下の台の上に\n鏡餅をセットしよう。",
			"小さい鍵を使って\n脱出の鍵をゲット！"};
		//15
		HintPanelText[0][15]=new string[]{"靴下の形の鍵は、\n暖炉の上の靴下をチェック。",
			"左から\n緑・赤・ベージュ",
			"雪だるまの\nクッキーをゲット！"};
		//16
		HintPanelText[0][16]=new string[]{"お風呂のアヒルの謎は\n浮かんでいるアヒルの\n向きがヒント。",
			"アヒルのくちばしの向きを\nピンク＝左\n白＝上\n緑＝右\n黄＝下",
			"手袋の\nクッキーをゲット！"};
		//17
		HintPanelText[0][17]=new string[]{"３つ並んだドアの\n中央のドアの鍵は、",
			"大きなテーブルにある\nロウソクの色がヒント。",
			"花の右から時計回りに\n赤・黄・緑・赤・赤・黄・緑",
			"赤いフック棒をゲット！",
			"階段の上にある\n赤い鍵をゲット！"};
		//18
		HintPanelText[0][18]=new string[]{"赤い扉に集めた\nクッキーをあてはめて、\n赤い鍵を使おう。",
			"雪の\nクッキーをゲット！"};
		//19
		HintPanelText[0][19]=new string[]{"２階の右のドアの鍵は、\n星のリースがヒント。",
			"赤、黄、緑の\n星の数をチェック。",
			"赤＝６\n黄＝５\n緑＝７",
			"石の鍵をゲット！"};
		//20
		HintPanelText[0][20]=new string[]{"石の鍵を使って\n暖炉の扉を開けよう。",
			"煙突をのぼって\n脱出の鍵をゲット！"};

		//1
		//0
		HintPanelText[1][0]=new string[]{"Tap&move 2 stones\non the floor.",
			"To get the\nJapanese sword,\ninput\nI,B,Q,Q,Z",
			"Get\n the Japanese sword!"};
		//1
		HintPanelText[1][1]=new string[]{"Cut the bamboo!",
			"Get\na gold item!"};
		//2
		HintPanelText[1][2]=new string[]{"Check the flower\nmotifs near\nthe red gate.",
			"They're the hint\nfor the wood box.",
			"From left top,\nclockwise,\nWRBBGW",
			"Get\na gold item!"};
		//3
		HintPanelText[1][3]=new string[]{"Check the red gate.",
			"Turn the sculptures\nand change the buttons\nto black.",
			"Then input\nthe 3 buttons as\nthe red gate hint.",
			"Get\nthe gold item!"};
		//4
		HintPanelText[1][4]=new string[]{"Check the vending machine.",
			"Tap 5 pet bottles.",
			"Get\nthe green tea bottle!"};
		//5
		HintPanelText[1][5]=new string[]{"Pour green tea\ninto the cup.",
			"Get\nthe gold item!"};
		//6
		HintPanelText[1][6]=new string[]{"Check the painted\nblack box and\nput the gold items. ",
			"Find 4 digit number\nin the room\nand input.",
			"Get\na mandarin orange!"};
		//7
		HintPanelText[1][7]=new string[]{"Check around the\nbamboo tree.",
			"There's a hint for\ntall stone lantern.",
			"Get the item from\nthe tall stone lantern!"};
		//8
		HintPanelText[1][8]=new string[]{"Check ema plates\nwith dog design.",
			"Check left bottom\nstamps of each plate.",
			"Input folwer,\nfootmark etc.\naround 2018.",
			"Get the item from\nthe small stone lantern!"};
		//9
		HintPanelText[1][9]=new string[]{"Check the motifs\nbesides the main door.",
			"Check the hight and\ncolor design.\nImput to the fan.",
			"Get the item from\nthe fan flame!"};
		//10
		HintPanelText[1][10]=new string[]{"Chack the hanging scroll\nwith line and circle.",
			"Input the same line\nto the red bag key!",
			"Check the hanging\nlanterns and\nthe desings.",
			"Input to the box\nin the red bag."};
		//11
		HintPanelText[1][11]=new string[]{"Check the vending\nmachine.",
			"Input 527\nfor the brown backet.",
			"Get\nthe large rice cake!"};
		//12
		HintPanelText[1][12]=new string[]{"Check the tops\non the table.",
			"Input the colors\n of the tops\nfor the red bucket.",
			"Get\n the small rice cake\n with ribbon!"};
		//13
		HintPanelText[1][13]=new string[]{"Put the pink items\nto the fan flame.",
			"Get the small key!"};
		//14
		HintPanelText[1][14]=new string[]{"Set the rice cakes\nand orange under\nthe red gate.",
			"Get the main key!"};
		//15
		HintPanelText[1][15]=new string[]{"For the socks shape lock,\ncheck the socks above\nthe fireplace.",
			"Green・Red・Beige",
			"Get the snowman cookie!"};
		//16
		HintPanelText[1][16]=new string[]{"Check the ducks\nin the bathtub.",
			"Change the duck's\ndirection.\nP=Left,W=Up,\nG=Right,Y=Down",
			"Get the mitten cookie!"};
		//17
		HintPanelText[1][17]=new string[]{"Check the candles\non the dining table.",
			"Go to the center one\nof 3 doors.","Start flower's right,\nclockwise,\n RYGRRYG.",
			"Get a red fook!",
			"Get a red key\nabove the stairs!"};
		//18
		HintPanelText[1][18]=new string[]{"Put cookies on\nthe red door.\nUse the red key.",
			"Get the snow flake cookie!"};
		//19
		HintPanelText[1][19]=new string[]{"Check the wreath with stars!",
			"Check each color and numbers. ",
			"Red=6\nYellow=5\nGreen=7",
			"Get the stone key!"};
		//20
		HintPanelText[1][20]=new string[]{"Use the stone key\nand open the fence.",
			"Going up the chimney\nand get the key!"};
	}

//ヒントボタンを押したとき
	public void PushHintButton () {
		// Taps are accepted only while isTapStart is set; clearing it here blocks repeated presses
		// until CloaseHint sets it again.
		if(!LinkGuiManager.isTapStart)	return;
		LinkGuiManager.isTapStart=false;
		
		// Both keys get the same count, with SaveName appended so each game keeps its own value.
		HintCount++;
		HintText.text="Hint : "+HintCount;
		PlayerPrefs.SetInt("HintCount"+SaveName, HintCount);
		PlayerPrefs.SetInt("HintCountBak"+SaveName, HintCount);

		// On iPhone and Android the hint goes through the UnityAds link instead, so OpenHint is
		// reached from there rather than from here.
		if(Application.platform==RuntimePlatform.IPhonePlayer || Application.platform==RuntimePlatform.Android){
			LinkUnityAds.SetAdfuri();	//アドフリインスタンス化

		}else{
			OpenHint();	//ヒント表示
		}
	}
//バックメニューボタンを押したとき
	public void PushBackMenu () {
		LinkGuiManager.PushBackMenuGui();
		LinkGuiManager.SetReturnTitle();
	}
//ヒントパネルを開く
	public void OpenHint(){
		SetHintLevel();
		HintPanel.SetActive(true);	//ヒントパネル開く
		// With no stage found the panel is closed again right after opening, so SetHintPanelText
		// never indexes HintPanelText with -1 and the hint button is re-enabled.
		if(HintLevel==-1){
			CloaseHint();
		}else{
			SetHintPanelText();
		}
	}
//ヒントパネルで現在の場所の最初のテキストをセット
	public void SetHintPanel(Sprite[] p){
		// Always shows page 0 of the current stage, so HintLevel must already be 0 or more.
		HintPanelTextObj.GetComponent<Text>().text=HintPanelText[LinkTextController.LanguageMode][HintLevel][0];
	}
//ヒントパネルで現在の場所のテキストをセット
	public void SetHintPanelText(){
		// Resets the panel to the first page; for a 4-page stage the label reads "1/4".
		PageText.text="1"+"/"+HintPanelText[LinkTextController.LanguageMode][HintLevel].Length.ToString();	//ヒントページ表示
		// Next is hidden first and shown again only when the stage has more than one page; Back is
		// always hidden on page one.
		NextButton.SetActive(false);
		if(HintPanelText[LinkTextController.LanguageMode][HintLevel].Length>1){
			NextButton.SetActive(true);
		}
		PreButton.SetActive(false);
		PageNum=0;
		// PageLeng stores the page count of the current language and stage so the paging buttons
		// can clamp against it.
		PageLeng=HintPanelText[LinkTextController.LanguageMode][HintLevel].Length;

		HintPanelTextObj.GetComponent<Text>().text=HintPanelText[LinkTextController.LanguageMode][HintLevel][0];
	}
//ヒントページ　ＮＥＸＴボタン
	public void PushNextButton(){
		// Clamps at the last page, so an extra press keeps PageNum at PageLeng-1; with PageLeng 3,
		// going from index 1 to 2 shows "3/3" and hides Next.
		PageNum++;
		if(PageNum==PageLeng){
			PageNum=PageLeng-1;
		}
		PageText.text=""+(PageNum+1)+"/"+PageLeng;	//ヒント表示更新
		// Back becomes visible as soon as a page after the first is shown.
		if(PageNum>0){
			PreButton.SetActive(true);
		}
		if(PageNum==PageLeng-1){
			NextButton.SetActive(false);
		}
		HintPanelTextObj.GetComponent<Text>().text=HintPanelText[LinkTextController.LanguageMode][HintLevel][PageNum];
	}
//ヒントページ　ＢＡＣＫボタン
	public void PushPreButton(){
		// Clamps at 0; going from index 1 to 0 shows "1/N", hides Back and shows Next again if
		// there is more than one page.
		PageNum--;
		if(PageNum<0){
			PageNum=0;
		}
		PageText.text=""+(PageNum+1)+"/"+PageLeng;	//ヒント表示更新
		if(PageNum==0){
			PreButton.SetActive(false);
		}
		if(PageNum<PageLeng-1){
			NextButton.SetActive(true);
		}
		HintPanelTextObj.GetComponent<Text>().text=HintPanelText[LinkTextController.LanguageMode][HintLevel][PageNum];
	}

//ヒントパネルを閉じる
	public void CloaseHint(){
		// Runs before the panel is hidden; this is also the path taken when OpenHint finds no
		// stage.
		LinkGuiManager.SetNativeRoom(0);
		HintPanel.SetActive(false);	//ヒントパネル閉じる
		StartCoroutine(CoCloaseHint());
	}
	/// <summary>
	/// Waits one frame before allowing taps again, so taps stay blocked for the rest of the current
	/// frame.
	/// </summary>
	IEnumerator CoCloaseHint(){
		yield return 0;
		LinkGuiManager.isTapStart=true;
	}

//現在の場所でのヒントのレベルをセット
	public void SetHintLevel(){
		// Stays -1 when none of the checked flags is 0.
		HintLevel=-1;
		// Checks run from the latest stage down to the earliest, and each match overwrites the
		// previous one, so the lowest stage whose flag is 0 wins. For example, with NazoFlag[4]
		// nonzero and both NazoFlag[6] and NazoFlag[65] at 0, the result is 1.
		if(LinkChangeRoom.NazoFlag[65]==0)		//小さな鍵があるとき
		{
			HintLevel=14;
		}
		if(LinkChangeRoom.NazoFlag[58]==0)		//最後の部屋で脱出できるとき
		{
			HintLevel=13;
		}
		if(LinkChangeRoom.NazoFlag[60]==0)		//最後の部屋でまりを三つ並べているとき
		{
			HintLevel=12;
		}
		if(LinkChangeRoom.NazoFlag[53]==0)		//音楽室でいちまつ模様の餅を持っているとき
		{
			HintLevel=11;
		}

		if(LinkChangeRoom.NazoFlag[51]==0)		//玄関でアイテムを持っているとき
		{
			HintLevel=10;
		}

		if(LinkChangeRoom.NazoFlag[48]==0)		//おじいちゃんの部屋でダッシュ模様の餅を持っているとき
		{
			HintLevel=9;
		}
		if(LinkChangeRoom.NazoFlag[46]==0)		//竹林でまりを持っているとき
		{
			HintLevel=8;
		}
		if(LinkChangeRoom.NazoFlag[44]==0)		//さなえちゃんの部屋でＢでまりを持っているとき
		{
			HintLevel=7;
		}
		if(LinkChangeRoom.NazoFlag[42]==0)		//みかんを持っているとき
		{
			HintLevel=6;
		}
		if(LinkChangeRoom.NazoFlag[35]==0)		//きもの脱衣所でお茶を持っているとき
		{
			HintLevel=5;
		}
		if(LinkChangeRoom.NazoFlag[33]==0)		//お茶を持っているとき
		{
			HintLevel=4;
		}
		if(LinkChangeRoom.NazoFlag[26]==0)		//日本刀を持っているとき
		{
			HintLevel=3;
		}

		if(LinkChangeRoom.NazoFlag[8]==0)		//動く石で梅の箱を開けたとき
		{
			HintLevel=2;
		}
		if(LinkChangeRoom.NazoFlag[6]==0)		//床をタップして画面が明るくなったとき
		{
			HintLevel=1;
		}
		if(LinkChangeRoom.NazoFlag[4]==0)		//ゲーム開始時
		{
			HintLevel=0;
		}
	}


	//画面の向きを縦に
	public void ScreenOrientationPortrait(){
		// Forces portrait orientation one second after the call rather than immediately.
		StartCoroutine(CoScreenOrientationPortrait());
	}
	IEnumerator CoScreenOrientationPortrait(){
		yield return new WaitForSeconds(1.0f);
		Screen.orientation=ScreenOrientation.Portrait;
	}



//サウンド設定
	public void SetMuteFalseSendGuiM(){
		// Forwards the sound setting to GuiManager.
		LinkGuiManager.SetMuteFalse();
	}
}
}
