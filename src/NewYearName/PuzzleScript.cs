/*
 * Runs eleven dial-combination puzzles on UI panels. PushPanelOpenButton picks a panel by index.
 * It refuses to open when GuiManager.isMove is false or when that puzzle's ChangeRoom.NazoFlag
 * entry is already 1; otherwise it zeroes the puzzle's dials, shows the panel and locks the room
 * UI. Each Push...Button call steps one dial and swaps its sprite. The matching OK handler
 * compares every dial with a fixed combination: a match hides the panel, asks ChangeRoom to change
 * room and restores the room UI, and a mismatch only plays a sound. PushCloseButton undoes the
 * lock without checking anything.
 */
using UnityEngine;
using UnityEngine.UI;

namespace NewYearName
{
/// <summary>
/// Holds links to other scene components plus, for each puzzle, dial Images, sprite arrays and an
/// int array of current dial positions. The methods below read and write these arrays by matching
/// indices.
/// </summary>
public class PuzzleScript : MonoBehaviour 
{
		
	/// <summary>
	/// isMove works as a lock. Opening a panel needs it true and sets it false, and closing or
	/// solving sets it true again. UIRootObj and RoomUIObj are also read from this link.
	/// </summary>
	public GuiManager LinkGuiManager;				// GuiManagerへのLink
	public ItemBox LinkItemBox;						// ItemBoxへのLink
	/// <summary>
	/// Supplies NazoFlag, whose entries gate each puzzle and whose entry 0 picks the room UI in
	/// SetImageRayCast. It also supplies SetChangeRoom and RoomChangeNum, which a solved puzzle
	/// sets.
	/// </summary>
	public ChangeRoom LinkChangeRoom;
	/// <summary>
	/// Every sound helper at the bottom of the class calls PlaySound on this reference.
	/// </summary>
	public SoundScript LinkSoundScript;
			
	public GameObject PuzzleObj;
	/// <summary>
	/// Indexed by panelNum 0 to 10. Each OK handler hides the same index its open branch uses (0
	/// for Katana up to 10 for Koma), so the order of this array must follow that mapping.
	/// </summary>
	public GameObject[] PanelObj;

	//01刀
	public GameObject[] NYKatanaButton;
	/// <summary>
	/// One Image per dial. Dial i takes its sprite from array A when i is 0, B when i is 1 and so
	/// on, so the number of lettered arrays caps how many dials are drawn.
	/// </summary>
	public GameObject[] NYKatanaImage;
	/// <summary>
	/// Every Katana dial wraps at the length of this A array, so arrays B to E need at least as
	/// many sprites. The combination needs index 8, so A needs at least 9 sprites to reach it.
	/// </summary>
	public Sprite[]   NYKatanaSpriteA;
	public Sprite[]   NYKatanaSpriteB;
	public Sprite[]   NYKatanaSpriteC;
	public Sprite[]   NYKatanaSpriteD;
	public Sprite[]   NYKatanaSpriteE;
	/// <summary>
	/// Current sprite index per dial, reset to 0 when the panel opens. The OK check reads indices 0
	/// to 4, so the array needs at least five entries.
	/// </summary>
	public int[] NYKatana;

	//02梅
	public GameObject[] NYUmeButton;
	public GameObject[] NYUmeImage;
	public Sprite[]   NYUmeSpriteA;
	public Sprite[]   NYUmeSpriteB;
	public Sprite[]   NYUmeSpriteC;
	public Sprite[]   NYUmeSpriteD;
	public Sprite[]   NYUmeSpriteE;
	public Sprite[]   NYUmeSpriteF;
	/// <summary>
	/// Ume dial positions. The OK check reads indices 0 to 5 and needs values up to 3.
	/// </summary>
	public int[] NYUme;

	//03猿
	public GameObject[] NYSaiButton;
	public GameObject[] NYSaiImage;
	public Sprite[]   NYSaiSpriteA;
	public Sprite[]   NYSaiSpriteB;
	public Sprite[]   NYSaiSpriteC;
	/// <summary>
	/// Sai dial positions. The OK check needs 8 on dial 0, so NYSaiSpriteA must hold at least 9
	/// sprites.
	/// </summary>
	public int[] NYSai;
	
	//07重運
	public GameObject[] NYJyuButton;
	public GameObject[] NYJyuImage;
	public Sprite[]   NYJyuSpriteA;
	public Sprite[]   NYJyuSpriteB;
	public Sprite[]   NYJyuSpriteC;
	public Sprite[]   NYJyuSpriteD;
	/// <summary>
	/// Jyu dial positions. Dial 1 must reach 10, so the wrap length taken from NYJyuSpriteA must be
	/// at least 11.
	/// </summary>
	public int[] NYJyu;	

	//08頭
	public GameObject[] NYTouButton;
	public GameObject[] NYTouImage;
	public Sprite[]   NYTouSpriteA;
	public Sprite[]   NYTouSpriteB;
	public Sprite[]   NYTouSpriteC;
	public int[] NYTou;

	//09はんか
	public GameObject[] NYHanButton;
	public GameObject[] NYHanImage;
	public Sprite[]   NYHanSpriteA;
	public Sprite[]   NYHanSpriteB;
	public Sprite[]   NYHanSpriteC;
	public Sprite[]   NYHanSpriteD;
	public Sprite[]   NYHanSpriteE;
	public Sprite[]   NYHanSpriteF;
	public Sprite[]   NYHanSpriteG;
	public Sprite[]   NYHanSpriteH;
	/// <summary>
	/// Han dial positions, eight of them. The combination uses values from 1 to 4.
	/// </summary>
	public int[] NYHan;

	//11notってあるお菓子箱
	public GameObject[] NYOugiButton;
	public GameObject[] NYOugiImage;
	public Sprite[]   NYOugiSpriteA;
	public Sprite[]   NYOugiSpriteB;
	public Sprite[]   NYOugiSpriteC;
	public Sprite[]   NYOugiSpriteD;
	public int[] NYOugi;
	
	//12一ほど小さめの箱	
	public GameObject[] NYIchiButton;
	public GameObject[] NYIchiImage;
	public Sprite[]   NYIchiSpriteA;
	public Sprite[]   NYIchiSpriteB;
	public Sprite[]   NYIchiSpriteC;
	public int[] NYIchi;
	
	//13箱
	public GameObject[] NYHakoButton;
	public GameObject[] NYHakoImage;
	public Sprite[]   NYHakoSpriteA;
	public Sprite[]   NYHakoSpriteB;
	public Sprite[]   NYHakoSpriteC;
	public Sprite[]   NYHakoSpriteD;
	public int[] NYHako;
	
	//14かんかん
	public GameObject[] NYCanButton;
	public GameObject[] NYCanImage;
	public Sprite[]   NYCanSpriteA;
	public Sprite[]   NYCanSpriteB;
	public Sprite[]   NYCanSpriteC;
	public int[] NYCan;	

	//15こまめ
	public GameObject[] NYKomaButton;
	public GameObject[] NYKomaImage;
	public Sprite[]   NYKomaSpriteA;
	public Sprite[]   NYKomaSpriteB;
	public Sprite[]   NYKomaSpriteC;
	public Sprite[]   NYKomaSpriteD;
	public Sprite[]   NYKomaSpriteE;
	public Sprite[]   NYKomaSpriteF;
	public int[] NYKoma;	
	// Use this for initialization
	void Start () 
	{
	
	}

	// Update is called once per frame
	void Update ()
	{
	}

	public void OpenBoxPanel(int a)
	{
	}

	//いろんなパネルを閉じる。
	public void ClosePuzzlePanel()
	{
		// Hides every panel but leaves isMove, the room raycasts and UIRootObj untouched, so it
		// does not undo what PushPanelOpenButton locks.
		for (int i = 0; i < PanelObj.Length; i++)
		{
			PanelObj[i].SetActive(false); 
		}
	}
	//いろんなパネルの開く
	public void PushPanelOpenButton(int panelNum)
	{
		// While a panel is open isMove is false, so a second open call returns here and cannot
		// stack a panel on top.
		if (LinkGuiManager.isMove == false)
			return;

		//000 //15こまめ
		if (panelNum == 10) 
		{
			// Each branch returns before any reset, sound or activation when its NazoFlag entry is
			// 1. The entry checked is the same index the matching OK handler passes to
			// SetChangeRoom on success.
			if (LinkChangeRoom.NazoFlag[59] == 1)
				return;

			// Zeroes each dial and shows sprite 0. A dial past index 5 would get its value zeroed
			// but no sprite update, since the switch has no case for it.
			for (int i = 0; i < NYKoma.Length; ++i)
			{
				NYKoma[i] = 0;
				switch (i)
				{
				case 0:
					NYKomaImage[i].GetComponent<Image>().sprite = NYKomaSpriteA[NYKoma[i]];
					break;
				case 1:
					NYKomaImage[i].GetComponent<Image>().sprite = NYKomaSpriteB[NYKoma[i]];
					break;
				case 2:
					NYKomaImage[i].GetComponent<Image>().sprite = NYKomaSpriteC[NYKoma[i]];
					break;
				case 3:
					NYKomaImage[i].GetComponent<Image>().sprite = NYKomaSpriteD[NYKoma[i]];
					break;
				case 4:
					NYKomaImage[i].GetComponent<Image>().sprite = NYKomaSpriteE[NYKoma[i]];
					break;
				case 5:
					NYKomaImage[i].GetComponent<Image>().sprite = NYKomaSpriteF[NYKoma[i]];
					break;
				}
			}
		}
		//000 //14かんかん
		if (panelNum == 9) 
		{
			if (LinkChangeRoom.NazoFlag[52] == 1)
			return;

			// Same reset pattern as above, with three dials drawn from the A, B and C arrays.
			for (int i = 0; i < NYCan.Length; ++i)
			{
				NYCan[i] = 0;
				switch (i)
				{
				case 0:
					NYCanImage[i].GetComponent<Image>().sprite = NYCanSpriteA[NYCan[i]];
					break;
				case 1:
					NYCanImage[i].GetComponent<Image>().sprite = NYCanSpriteB[NYCan[i]];
					break;
				case 2:
					NYCanImage[i].GetComponent<Image>().sprite = NYCanSpriteC[NYCan[i]];
					break;
				}
			}
		}
		//000 //13箱
		if (panelNum == 8) 
		{
			if (LinkChangeRoom.NazoFlag[50] == 1)
			return;

			for (int i = 0; i < NYHako.Length; ++i)
			{
				NYHako[i] = 0;
				switch (i)
				{
				case 0:
					NYHakoImage[i].GetComponent<Image>().sprite = NYHakoSpriteA[NYHako[i]];
					break;
				case 1:
					NYHakoImage[i].GetComponent<Image>().sprite = NYHakoSpriteB[NYHako[i]];
					break;
				case 2:
					NYHakoImage[i].GetComponent<Image>().sprite = NYHakoSpriteC[NYHako[i]];
					break;
				case 3:
					NYHakoImage[i].GetComponent<Image>().sprite = NYHakoSpriteD[NYHako[i]];
					break;
				}
			}
		}
		//000 //12一ほど小さめの箱
		if (panelNum == 7) 
		{
			if (LinkChangeRoom.NazoFlag[49] == 1)
			return;
			for (int i = 0; i < NYIchi.Length; ++i)
			{
				NYIchi[i] = 0;
				switch (i)
				{
				case 0:
					NYIchiImage[i].GetComponent<Image>().sprite = NYIchiSpriteA[NYIchi[i]];
					break;
				case 1:
					NYIchiImage[i].GetComponent<Image>().sprite = NYIchiSpriteB[NYIchi[i]];
					break;
				case 2:
					NYIchiImage[i].GetComponent<Image>().sprite = NYIchiSpriteC[NYIchi[i]];
					break;
				}
			}
		}
		//000 //11notってあるお菓子箱
		if (panelNum == 6) 
		{
			if (LinkChangeRoom.NazoFlag[47] == 1)
			return;
			for (int i = 0; i < NYOugi.Length; ++i)
			{
				NYOugi[i] = 0;
				switch (i)
				{
				case 0:
					NYOugiImage[i].GetComponent<Image>().sprite = NYOugiSpriteA[NYOugi[i]];
					break;
				case 1:
					NYOugiImage[i].GetComponent<Image>().sprite = NYOugiSpriteB[NYOugi[i]];
					break;
				case 2:
					NYOugiImage[i].GetComponent<Image>().sprite = NYOugiSpriteC[NYOugi[i]];
					break;
				case 3:
					NYOugiImage[i].GetComponent<Image>().sprite = NYOugiSpriteD[NYOugi[i]];
					break;
				}
			}
		}
		//000 //09はんか
		if (panelNum == 5) 
		{
			if (LinkChangeRoom.NazoFlag[45] == 1)
			return;
			for (int i = 0; i < NYHan.Length; ++i)
			{
				NYHan[i] = 0;
				switch (i)
				{
				case 0:
					NYHanImage[i].GetComponent<Image>().sprite = NYHanSpriteA[NYHan[i]];
					break;
				case 1:
					NYHanImage[i].GetComponent<Image>().sprite = NYHanSpriteB[NYHan[i]];
					break;
				case 2:
					NYHanImage[i].GetComponent<Image>().sprite = NYHanSpriteC[NYHan[i]];
					break;
				case 3:
					NYHanImage[i].GetComponent<Image>().sprite = NYHanSpriteD[NYHan[i]];
					break;
				case 4:
					NYHanImage[i].GetComponent<Image>().sprite = NYHanSpriteE[NYHan[i]];
					break;
				case 5:
					NYHanImage[i].GetComponent<Image>().sprite = NYHanSpriteF[NYHan[i]];
					break;
				case 6:
					NYHanImage[i].GetComponent<Image>().sprite = NYHanSpriteG[NYHan[i]];
					break;
				case 7:
					NYHanImage[i].GetComponent<Image>().sprite = NYHanSpriteH[NYHan[i]];
					break;
				}
			}
		}
		//000 //08頭
		if (panelNum == 4) 
		{
			if (LinkChangeRoom.NazoFlag[43] == 1)
			return;
			for (int i = 0; i < NYTou.Length; ++i)
			{
				NYTou[i] = 0;
				switch (i)
				{
				case 0:
					NYTouImage[i].GetComponent<Image>().sprite = NYTouSpriteA[NYTou[i]];
					break;
				case 1:
					NYTouImage[i].GetComponent<Image>().sprite = NYTouSpriteB[NYTou[i]];
					break;
				case 2:
					NYTouImage[i].GetComponent<Image>().sprite = NYTouSpriteC[NYTou[i]];
					break;
				}
			}	
		}
		//000 //07重運
		if (panelNum == 3) 
		{
			// This branch also returns when NazoFlag[40] is 0. The panel opens only while entry 40
			// is nonzero and entry 41 is not 1.
			if (LinkChangeRoom.NazoFlag[41] == 1 || LinkChangeRoom.NazoFlag[40] == 0)
			return;
			for (int i = 0; i < NYJyu.Length; ++i)
			{
				NYJyu[i] = 0;
				switch (i)
				{
				case 0:
					NYJyuImage[i].GetComponent<Image>().sprite = NYJyuSpriteA[NYJyu[i]];
					break;
				case 1:
					NYJyuImage[i].GetComponent<Image>().sprite = NYJyuSpriteB[NYJyu[i]];
					break;
				case 2:
					NYJyuImage[i].GetComponent<Image>().sprite = NYJyuSpriteC[NYJyu[i]];
					break;
				case 3:
					NYJyuImage[i].GetComponent<Image>().sprite = NYJyuSpriteD[NYJyu[i]];
					break;
				}
			}	
		}
		//000 //03猿
		if (panelNum == 2) 
		{
			if (LinkChangeRoom.NazoFlag[25] == 1)
			return;
			for (int i = 0; i < NYSai.Length; ++i)
			{
				NYSai[i] = 0;
				switch (i)
				{
				case 0:
					NYSaiImage[i].GetComponent<Image>().sprite = NYSaiSpriteA[NYSai[i]];
					break;
				case 1:
					NYSaiImage[i].GetComponent<Image>().sprite = NYSaiSpriteB[NYSai[i]];
					break;
				case 2:
					NYSaiImage[i].GetComponent<Image>().sprite = NYSaiSpriteC[NYSai[i]];
					break;
				}
			}	
		}
		//000 //02梅
		if (panelNum == 1) 
		{
			if (LinkChangeRoom.NazoFlag[7] == 1)
			return;
			for (int i = 0; i < NYUme.Length; ++i)
			{
				NYUme[i] = 0;
				switch (i)
				{
				case 0:
					NYUmeImage[i].GetComponent<Image>().sprite = NYUmeSpriteA[NYUme[i]];
					break;
				case 1:
					NYUmeImage[i].GetComponent<Image>().sprite = NYUmeSpriteB[NYUme[i]];
					break;
				case 2:
					NYUmeImage[i].GetComponent<Image>().sprite = NYUmeSpriteC[NYUme[i]];
					break;
				case 3:
					NYUmeImage[i].GetComponent<Image>().sprite = NYUmeSpriteD[NYUme[i]];
					break;
				case 4:
					NYUmeImage[i].GetComponent<Image>().sprite = NYUmeSpriteE[NYUme[i]];
					break;
				case 5:
					NYUmeImage[i].GetComponent<Image>().sprite = NYUmeSpriteF[NYUme[i]];
					break;
				}
			}	
		}
		//000 //01刀
		if (panelNum == 0) 
		{
			if (LinkChangeRoom.NazoFlag[3] == 1)
				return;
			for (int i = 0; i < NYKatana.Length; ++i)
			{
				NYKatana[i] = 0;
				switch (i)
				{
				case 0:
					NYKatanaImage[i].GetComponent<Image>().sprite = NYKatanaSpriteA[NYKatana[i]];
					break;
				case 1:
					NYKatanaImage[i].GetComponent<Image>().sprite = NYKatanaSpriteB[NYKatana[i]];
					break;
				case 2:
					NYKatanaImage[i].GetComponent<Image>().sprite = NYKatanaSpriteC[NYKatana[i]];
					break;
				case 3:
					NYKatanaImage[i].GetComponent<Image>().sprite = NYKatanaSpriteD[NYKatana[i]];
					break;
				case 4:
					NYKatanaImage[i].GetComponent<Image>().sprite = NYKatanaSpriteE[NYKatana[i]];
					break;
				}
			}
		}
		// These lines run only when none of the branches above returned. A panelNum above 10
		// skips every reset and still tries PanelObj[panelNum].
		PushPuzzleOpenSound ();

		// 開くパネル
		PanelObj[panelNum].SetActive(true);
		// Cleared after the panel shows. The next open call then returns at the isMove check until
		// a close or a solved combination sets it true again.
		LinkGuiManager.isMove = false;

		//クリック処理をoff
		SetImageRayCast(false);
		// SetImageRayCast reads the current room from NazoFlag[0], so that room's images stop
		// taking clicks while the panel is up. The root UI is hidden as well.
		LinkGuiManager.UIRootObj.SetActive(false);
	}
	//いろんなパネルを閉じるボタン
	public void PushCloseButton(int panelNum)
	{
		// Closes without checking the dials. Their values stay as they are until the next open
		// resets them to 0.
		PushPuzzleCloseSound ();
		// 閉じるパネル
		PanelObj[panelNum].SetActive(false);
		// Restores the lock, raycasts and root UI in the reverse order of opening. panelNum is not
		// range checked here either.
		LinkGuiManager.isMove = true;
		
		//クリック処理をon
		SetImageRayCast(true);
		LinkGuiManager.UIRootObj.SetActive(true);
	}

	//000 //15こまめ
	public  void PushNYKomaButton(int i)
	{
		//SE
		PushPuzzleButtonSound ();
		
		// i is the dial index from the button, and it must be below NYKoma.Length. Each
		// tap moves the dial forward by one and wraps back to 0.
		NYKoma[i] += 1;
		// The wrap uses NYKomaSpriteA.Length for all six dials. Example with 3 sprites in A: a
		// dial at 2 becomes 3, equals Length and resets to 0, so it cycles 0, 1, 2, 0. Arrays B to
		// F therefore need at least that many sprites.
		if (NYKoma[i] == NYKomaSpriteA.Length)
		{
			NYKoma[i] = 0;
		}
		switch (i)
		{
		case 0:
			NYKomaImage[i].GetComponent<Image>().sprite = NYKomaSpriteA[NYKoma[i]];
			break;
		case 1:
			NYKomaImage[i].GetComponent<Image>().sprite = NYKomaSpriteB[NYKoma[i]];
			break;
		case 2:
			NYKomaImage[i].GetComponent<Image>().sprite = NYKomaSpriteC[NYKoma[i]];
			break;
		case 3:
			NYKomaImage[i].GetComponent<Image>().sprite = NYKomaSpriteD[NYKoma[i]];
			break;
		case 4:
			NYKomaImage[i].GetComponent<Image>().sprite = NYKomaSpriteE[NYKoma[i]];
			break;
		case 5:
			NYKomaImage[i].GetComponent<Image>().sprite = NYKomaSpriteF[NYKoma[i]];
			break;
		}
	}
	//015こまめOKボタンを押したとき
	public void PushNYKomaOKButton()
	{
		// Compares the values shown and nothing else. A dial that has gone all the way round
		// compares the same as one never touched.
		if (NYKoma[0] == 0
		    && NYKoma[1] == 2
		    && NYKoma[2] == 1
		    && NYKoma[3] == 0
		    && NYKoma[4] == 2
		    && NYKoma[5] == 0)
		{
			// On success the panel is hidden directly rather than through PushCloseButton. The
			// close sound does not play, and the unlock steps below repeat that method's work.
			PanelObj[10].SetActive (false);
			
			//クルクル描画イメージを表示する
			LinkChangeRoom.RoomChangeNum = 1;
			// The argument is the NazoFlag index the open branch checks. RoomChangeNum is set to 1
			// before this call.
			LinkChangeRoom.SetChangeRoom(59);
			LinkGuiManager.isMove = true;
			
			//SE
			PushPuzzleOkOpenSound ();
			
			//クリック処理をonする
			SetImageRayCast(true);
			// SetImageRayCast runs after SetChangeRoom, so it reads whatever NazoFlag[0] holds
			// once that call returns.
			LinkGuiManager.UIRootObj.SetActive(true);
		} else
		{
			//SE
			PushPuzzleOkSound ();
		}
	}

	//000 //14かんかん
	public  void PushNYCanButton(int i)
	{
		//SE
		PushPuzzleButtonSound ();
		
		NYCan[i] += 1;
		// If NYCanSpriteA holds 8 sprites, the dial runs 0 to 7. The OK check needs 7 on dial 2,
		// so NYCanSpriteC must also reach index 7.
		if (NYCan[i] == NYCanSpriteA.Length)
		{
			NYCan[i] = 0;
		}
		switch (i)
		{
		case 0:
			NYCanImage[i].GetComponent<Image>().sprite = NYCanSpriteA[NYCan[i]];
			break;
		case 1:
			NYCanImage[i].GetComponent<Image>().sprite = NYCanSpriteB[NYCan[i]];
			break;
		case 2:
			NYCanImage[i].GetComponent<Image>().sprite = NYCanSpriteC[NYCan[i]];
			break;
		}
	}
	//014かんかんOKボタンを押したとき
	public void PushNYCanOKButton()
	{
		// All three dials must match. Any other set plays the reject sound and leaves the dials
		// where they are, so the player can keep turning.
		if (NYCan[0] == 5
		    && NYCan[1] == 2
		    && NYCan[2] == 7)
		{
			PanelObj[9].SetActive (false);
			
			//クルクル描画イメージを表示する
			LinkChangeRoom.RoomChangeNum = 1;
			LinkChangeRoom.SetChangeRoom(52);
			LinkGuiManager.isMove = true;
			
			//SE
			PushPuzzleOkOpenSound ();
			
			//クリック処理をonする
			SetImageRayCast(true);
			LinkGuiManager.UIRootObj.SetActive(true);
		} else
		{
			//SE
			PushPuzzleOkSound ();
		}
	}

	//000 //13箱
	public  void PushNYHakoButton(int i)
	{
		//SE
		PushPuzzleButtonSound ();
		
		NYHako[i] += 1;
		if (NYHako[i] == NYHakoSpriteA.Length)
		{
			NYHako[i] = 0;
		}
		switch (i)
		{
		case 0:
			NYHakoImage[i].GetComponent<Image>().sprite = NYHakoSpriteA[NYHako[i]];
			break;
		case 1:
			NYHakoImage[i].GetComponent<Image>().sprite = NYHakoSpriteB[NYHako[i]];
			break;
		case 2:
			NYHakoImage[i].GetComponent<Image>().sprite = NYHakoSpriteC[NYHako[i]];
			break;
		case 3:
			NYHakoImage[i].GetComponent<Image>().sprite = NYHakoSpriteD[NYHako[i]];
			break;
		}
	}
	//013箱OKボタンを押したとき
	public void PushNYHakoOKButton()
	{
		// Dial 2 must read 4, so the wrap length from NYHakoSpriteA must be at least 5.
		if (NYHako[0] == 3
		    && NYHako[1] == 1
		    && NYHako[2] == 4
		    && NYHako[3] == 2)
		{
			PanelObj[8].SetActive (false);
			
			//クルクル描画イメージを表示する
			LinkChangeRoom.RoomChangeNum = 1;
			LinkChangeRoom.SetChangeRoom(50);
			LinkGuiManager.isMove = true;
			
			//SE
			PushPuzzleOkOpenSound ();
			
			//クリック処理をonする
			SetImageRayCast(true);
			LinkGuiManager.UIRootObj.SetActive(true);
		} else
		{
			//SE
			PushPuzzleOkSound ();
		}
	}


	//000 //12一ほど小さめの箱	
	public  void PushNYIchiButton(int i)
	{
		//SE
		PushPuzzleButtonSound ();
		
		NYIchi[i] += 1;
		if (NYIchi[i] == NYIchiSpriteA.Length)
		{
			NYIchi[i] = 0;
		}
		switch (i)
		{
		case 0:
			NYIchiImage[i].GetComponent<Image>().sprite = NYIchiSpriteA[NYIchi[i]];
			break;
		case 1:
			NYIchiImage[i].GetComponent<Image>().sprite = NYIchiSpriteB[NYIchi[i]];
			break;
		case 2:
			NYIchiImage[i].GetComponent<Image>().sprite = NYIchiSpriteC[NYIchi[i]];
			break;
		}
	}
	//012一ほど小さめの箱OKボタンを押したとき
	public void PushNYIchiOKButton()
	{
		// Every dial must read 5, so each Ichi sprite array needs more than five entries.
		if (NYIchi[0] == 5
		    && NYIchi[1] == 5
		    && NYIchi[2] == 5)
		{
			PanelObj[7].SetActive (false);
			
			//クルクル描画イメージを表示する
			LinkChangeRoom.RoomChangeNum = 1;
			LinkChangeRoom.SetChangeRoom(49);
			LinkGuiManager.isMove = true;
			
			//SE
			PushPuzzleOkOpenSound ();
			
			//クリック処理をonする
			SetImageRayCast(true);
			LinkGuiManager.UIRootObj.SetActive(true);
		} else
		{
			//SE
			PushPuzzleOkSound ();
		}
	}
	
	//000 //11notってあるお菓子箱
	public  void PushNYOugiButton(int i)
	{
		//SE
		PushPuzzleButtonSound ();
		
		NYOugi[i] += 1;
		if (NYOugi[i] == NYOugiSpriteA.Length)
		{
			NYOugi[i] = 0;
		}
		switch (i)
		{
		case 0:
			NYOugiImage[i].GetComponent<Image>().sprite = NYOugiSpriteA[NYOugi[i]];
			break;
		case 1:
			NYOugiImage[i].GetComponent<Image>().sprite = NYOugiSpriteB[NYOugi[i]];
			break;
		case 2:
			NYOugiImage[i].GetComponent<Image>().sprite = NYOugiSpriteC[NYOugi[i]];
			break;
		case 3:
			NYOugiImage[i].GetComponent<Image>().sprite = NYOugiSpriteD[NYOugi[i]];
			break;
		}
	}
	//011notってあるお菓子箱OKボタンを押したとき
	public void PushNYOugiOKButton()
	{
		// Four dials, with values from 1 to 4; NYOugiSpriteA needs at least 5 sprites for dial 3
		// to reach 4.
		if (NYOugi[0] == 3
		    && NYOugi[1] == 2
		    && NYOugi[2] == 1
		    && NYOugi[3] == 4)
		{
			PanelObj[6].SetActive (false);
			
			//クルクル描画イメージを表示する
			LinkChangeRoom.RoomChangeNum = 1;
			LinkChangeRoom.SetChangeRoom(47);
			LinkGuiManager.isMove = true;
			
			//SE
			PushPuzzleOkOpenSound ();
			
			//クリック処理をonする
			SetImageRayCast(true);
			LinkGuiManager.UIRootObj.SetActive(true);
		} else
		{
			//SE
			PushPuzzleOkSound ();
		}
	}


	//000 //09 はんか
	public  void PushNYHanButton(int i)
	{
		//SE
		PushPuzzleButtonSound ();
		
		NYHan[i] += 1;
		// Each of the eight Han dials wraps at NYHanSpriteA.Length, and the switch draws each from
		// its own lettered array.
		if (NYHan[i] == NYHanSpriteA.Length)
		{
			NYHan[i] = 0;
		}
		switch (i)
		{
		case 0:
			NYHanImage[i].GetComponent<Image>().sprite = NYHanSpriteA[NYHan[i]];
			break;
		case 1:
			NYHanImage[i].GetComponent<Image>().sprite = NYHanSpriteB[NYHan[i]];
			break;
		case 2:
			NYHanImage[i].GetComponent<Image>().sprite = NYHanSpriteC[NYHan[i]];
			break;
		case 3:
			NYHanImage[i].GetComponent<Image>().sprite = NYHanSpriteD[NYHan[i]];
			break;
		case 4:
			NYHanImage[i].GetComponent<Image>().sprite = NYHanSpriteE[NYHan[i]];
			break;
		case 5:
			NYHanImage[i].GetComponent<Image>().sprite = NYHanSpriteF[NYHan[i]];
			break;
		case 6:
			NYHanImage[i].GetComponent<Image>().sprite = NYHanSpriteG[NYHan[i]];
			break;
		case 7:
			NYHanImage[i].GetComponent<Image>().sprite = NYHanSpriteH[NYHan[i]];
			break;
		}
	}


	//009 はんかOKボタンを押したとき
	public void PushNYHanOKButton()
	{
		// All eight dials are compared. Dial values 2, 1, 2, 3, 4, 3, 1, 4 are needed, so each Han
		// array must reach index 4.
		if (NYHan[0] == 2
		    && NYHan[1] == 1
		    && NYHan[2] == 2
		    && NYHan[3] == 3
		    && NYHan[4] == 4
		    && NYHan[5] == 3
		    && NYHan[6] == 1
		    && NYHan[7] == 4)
		{
			PanelObj[5].SetActive (false);

			//クルクル描画イメージを表示する
			LinkChangeRoom.RoomChangeNum = 1;
			LinkChangeRoom.SetChangeRoom(45);
			LinkGuiManager.isMove = true;

			//SE
			PushPuzzleOkOpenSound ();

			//クリック処理をonする
			SetImageRayCast(true);
			LinkGuiManager.UIRootObj.SetActive(true);
		} else
		{
			//SE
			PushPuzzleOkSound ();
		}
	}
	//000 //09 はんか終わり


	//000 //08頭
	public  void PushNYTouButton(int i)
	{
		//SE
		PushPuzzleButtonSound ();
		
		NYTou[i] += 1;
		if (NYTou[i] == NYTouSpriteA.Length)
		{
			NYTou[i] = 0;
		}
		switch (i)
		{
		case 0:
			NYTouImage[i].GetComponent<Image>().sprite = NYTouSpriteA[NYTou[i]];
			break;
		case 1:
			NYTouImage[i].GetComponent<Image>().sprite = NYTouSpriteB[NYTou[i]];
			break;
		case 2:
			NYTouImage[i].GetComponent<Image>().sprite = NYTouSpriteC[NYTou[i]];
			break;
		}
	}

	//008 頭OKボタンを押したとき
	public void PushNYTouOKButton()
	{
		// Dial 1 must read 5, so the wrap length from NYTouSpriteA must be at least 6.
		if (NYTou[0] == 3
		    && NYTou[1] == 5
		    && NYTou[2] == 3)
		{
			PanelObj[4].SetActive (false);
						
			//クルクル描画イメージを表示する
			LinkChangeRoom.RoomChangeNum = 1;
			LinkChangeRoom.SetChangeRoom(43);
			LinkGuiManager.isMove = true;
			
			//SE
			PushPuzzleOkOpenSound ();
			
			//クリック処理をonする
			SetImageRayCast(true);
			LinkGuiManager.UIRootObj.SetActive(true);
		} else
		{
			//SE
			PushPuzzleOkSound ();
		}
	}
	//000 //08頭終わり

	//000 //07重運
	public  void PushNYJyuButton(int i)
	{
		//SE
		PushPuzzleButtonSound ();
		
		NYJyu[i] += 1;
		if (NYJyu[i] == NYJyuSpriteA.Length)
		{
			NYJyu[i] = 0;
		}
		switch (i)
		{
		case 0:
			NYJyuImage[i].GetComponent<Image>().sprite = NYJyuSpriteA[NYJyu[i]];
			break;
		case 1:
			NYJyuImage[i].GetComponent<Image>().sprite = NYJyuSpriteB[NYJyu[i]];
			break;
		case 2:
			NYJyuImage[i].GetComponent<Image>().sprite = NYJyuSpriteC[NYJyu[i]];
			break;
		case 3:
			NYJyuImage[i].GetComponent<Image>().sprite = NYJyuSpriteD[NYJyu[i]];
			break;
		}
	}

	//007 重運OKボタンを押したとき
	public void PushNYJyuOKButton()
	{
		// Dial 1 must read 10. NYJyuSpriteA needs at least 11 sprites or the dial wraps before
		// reaching it, and NYJyuSpriteB must hold index 10 too.
		if (NYJyu[0] == 2
		    && NYJyu[1] == 10
		    && NYJyu[2] == 1
		    && NYJyu[3] == 8)
		{
			PanelObj[3].SetActive (false);

			//クルクル描画イメージを表示する
			LinkChangeRoom.RoomChangeNum = 1;
			LinkChangeRoom.SetChangeRoom(41);
			LinkGuiManager.isMove = true;
			
			//SE
			PushPuzzleOkOpenSound ();
			
			//クリック処理をonする
			SetImageRayCast(true);
			LinkGuiManager.UIRootObj.SetActive(true);
		} else
		{
			//SE
			PushPuzzleOkSound ();
		}
	}
	//000 //07重運終わり

	//000 //03猿
	public  void PushNYSaiButton(int i)
	{
		//SE
		PushPuzzleButtonSound ();
		
		NYSai[i] += 1;
		if (NYSai[i] == NYSaiSpriteA.Length)
		{
			NYSai[i] = 0;
		}
		switch (i)
		{
		case 0:
			NYSaiImage[i].GetComponent<Image>().sprite = NYSaiSpriteA[NYSai[i]];
			break;
		case 1:
			NYSaiImage[i].GetComponent<Image>().sprite = NYSaiSpriteB[NYSai[i]];
			break;
		case 2:
			NYSaiImage[i].GetComponent<Image>().sprite = NYSaiSpriteC[NYSai[i]];
			break;
		}
	}
	//002 猿OKボタンを押したとき
	public void PushNYSaiOKButton()
	{
		// Correct dials alone are not enough. NazoFlag entries 11, 15, 19 and 23 must each be 1,
		// or the reject sound plays and the panel stays open.
		if (NYSai[0] == 8
		    && NYSai[1] == 1
		    && NYSai[2] == 2
		    && LinkChangeRoom.NazoFlag[11] == 1
		    && LinkChangeRoom.NazoFlag[15] == 1
		    && LinkChangeRoom.NazoFlag[19] == 1
		    && LinkChangeRoom.NazoFlag[23] == 1)
		{
			PanelObj[2].SetActive (false);

			//クルクル描画イメージを表示する
			LinkChangeRoom.RoomChangeNum = 1;
			LinkChangeRoom.SetChangeRoom(25);
			LinkGuiManager.isMove = true;
			
			//SE
			PushPuzzleOkOpenSound ();
			
			//クリック処理をonする
			SetImageRayCast(true);
			LinkGuiManager.UIRootObj.SetActive(true);
		} else
		{
			//SE
			PushPuzzleOkSound ();
		}
	}
	//000 //03猿終わり

	//000 //02梅
	public void PushNYUmeButton(int i)
	{
		//SE
		PushPuzzleButtonSound ();
		
		NYUme[i] += 1;
		if (NYUme[i] == NYUmeSpriteA.Length)
		{
			NYUme[i] = 0;
		}
		switch (i)
		{
		case 0:
			NYUmeImage[i].GetComponent<Image>().sprite = NYUmeSpriteA[NYUme[i]];
			break;
		case 1:
			NYUmeImage[i].GetComponent<Image>().sprite = NYUmeSpriteB[NYUme[i]];
			break;
		case 2:
			NYUmeImage[i].GetComponent<Image>().sprite = NYUmeSpriteC[NYUme[i]];
			break;
		case 3:
			NYUmeImage[i].GetComponent<Image>().sprite = NYUmeSpriteD[NYUme[i]];
			break;
		case 4:
			NYUmeImage[i].GetComponent<Image>().sprite = NYUmeSpriteE[NYUme[i]];
			break;
		case 5:
			NYUmeImage[i].GetComponent<Image>().sprite = NYUmeSpriteF[NYUme[i]];
			break;
		}
	}
		
	//02梅OKボタンを押したとき
	public void PushNYUmeOKButton()
	{
		// Six dials compared, needing values up to 3 in the Ume arrays.
		if (NYUme[0] == 2
			&& NYUme[1] == 1
			&& NYUme[2] == 3
			&& NYUme[3] == 2
			&& NYUme[4] == 0
			&& NYUme[5] == 3)
		{
			PanelObj[1].SetActive (false);
					
			//クルクル描画イメージを表示する
			LinkChangeRoom.RoomChangeNum = 1;
			LinkChangeRoom.SetChangeRoom(7);
			LinkGuiManager.isMove = true;

			//SE
			PushPuzzleOkOpenSound ();

			//クリック処理をonする
			SetImageRayCast(true);
			LinkGuiManager.UIRootObj.SetActive(true);
		} else
		{
			//SE
			PushPuzzleOkSound ();
		}
	}
	//000 //02梅終わり


	//01刀
	public  void PushNYKatanaButton(int i)
	{
	
		//SE
		PushPuzzleButtonSound ();
	
		NYKatana[i] += 1;
		// Example with 9 sprites in NYKatanaSpriteA: a dial at 8 becomes 9, equals Length and
		// returns to 0.
		if (NYKatana[i] == NYKatanaSpriteA.Length)
		{
			NYKatana[i] = 0;
		}
		switch (i)
		{
			case 0:
				NYKatanaImage[i].GetComponent<Image>().sprite = NYKatanaSpriteA[NYKatana[i]];
				break;
			case 1:
				NYKatanaImage[i].GetComponent<Image>().sprite = NYKatanaSpriteB[NYKatana[i]];
				break;
			case 2:
				NYKatanaImage[i].GetComponent<Image>().sprite = NYKatanaSpriteC[NYKatana[i]];
				break;
			case 3:
				NYKatanaImage[i].GetComponent<Image>().sprite = NYKatanaSpriteD[NYKatana[i]];
				break;
			case 4:
				NYKatanaImage[i].GetComponent<Image>().sprite = NYKatanaSpriteE[NYKatana[i]];
				break;
		}
	}
	//1の刀OKボタンを押したとき
	public void PushNYKatanaOKButton()
	{
		// Dials 2 and 3 must both read 6 and dial 4 must read 8.
		if (NYKatana[0] == 4 && NYKatana[1] == 2 && NYKatana[2] == 6 && NYKatana[3] == 6 && NYKatana[4] == 8)
		{
			PanelObj[0].SetActive (false);
			
			//クルクル描画イメージを表示する
			LinkChangeRoom.RoomChangeNum = 1;
			LinkChangeRoom.SetChangeRoom(3);
			LinkGuiManager.isMove = true;
			
			//SE
			PushPuzzleOkOpenSound ();
			
			//クリック処理をonする
			SetImageRayCast(true);
			LinkGuiManager.UIRootObj.SetActive(true);
		} else
		{
			//SE
			PushPuzzleOkSound ();
		}
	}
	//1の刀OKボタン終わり

	//クリック処理を削除、付ける
	public void SetImageRayCast(bool flag)
	{
		//現在の画面もののImageのクリック処理を切り替え
		foreach (Transform child in LinkGuiManager.RoomUIObj[LinkChangeRoom.NazoFlag[0]].transform)
		{
			// Only direct children of the current room's UI object are checked. Children without
			// an Image are skipped, and images nested deeper keep their raycast setting.
			if (child.gameObject.GetComponent<Image>())
			{
				child.gameObject.GetComponent<Image>().raycastTarget = flag;
			}
		}
	}


	//SE処理
	public void PushPuzzleButtonSound()
	{
		// The first argument to PlaySound picks the clip and the second is the volume, as in the
		// sound helpers further down.
		LinkSoundScript.PlaySound(24, 1);
	}

	public void PushPuzzleOpenSound()
	{
		// Played by PushPanelOpenButton after the gate checks pass.
		LinkSoundScript.PlaySound(13, 1);
	}
	
	public void PushPuzzleCloseSound()
	{
		// Played by PushCloseButton, not on a solved combination.
		LinkSoundScript.PlaySound(19, 1);
	}

	public void PushPuzzleOkSound()
	{
		// Plays when an OK check fails.
		LinkSoundScript.PlaySound(10, 1);
	}

	public void PushPuzzleOkOpenSound()
	{
		// Plays when an OK check succeeds, in place of the close sound.
		LinkSoundScript.PlaySound(11, 1);
	}

	public void GachaCoinSound()
	{
		LinkSoundScript.PlaySound(16, 1);
	}
	
	public void GachaKaitenSound()
	{
		// Half volume, unlike the other helpers, which pass 1.
		LinkSoundScript.PlaySound(14, 0.5f);
	}

	public void GachaSound()
	{
		LinkSoundScript.PlaySound(15, 1);
	}

	public void BreakeButaSound()
	{
		LinkSoundScript.PlaySound(17, 1);
	}

	//SE処理終わり
}
}
