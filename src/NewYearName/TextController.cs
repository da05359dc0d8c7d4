/*
 * Shows story text line by line with a typewriter effect and a tick sound, moving on with mouse
 * clicks. Start builds the Japanese (index 0) and English (index 1) line sets, picks the set from
 * the saved Language value and the sequence from a saved reset flag, then runs SetStart. Update
 * reveals characters over time and lets a click finish the current line. After the last line it
 * hands control back to the GUI manager; ChangeStart replays using sequence 1.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

namespace NewYearName{
	public class TextController : MonoBehaviour {
		[SerializeField]
		private Text uiText;
		[SerializeField, Range(0.001f, 0.3f)]
		private float intervalForCharacterDisplay = 0.05f;
		private string currentText = string.Empty;
		private float timeElapsed = 1.0f;
		private float timeUntilDisplay = 0;
		private int currentLine = 0;
		private int lastUpdateCharacter = -1;
		public GuiManager LinkGuiManager;
		public SoundScript LinkSoundScript;
		public HintScript LinkHintScript;
		public bool isUpdateStart = false;

		private int TextNum = 0;
		private string[][][] MissionText;
		/// <summary>
		/// True once the current line's reveal time, timeUntilDisplay seconds counted from
		/// timeElapsed, has run out.
		/// </summary>
		public bool IsCompleteDisplayText {
			get { return Time.time > this.timeElapsed + timeUntilDisplay; }
		}
		private string SaveName = "NewYearSaveName";
		public int LanguageMode = 0;
		void Start () {
			int resIn = PlayerPrefs.GetInt("ResetData"+ SaveName,0);
			// A saved reset flag of 1 opens with sequence 2 instead of 0.
			if(resIn == 1){
				TextNum = 2;
			}
			// This is the first index into MissionText, so it must be 0 or 1.
			LanguageMode =  PlayerPrefs.GetInt("Language",0);
			MissionText = new string[2][][];
			MissionText[0] = new string[8][];
			MissionText[1] = new string[8][];

			MissionText[0][0] = new string[2]{"和風旅館のロビーに\n閉じ込められた！\n脱出しよう!","つづきからスタート！"};

			MissionText[0][1] = new string[6]{"私：\nやった！出られた！","支配人：\n大変失礼しました。\n誰もいないと思い\n鍵をかけて\nしまいました。",
				"支配人：\n実はイベント用の\n脱出ゲームの\n準備中なのです。","私：\n脱出ゲームですか。\nどうりでいろんな\n仕掛けがあると\n思いました。",
				"支配人：\nお詫びに\n特別な料理を\nご用意します。\nもう一度この部屋に...","私：\nもう十分楽しんだので\n帰りまーす！"};

			MissionText[0][2] = new string[5]{"家族で来た和風旅館。","ご飯を食べて\n寝る前にのんびり\n館内を探検していたら","誰もいないと\n思われたのか","ロビーに\n閉じ込められて\nしまった！"
			,"なんとかして\n脱出しなきゃ！"};


			MissionText[0][3] = new string[3]{"LEVELー4\n”いくらダンジョン”","ヒント\n鍵の石板にふれろ","さあ、スタート！！！"};
			MissionText[0][4] = new string[3]{"LEVELー5\n”炎のダンジョン”","ヒント\n３っつの鍵と人間砲弾","さあ、スタート！！！"};
			MissionText[0][5] = new string[5]{"LEVELー6\n”炭鉱”","ヒント\n5匹以上連続でつぶすと、\nダンジョンのどこかに\n鍵が出現するよ。","連続でつぶしたコンボ数は、左上に表示されるよ。","５コンボ以上でコインが手に入るよ！！","さあ、スタート！！！"};
			MissionText[0][6] = new string[3]{"LEVELー7\n”三途の川”","ヒント\nくもの糸とタイミング","さあ、スタート！！！"};
			MissionText[0][7] = new string[3]{"LEVELー8\n”最後のダンジョン”","8っつの鍵を集めろ！！","さあ、スタート！！！"};


			MissionText[1][0] = new string[2]{"You are locked in\nthe lobby.","Can you Escape?"};
			MissionText[1][1] = new string[6]{"I：\nYes！I did it！","Director：\nExcuseme, I thought\nnobody's here\nso locked.",
				"Director：\nWe are preparing for escape event.","I：\nOh, that's why you\nput many tricks.","Director：\nWe give you some\nspecial dessert in this\nroom...","I：\nThat's enoght!\nI already enjoyed\nthem!\nSee you!!!!"};

			MissionText[1][2] = new string[4]{"I 'm staying\nJapanese style\nhotel. ","After dinner,\nI enjoy walking in the \nhotel but....","I'm locked in the\nlobby alone!",
				"I have to escape\nfrom here!"};

			MissionText[1][3] = new string[2]{"LEVELー4\n”Dungeon”","START!!!"};
			MissionText[1][4] = new string[2]{"LEVELー5\n”Dungeon”","START!!!"};
			MissionText[1][5] = new string[2]{"LEVELー6\n”Dungeon”","START!!!"};
			MissionText[1][6] = new string[2]{"LEVELー7\n”Dungeon”","START!!!"};
			MissionText[1][7] = new string[2]{"LEVELー8\n”Dungeon”","START!!!"};

			StartCoroutine(SetStart());
			LinkHintScript.SetHintText();
		}
		void Update () {
			if(isUpdateStart){
				if(IsCompleteDisplayText){
					// With every line shown, a click ends the sequence: 0 and 2 call
					// TextControllEnd, 1 calls TextControllGameEnd, and clearing isUpdateStart
					// stops updates until SetStart runs again.
					if(currentLine == MissionText[LanguageMode][TextNum].Length && Input.GetMouseButtonDown(0)){
						if(TextNum == 0 || TextNum == 2){
							LinkGuiManager.TextControllEnd();
						}else if(TextNum == 1){
							LinkGuiManager.TextControllGameEnd();
						}
						isUpdateStart = false;
					}
					if(currentLine < MissionText[LanguageMode][TextNum].Length && Input.GetMouseButtonDown(0)){
						SetNextLine();
					}
				}else{
					// A click during the reveal sets the duration to zero, so the next frame shows
					// the whole line and counts it as complete.
					if(Input.GetMouseButtonDown(0)){
						timeUntilDisplay = 0f;
					}
				}
				// Example: a 20-character line at 0.05 s per character takes 1.0 s; 0.5 s in,
				// Clamp01 gives 0.5 and 10 characters show.
				int displayCharacterCount = (int)(Mathf.Clamp01((Time.time - timeElapsed) / timeUntilDisplay) * currentText.Length);
				// The tick plays once in each frame where the shown count changes, including the
				// first frame after SetNextLine, because that method resets lastUpdateCharacter to
				// -1.
				if(displayCharacterCount != lastUpdateCharacter){
					uiText.text = currentText.Substring(0, displayCharacterCount);
					LinkSoundScript.PlaySound(3,0.5f);
					lastUpdateCharacter = displayCharacterCount;
				}
			}
		}
		private void SetNextLine() {
			currentText = MissionText[LanguageMode][TextNum][currentLine];
			timeUntilDisplay = currentText.Length * intervalForCharacterDisplay;
			timeElapsed = Time.time;
			currentLine++;
			lastUpdateCharacter = -1;
		}
		public void ChangeStart() {
			currentLine = 0;
			TextNum = 1;
			StartCoroutine(SetStart());
		}
		IEnumerator SetStart(){
			uiText.text = string.Empty;
			yield return new WaitForSeconds (0.5f);
			LinkGuiManager.TextUiObj.SetActive(true);
			SetNextLine();
			isUpdateStart = true;
		}
	}
}
