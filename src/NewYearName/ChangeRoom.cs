/*
 * Saves puzzle progress in PlayerPrefs and shows it in the scene by turning named child objects of
 * GuiManager's RoomObj and RoomUIObj arrays on and off. Start loads a 100-entry flag array, plus
 * tap, hint and time counters, from a primary key and a backup key. It then calls RoomChange to
 * replay every flag onto the scene before GuiManager opens its start room and puzzle.
 * SetChangeRoom and PlayerPrefsSetInt record a flag under both keys, and SetChangeRoom replays the
 * whole set again. The Check methods and the coroutines test combinations of flags or of active
 * children; when a combination is complete they swap visuals and advance flags, with the
 * coroutines working in timed steps while LinkGuiManager.isMove is false.
 */
using UnityEngine;
using System.Collections;

namespace NewYearName
{
    /// <summary>
    /// Start writes to LinkGuiManager and LinkHintScript, and almost every method indexes
    /// LinkGuiManager.RoomObj or RoomUIObj, so these inspector links must be assigned before the
    /// component starts. Every string passed to transform.Find must name an existing direct child
    /// of that room object. Find returns null for an unknown name, and the following .gameObject
    /// then throws.
    /// </summary>
    public class ChangeRoom : MonoBehaviour
    {
        /// <summary>
        /// Source of the RoomObj and RoomUIObj arrays, indexed by room number, and of the tap
        /// counter, time counter and isMove switch used throughout.
        /// </summary>
        public GuiManager LinkGuiManager;
        public TextController LinkTextController;
        /// <summary>
        /// Read by SetTenBin through ItemFlag[2], [3] and [4] to pick which held item goes on a
        /// pan. CoSetTenbin calls DelItemBox on it for items 3 and 4.
        /// </summary>
        public ItemBox LinkItemBox;
        /// <summary>
        /// Used by SetEffect to play a positioned effect and by CoCheckFood through EffNumFals(5).
        /// </summary>
        public SoundScript LinkSoundScript;
        /// <summary>
        /// Start loads HintCount into this script and writes its HintText, so it must be linked
        /// even when hints are never used.
        /// </summary>
        public HintScript LinkHintScript;

        /// <summary>
        /// Value that SetChangeRoom stores into a flag. RoomChange reacts only to 1, so with any
        /// other value the flag is saved, but RoomChange shows nothing for it.
        /// </summary>
        public int RoomChangeNum = 1;
        /// <summary>
        /// Base flag index for CheckPenPen. With 34, that method clears flags 34, 36, 38 and 40,
        /// sets flag 42, and hides UI children "-35", "-37", "-39" and "-41".
        /// </summary>
        public int ChangeZ0 = 34;

        public int Z0Item0 = 5;
        public int Z0Item1 = 6;
        public int Z0Item2 = 7;
        public int Z0Item3 = 8;
        /// <summary>
        /// Room index whose "Z0".."ZZZZ3" children CheckPenPen tests and whose "B" child it
        /// reveals.
        /// </summary>
        public int Z0Current = 21;
        /// <summary>
        /// Room index that receives child "E" when CheckPenPen completes.
        /// </summary>
        public int Z0Back = 3;

        /// <summary>
        /// Base flag index for CheckCookie. With 47, that method clears flags 47, 49, 51 and 53,
        /// sets flag 55, and hides UI children "-48", "-50", "-52" and "-54".
        /// </summary>
        public int ChangeX0 = 47;

        public int X0Item0 = 9;
        public int X0Item1 = 10;
        public int X0Item2 = 11;
        public int X0Item3 = 12;
        /// <summary>
        /// Room index whose "X0".."XXXX3" children CheckCookie tests and whose "B" child it
        /// reveals.
        /// </summary>
        public int X0Current = 22;
        /// <summary>
        /// Room index that receives child "F" when CheckCookie completes.
        /// </summary>
        public int X0Back = 3;

        /// <summary>
        /// Puzzle state, indexed by flag number. Start replaces it with a new 100-element array, so
        /// values set in the inspector are discarded. Values 0, 1 and 2 appear in this class, but
        /// RoomChange only acts on 1. An index of 100 or more throws IndexOutOfRangeException.
        /// </summary>
        public int[] NazoFlag;

        /// <summary>
        /// Suffix placed in every key this class reads or writes. For example, flag 5 is stored
        /// under "NazoFlagNewYearSaveName5" and "NazoFlagBakNewYearSaveName5". Changing the value
        /// makes data saved under the old value unreadable here.
        /// </summary>
        private string SaveName = "NewYearSaveName";

        /// <summary>
        /// Point that SetEffect pulls effect positions toward, by the fraction given in its shindo
        /// argument.
        /// </summary>
        public GameObject CanvasCameraObj;

        // Use this for initialization
        void Start()
        {
            // A fresh array is all zeros. It must exist before any branch below indexes it, and in
            // the ResetData == 1 branch it stays all zeros, which is what RoomChange then replays.
            NazoFlag = new int[100];

            //セーブ用初期化
            int ResetData = PlayerPrefs.GetInt("ResetData" + SaveName, 0);

            //初回リセット
            if (ResetData == 1)
            {
                // ResetData == 1 branch. Every stored flag and counter is zeroed, but nothing is
                // read back, so the in-memory counters on GuiManager and HintScript keep their
                // current values. Nothing here writes ResetData, so every Start resets progress
                // while that key holds 1.
                for (int i = 0; i < NazoFlag.Length; i++)
                {
                    // Both the main key and the Bak key are zeroed. Otherwise the normal branch,
                    // which falls back to Bak whenever the main key reads 0, would bring the old
                    // value back on the next launch.
                    PlayerPrefs.SetInt("NazoFlag" + SaveName + i, 0);
                    PlayerPrefs.SetInt("NazoFlagBak" + SaveName + i, 0);
                }

                PlayerPrefs.SetInt("HintCount" + SaveName, 0);
                PlayerPrefs.SetInt("HintCountBak" + SaveName, 0);

                PlayerPrefs.SetInt("TapCount" + SaveName, 0);
                PlayerPrefs.SetInt("TapCountBak" + SaveName, 0);

                PlayerPrefs.SetFloat("TimeCount" + SaveName, 0.0f);
                PlayerPrefs.SetFloat("TimeCountBak" + SaveName, 0.0f);
            }
            //デバッグ用
            else if (ResetData == -1)
            {
                // ResetData == -1 branch. Each flag is read from its "DebugNazoFlag" key and then
                // written to both regular keys. The loaded state therefore becomes the saved
                // state, and a later normal launch starts from it.
                for (int i = 0; i < NazoFlag.Length; i++)
                {
                    NazoFlag[i] = PlayerPrefs.GetInt("DebugNazoFlag" + SaveName + i, 0);

                    PlayerPrefs.SetInt("NazoFlag" + SaveName + i, NazoFlag[i]);
                    PlayerPrefs.SetInt("NazoFlagBak" + SaveName + i, NazoFlag[i]);
                }

                // Each counter takes its Debug key and falls back to the DebugBak key only when
                // the first reads 0. For example, if DebugTapCount is absent (default 0) and
                // DebugTapCountBak holds 12, TapCount becomes 12.
                LinkGuiManager.TapCount = PlayerPrefs.GetInt("DebugTapCount" + SaveName, 0);
                if (LinkGuiManager.TapCount == 0)
                {
                    LinkGuiManager.TapCount = PlayerPrefs.GetInt("DebugTapCountBak" + SaveName, 0);
                }

                LinkHintScript.HintCount = PlayerPrefs.GetInt("DebugHintCount" + SaveName, 0);
                if (LinkHintScript.HintCount == 0)
                {
                    LinkHintScript.HintCount = PlayerPrefs.GetInt("DebugHintCountBak" + SaveName, 0);
                }

                LinkGuiManager.TimeCount = PlayerPrefs.GetFloat("DebugTimeCount" + SaveName, 0.0f);
                if (LinkGuiManager.TimeCount == 0.0f)
                {
                    LinkGuiManager.TimeCount = PlayerPrefs.GetFloat("DebugTimeCountBak" + SaveName, 0.0f);
                }

                // The chosen counters are copied to both regular keys, so a later normal launch
                // reads the same numbers.
                PlayerPrefs.SetInt("HintCount" + SaveName, LinkHintScript.HintCount);
                PlayerPrefs.SetInt("HintCountBak" + SaveName, LinkHintScript.HintCount);

                PlayerPrefs.SetInt("TapCount" + SaveName, LinkGuiManager.TapCount);
                PlayerPrefs.SetInt("TapCountBak" + SaveName, LinkGuiManager.TapCount);

                PlayerPrefs.SetFloat("TimeCount" + SaveName, LinkGuiManager.TimeCount);
                PlayerPrefs.SetFloat("TimeCountBak" + SaveName, LinkGuiManager.TimeCount);
            }
            //通常
            else
            {
                // Normal load. Each flag comes from its main key and, only when that reads 0, from
                // its Bak key. For example, main 0 and Bak 1 loads 1, while main 2 loads 2
                // whatever Bak holds. PlayerPrefsSetInt always writes both keys, which keeps a
                // flag that has been set back to 0 from being brought back by its backup.
                for (int i = 0; i < NazoFlag.Length; i++)
                {
                    NazoFlag[i] = PlayerPrefs.GetInt("NazoFlag" + SaveName + i, 0);
                    if (NazoFlag[i] == 0)
                    {
                        NazoFlag[i] = PlayerPrefs.GetInt("NazoFlagBak" + SaveName + i, 0);
                    }
                }

                // Same main-then-backup rule for the tap counter. A saved count of exactly 0
                // always consults the Bak key.
                LinkGuiManager.TapCount = PlayerPrefs.GetInt("TapCount" + SaveName, 0);
                if (LinkGuiManager.TapCount == 0)
                {
                    LinkGuiManager.TapCount = PlayerPrefs.GetInt("TapCountBak" + SaveName, 0);
                }

                LinkHintScript.HintCount = PlayerPrefs.GetInt("HintCount" + SaveName, 0);
                if (LinkHintScript.HintCount == 0)
                {
                    LinkHintScript.HintCount = PlayerPrefs.GetInt("HintCountBak" + SaveName, 0);
                }

                // The time counter uses an exact comparison with 0.0f, so only a stored value of
                // exactly zero triggers the backup read.
                LinkGuiManager.TimeCount = PlayerPrefs.GetFloat("TimeCount" + SaveName, 0.0f);
                if (LinkGuiManager.TimeCount == 0.0f)
                {
                    LinkGuiManager.TimeCount = PlayerPrefs.GetFloat("TimeCountBak" + SaveName, 0.0f);
                }
            }

            // The HUD is rebuilt from the loaded numbers. For example, HintCount 3 gives "Hint :
            // 3" and TapCount 40 gives "Tap : 40".
            LinkHintScript.HintText.text = "Hint : " + LinkHintScript.HintCount.ToString();
            LinkGuiManager.TapText.text = "Tap : " + LinkGuiManager.TapCount.ToString();
            // Order matters after this call. RoomChange must run after NazoFlag is filled so that
            // it replays the loaded progress, and GuiManager's SetStartRoom and StartOpenPuzzle
            // run last so they see the rooms already arranged.
            LinkGuiManager.SetTimeText(LinkGuiManager.TimeCount);

            //部屋を整える系
            RoomChange();
            //開始時の部屋を変える
            LinkGuiManager.SetStartRoom();

            //開始時のパズルを開く
            LinkGuiManager.StartOpenPuzzle();
        }

        // Update is called once per frame
        void Update()
        {

        }

        /// <summary>
        /// Records flag f with RoomChangeNum, saves it under both keys, then replays every flag. f
        /// must be between 0 and 99, or the array access throws before anything is saved.
        /// </summary>
        public void SetChangeRoom(int f)
        {
            NazoFlag[f] = RoomChangeNum;
            PlayerPrefs.SetInt("NazoFlag" + SaveName + f, NazoFlag[f]);
            PlayerPrefs.SetInt("NazoFlagBak" + SaveName + f, NazoFlag[f]);
            // The full replay runs on every call, not just the block for f. Blocks for other flags
            // that depend on this one, such as the reset blocks, therefore take effect at once.
            RoomChange();
        }

        /// <summary>
        /// Replays flags in ascending order, acting only where a flag equals 1, and never undoes a
        /// block whose flag is 0. Its result therefore assumes the scene starts in its initial
        /// state. When a later flag hides what an earlier one showed, the later block wins because
        /// it runs afterwards, so blocks must not be reordered. Several groups of four flags end
        /// with a block that sets the group back to 0 so it can be played again.
        /// </summary>
        private void RoomChange()
        {
            // Flag 1 shows child "B" of room 0 and swaps that room's UI child "-1" for "4".
            if (NazoFlag[1] == 1)
            {
                LinkGuiManager.RoomObj[0].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[0].transform.Find("-1").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[0].transform.Find("4").gameObject.SetActive(true);
            }
            if (NazoFlag[2] == 1)
            {
                LinkGuiManager.RoomObj[3].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[3].transform.Find("-2").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[3].transform.Find("5").gameObject.SetActive(true);
            }
            if (NazoFlag[3] == 1)
            {
                LinkGuiManager.RoomObj[6].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[0].transform.Find("C").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[6].transform.Find("-4").gameObject.SetActive(true);
            }
            // Flag 4 undoes what flag 3 showed and shows the next state. When both are 1, block 3
            // runs first and block 4 leaves only its own pieces visible.
            if (NazoFlag[4] == 1)
            {
                LinkGuiManager.RoomObj[6].transform.Find("B").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[0].transform.Find("C").gameObject.SetActive(false);

                LinkGuiManager.RoomObj[6].transform.Find("C").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[0].transform.Find("D").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[6].transform.Find("-4").gameObject.SetActive(false);
            }
            // Flags 5 and 6 form a pair. The first shows pieces in rooms 7 and 3 and turns on UI
            // child "-6". The second adds the next pieces and turns that UI child off again.
            if (NazoFlag[5] == 1)
            {
                LinkGuiManager.RoomObj[7].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[3].transform.Find("C").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[7].transform.Find("-6").gameObject.SetActive(true);
            }
            if (NazoFlag[6] == 1)
            {
                LinkGuiManager.RoomObj[7].transform.Find("C").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[3].transform.Find("D").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[7].transform.Find("-6").gameObject.SetActive(false);
            }
            if (NazoFlag[7] == 1)
            {
                LinkGuiManager.RoomObj[9].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[3].transform.Find("E").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[9].transform.Find("-8").gameObject.SetActive(true);
            }
            if (NazoFlag[8] == 1)
            {
                LinkGuiManager.RoomObj[9].transform.Find("C").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[9].transform.Find("-8").gameObject.SetActive(false);
            }

            //儀式の間
            if (NazoFlag[9] == 1)
            {
                // Flags 9 to 12 form a cycle mirrored in rooms 10 and 2. Each step hides the
                // previous step's "B"/"C"/"D" children and moves room 10's UI from "-9" to "-10",
                // "-11" and "-12".
                LinkGuiManager.RoomObj[10].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[2].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[10].transform.Find("-9").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[10].transform.Find("-10").gameObject.SetActive(true);
            }
            if (NazoFlag[10] == 1)
            {
                LinkGuiManager.RoomObj[10].transform.Find("B").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[2].transform.Find("B").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[10].transform.Find("C").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[2].transform.Find("C").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[10].transform.Find("-10").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[10].transform.Find("-11").gameObject.SetActive(true);
            }
            if (NazoFlag[11] == 1)
            {
                LinkGuiManager.RoomObj[10].transform.Find("C").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[2].transform.Find("C").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[10].transform.Find("D").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[2].transform.Find("D").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[10].transform.Find("-11").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[10].transform.Find("-12").gameObject.SetActive(true);
            }

            // Flag 12 closes the cycle. It hides the last state, restores UI "-9", and writes 0 to
            // flags 9 through 12 under both keys. Blocks 9 to 11 have already run in this pass, so
            // their pieces end hidden, and on the next replay none of them fire.
            if (NazoFlag[12] == 1)
            {
                LinkGuiManager.RoomObj[10].transform.Find("D").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[2].transform.Find("D").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[10].transform.Find("-12").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[10].transform.Find("-9").gameObject.SetActive(true);
                PlayerPrefsSetInt(9, 0);
                PlayerPrefsSetInt(10, 0);
                PlayerPrefsSetInt(11, 0);
                PlayerPrefsSetInt(12, 0);
            }

            // Flags 13 to 16 repeat the cycle pattern of 9 to 12, using children "E", "F" and "G"
            // of rooms 10 and 2 and UI children "-13" to "-16".
            if (NazoFlag[13] == 1)
            {
                LinkGuiManager.RoomObj[10].transform.Find("E").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[2].transform.Find("E").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[10].transform.Find("-13").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[10].transform.Find("-14").gameObject.SetActive(true);
            }
            if (NazoFlag[14] == 1)
            {
                LinkGuiManager.RoomObj[10].transform.Find("E").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[2].transform.Find("E").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[10].transform.Find("F").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[2].transform.Find("F").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[10].transform.Find("-14").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[10].transform.Find("-15").gameObject.SetActive(true);
            }
            if (NazoFlag[15] == 1)
            {
                LinkGuiManager.RoomObj[10].transform.Find("F").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[2].transform.Find("F").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[10].transform.Find("G").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[2].transform.Find("G").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[10].transform.Find("-15").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[10].transform.Find("-16").gameObject.SetActive(true);
            }
            if (NazoFlag[16] == 1)
            {
                LinkGuiManager.RoomObj[10].transform.Find("G").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[2].transform.Find("G").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[10].transform.Find("-16").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[10].transform.Find("-13").gameObject.SetActive(true);
                // Returning flags 13 to 16 to 0 makes the next replay start from UI "-13" again,
                // as if the cycle had never been played.
                PlayerPrefsSetInt(13, 0);
                PlayerPrefsSetInt(14, 0);
                PlayerPrefsSetInt(15, 0);
                PlayerPrefsSetInt(16, 0);
            }
            //玄関
            if (NazoFlag[17] == 1)
            {
                // Flags 17 to 20 run the same four-step cycle in room 11, mirrored in room 2
                // through children "H", "I" and "J".
                LinkGuiManager.RoomObj[11].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[2].transform.Find("H").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[11].transform.Find("-17").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[11].transform.Find("-18").gameObject.SetActive(true);
            }
            if (NazoFlag[18] == 1)
            {
                LinkGuiManager.RoomObj[11].transform.Find("B").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[2].transform.Find("H").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[11].transform.Find("C").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[2].transform.Find("I").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[11].transform.Find("-18").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[11].transform.Find("-19").gameObject.SetActive(true);
            }
            if (NazoFlag[19] == 1)
            {
                LinkGuiManager.RoomObj[11].transform.Find("C").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[2].transform.Find("I").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[11].transform.Find("D").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[2].transform.Find("J").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[11].transform.Find("-19").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[11].transform.Find("-20").gameObject.SetActive(true);
            }

            if (NazoFlag[20] == 1)
            {
                LinkGuiManager.RoomObj[11].transform.Find("D").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[2].transform.Find("J").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[11].transform.Find("-20").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[11].transform.Find("-17").gameObject.SetActive(true);
                // Flag 20 clears flags 17 to 20, so the cycle can be played again from UI child
                // "-17".
                PlayerPrefsSetInt(17, 0);
                PlayerPrefsSetInt(18, 0);
                PlayerPrefsSetInt(19, 0);
                PlayerPrefsSetInt(20, 0);
            }

            if (NazoFlag[21] == 1)
            {
                // Flags 21 to 24 are a further cycle in room 11 ("E", "F", "G"), mirrored in room
                // 2 ("K", "L", "M"). Flag 24 then clears the group.
                LinkGuiManager.RoomObj[11].transform.Find("E").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[2].transform.Find("K").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[11].transform.Find("-21").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[11].transform.Find("-22").gameObject.SetActive(true);
            }
            if (NazoFlag[22] == 1)
            {
                LinkGuiManager.RoomObj[11].transform.Find("E").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[2].transform.Find("K").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[11].transform.Find("F").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[2].transform.Find("L").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[11].transform.Find("-22").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[11].transform.Find("-23").gameObject.SetActive(true);
            }
            if (NazoFlag[23] == 1)
            {
                LinkGuiManager.RoomObj[11].transform.Find("F").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[2].transform.Find("L").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[11].transform.Find("G").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[2].transform.Find("M").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[11].transform.Find("-23").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[11].transform.Find("-24").gameObject.SetActive(true);
            }
            if (NazoFlag[24] == 1)
            {
                LinkGuiManager.RoomObj[11].transform.Find("G").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[2].transform.Find("M").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[11].transform.Find("-24").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[11].transform.Find("-21").gameObject.SetActive(true);
                // These writes go through PlayerPrefsSetInt, so NazoFlag and both stored keys
                // change together. Flag 24 is cleared here even though CoCoinOtoshi stores 2 in
                // it, and this block does not react to 2.
                PlayerPrefsSetInt(21, 0);
                PlayerPrefsSetInt(22, 0);
                PlayerPrefsSetInt(23, 0);
                PlayerPrefsSetInt(24, 0);
            }
            // Flags 25 and 26 form a show-then-complete pair. The UI child "-26" that flag 25
            // turns on is turned off again by flag 26.
            if (NazoFlag[25] == 1)
            {
                LinkGuiManager.RoomObj[13].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[2].transform.Find("N").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[13].transform.Find("-26").gameObject.SetActive(true);
            }
            if (NazoFlag[26] == 1)
            {
                LinkGuiManager.RoomObj[13].transform.Find("C").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[2].transform.Find("O").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[13].transform.Find("-26").gameObject.SetActive(false);
            }

            // Flags 27 to 31 are independent. Each reveals one child in room 15, mirrors it in
            // room 1, and hides its own UI child in room 15.
            if (NazoFlag[27] == 1)
            {
                LinkGuiManager.RoomObj[15].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[1].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[15].transform.Find("-27").gameObject.SetActive(false);
            }
            if (NazoFlag[28] == 1)
            {
                LinkGuiManager.RoomObj[15].transform.Find("C").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[1].transform.Find("C").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[15].transform.Find("-28").gameObject.SetActive(false);
            }
            if (NazoFlag[29] == 1)
            {
                LinkGuiManager.RoomObj[15].transform.Find("D").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[1].transform.Find("D").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[15].transform.Find("-29").gameObject.SetActive(false);
            }
            if (NazoFlag[30] == 1)
            {
                LinkGuiManager.RoomObj[15].transform.Find("E").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[1].transform.Find("E").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[15].transform.Find("-30").gameObject.SetActive(false);
            }
            if (NazoFlag[31] == 1)
            {
                LinkGuiManager.RoomObj[15].transform.Find("F").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[1].transform.Find("F").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[15].transform.Find("-31").gameObject.SetActive(false);
            }
            // Flag 32 shows a piece in rooms 14 and 1 together with UI child "-33". Flag 33 hides
            // all three again.
            if (NazoFlag[32] == 1)
            {
                LinkGuiManager.RoomObj[14].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[1].transform.Find("G").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[14].transform.Find("-33").gameObject.SetActive(true);
            }
            if (NazoFlag[33] == 1)
            {
                LinkGuiManager.RoomObj[14].transform.Find("B").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[1].transform.Find("G").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[14].transform.Find("-33").gameObject.SetActive(false);
            }
            // Flag 34 hides child "H" of room 1 rather than showing one, and moves room 16's UI
            // from "-34" to "-35".
            if (NazoFlag[34] == 1)
            {
                LinkGuiManager.RoomObj[16].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[1].transform.Find("H").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[16].transform.Find("-34").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[16].transform.Find("-35").gameObject.SetActive(true);
            }
            if (NazoFlag[35] == 1)
            {
                LinkGuiManager.RoomObj[16].transform.Find("C").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[16].transform.Find("-35").gameObject.SetActive(false);
            }
            if (NazoFlag[36] == 1)
            {
                // Flags 36 to 39 each reveal one piece in room 17. CheckJyubakoItem runs after
                // each block because every block turns its own piece back on. Only a call after
                // the last of them leaves the pieces hidden once all four are set.
                LinkGuiManager.RoomObj[17].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[17].transform.Find("-36").gameObject.SetActive(false);
                CheckJyubakoItem();
            }
            if (NazoFlag[37] == 1)
            {
                LinkGuiManager.RoomObj[17].transform.Find("C").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[17].transform.Find("-37").gameObject.SetActive(false);
                CheckJyubakoItem();
            }
            if (NazoFlag[38] == 1)
            {
                LinkGuiManager.RoomObj[17].transform.Find("D").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[17].transform.Find("-38").gameObject.SetActive(false);
                CheckJyubakoItem();
            }
            if (NazoFlag[39] == 1)
            {
                LinkGuiManager.RoomObj[17].transform.Find("E").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[17].transform.Find("-39").gameObject.SetActive(false);
                CheckJyubakoItem();
            }
            if (NazoFlag[40] == 1)
            {
                // Flag 40 hides the "F" child that CheckJyubakoItem showed and moves room 1 from
                // "I" to "J". It runs after blocks 36 to 39, so its state is the one that remains.
                LinkGuiManager.RoomObj[17].transform.Find("F").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[17].transform.Find("G").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[1].transform.Find("I").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[1].transform.Find("J").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[17].transform.Find("-40").gameObject.SetActive(false);
            }
            if (NazoFlag[41] == 1)
            {
                // Flag 41 advances the same two rooms one more step ("G" to "H" and "J" to "K")
                // and turns on UI child "-42", which flag 42 turns off.
                LinkGuiManager.RoomObj[17].transform.Find("G").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[17].transform.Find("H").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[1].transform.Find("J").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[1].transform.Find("K").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[17].transform.Find("-42").gameObject.SetActive(true);
            }
            if (NazoFlag[42] == 1)
            {
                LinkGuiManager.RoomObj[17].transform.Find("I").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[17].transform.Find("-42").gameObject.SetActive(false);
            }
            //脱衣所
            if (NazoFlag[43] == 1)
            {
                // Flags 43 and 44 form a pair: room 19 is mirrored in room 0 through "E" and "F",
                // and UI "-44" is turned on by the first flag and off by the second.
                LinkGuiManager.RoomObj[19].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[0].transform.Find("E").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[19].transform.Find("-44").gameObject.SetActive(true);
            }
            if (NazoFlag[44] == 1)
            {
                LinkGuiManager.RoomObj[19].transform.Find("C").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[0].transform.Find("F").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[19].transform.Find("-44").gameObject.SetActive(false);
            }

            //棚
            if (NazoFlag[45] == 1)
            {
                // Flags 45 and 46 follow the same pair pattern for room 22, mirrored in room 0
                // through "G" and "H".
                LinkGuiManager.RoomObj[22].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[0].transform.Find("G").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[22].transform.Find("-46").gameObject.SetActive(true);
            }
            if (NazoFlag[46] == 1)
            {
                LinkGuiManager.RoomObj[22].transform.Find("C").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[0].transform.Find("H").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[22].transform.Find("-46").gameObject.SetActive(false);
            }

            if (NazoFlag[47] == 1)
            {
                // Flags 47 and 48 are a pair for room 24, mirrored in room 3 through "F" and "G".
                LinkGuiManager.RoomObj[24].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[3].transform.Find("F").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[24].transform.Find("-48").gameObject.SetActive(true);
            }
            if (NazoFlag[48] == 1)
            {
                LinkGuiManager.RoomObj[24].transform.Find("C").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[3].transform.Find("G").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[24].transform.Find("-48").gameObject.SetActive(false);
            }

            //外
            if (NazoFlag[49] == 1)
            {
                // Flag 49 shows a piece in room 26, mirrored in room 3, and turns on room 26's UI
                // child "27". No block here turns that child off.
                LinkGuiManager.RoomObj[26].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[3].transform.Find("H").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[26].transform.Find("27").gameObject.SetActive(true);
            }

            if (NazoFlag[50] == 1)
            {
                // Flags 50 and 51 form a pair in room 27 only, using UI child "-51".
                LinkGuiManager.RoomObj[27].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[27].transform.Find("-51").gameObject.SetActive(true);
            }
            if (NazoFlag[51] == 1)
            {
                LinkGuiManager.RoomObj[27].transform.Find("C").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[27].transform.Find("-51").gameObject.SetActive(false);
            }

            //おばあちゃんの部屋
            if (NazoFlag[52] == 1)
            {
                // Flags 52 and 53 are a pair for room 7, mirrored in room 3. CheckHikidashi is
                // another method that writes flag 52.
                LinkGuiManager.RoomObj[7].transform.Find("D").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[3].transform.Find("I").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[7].transform.Find("-53").gameObject.SetActive(true);
            }

            if (NazoFlag[53] == 1)
            {
                LinkGuiManager.RoomObj[7].transform.Find("E").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[7].transform.Find("-53").gameObject.SetActive(false);
            }

            //罪滅ぼし
            if (NazoFlag[54] == 1)
            {
                // Flags 54 to 57 each reveal one piece in room 29, mirrored in room 3.
                // CheckOugiItem runs after every block so that the piece that block just re-showed
                // is hidden again once all four flags are set.
                LinkGuiManager.RoomObj[29].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[3].transform.Find("J").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[29].transform.Find("-54").gameObject.SetActive(false);
                CheckOugiItem();
            }
            if (NazoFlag[55] == 1)
            {
                LinkGuiManager.RoomObj[29].transform.Find("C").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[3].transform.Find("K").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[29].transform.Find("-55").gameObject.SetActive(false);
                CheckOugiItem();
            }
            if (NazoFlag[56] == 1)
            {
                LinkGuiManager.RoomObj[29].transform.Find("D").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[3].transform.Find("L").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[29].transform.Find("-56").gameObject.SetActive(false);
                CheckOugiItem();
            }
            if (NazoFlag[57] == 1)
            {
                LinkGuiManager.RoomObj[29].transform.Find("E").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[3].transform.Find("M").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[29].transform.Find("-57").gameObject.SetActive(false);
                CheckOugiItem();
            }
            if (NazoFlag[58] == 1)
            {
                // Flag 58 shows room 29's "G" and room 3's "O" and hides UI "-58", which
                // CheckOugiItem turned on.
                LinkGuiManager.RoomObj[29].transform.Find("G").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[3].transform.Find("O").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[29].transform.Find("-58").gameObject.SetActive(false);
            }

            if (NazoFlag[59] == 1)
            {
                // Flags 59 and 60 are a pair for room 28, using UI child "-60".
                LinkGuiManager.RoomObj[28].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[3].transform.Find("P").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[28].transform.Find("-60").gameObject.SetActive(true);
            }
            if (NazoFlag[60] == 1)
            {
                LinkGuiManager.RoomObj[28].transform.Find("C").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[28].transform.Find("-60").gameObject.SetActive(false);
            }

            //雪だるま
            if (NazoFlag[61] == 1)
            {
                // Flags 61 to 65 step through rooms 32 and 2. Each step hides the previous pair of
                // children and moves room 32's UI child forward by one name, from "-61" to "-65".
                // Step 64 leaves room 32's "D" visible.
                LinkGuiManager.RoomObj[32].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[2].transform.Find("P").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[32].transform.Find("-61").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[32].transform.Find("-62").gameObject.SetActive(true);
            }
            if (NazoFlag[62] == 1)
            {
                LinkGuiManager.RoomObj[32].transform.Find("B").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[2].transform.Find("P").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[32].transform.Find("C").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[2].transform.Find("Q").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[32].transform.Find("-62").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[32].transform.Find("-63").gameObject.SetActive(true);
            }
            if (NazoFlag[63] == 1)
            {
                LinkGuiManager.RoomObj[32].transform.Find("C").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[2].transform.Find("Q").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[32].transform.Find("D").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[2].transform.Find("R").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[32].transform.Find("-63").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[32].transform.Find("-64").gameObject.SetActive(true);
            }
            if (NazoFlag[64] == 1)
            {
                LinkGuiManager.RoomObj[2].transform.Find("R").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[32].transform.Find("E").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[2].transform.Find("S").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[32].transform.Find("-64").gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[32].transform.Find("-65").gameObject.SetActive(true);
            }
            if (NazoFlag[65] == 1)
            {
                LinkGuiManager.RoomObj[32].transform.Find("F").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[32].transform.Find("-65").gameObject.SetActive(false);
            }
            if (NazoFlag[66] == 1)
            {
                // Flag 66 is the last flag RoomChange reads. Higher flags are handled only by the
                // methods below.
                LinkGuiManager.RoomObj[33].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[33].transform.Find("-66").gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Runs only when flags 54 to 57 are all exactly 1. It then hides the four separate pieces
        /// in rooms 29 and 3, shows the combined pieces "F" and "N", and turns on UI "-58". Calling
        /// it repeatedly gives the same result.
        /// </summary>
        public void CheckOugiItem()
        {
            if (NazoFlag[54] == 1 && NazoFlag[55] == 1 && NazoFlag[56] == 1 && NazoFlag[57] == 1)
            {
                LinkGuiManager.RoomObj[29].transform.Find("B").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[29].transform.Find("C").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[29].transform.Find("D").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[29].transform.Find("E").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[3].transform.Find("J").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[3].transform.Find("K").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[3].transform.Find("L").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[3].transform.Find("M").gameObject.SetActive(false);

                LinkGuiManager.RoomObj[29].transform.Find("F").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[3].transform.Find("N").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[29].transform.Find("-58").gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Runs only when flags 36 to 39 are all exactly 1. It then swaps room 17's four pieces for
        /// "F", shows room 1's "I", and turns on UI "-40". If flag 40 is set, RoomChange undoes "F"
        /// and "I" right after this.
        /// </summary>
        public void CheckJyubakoItem()
        {
            if (NazoFlag[36] == 1 && NazoFlag[37] == 1 && NazoFlag[38] == 1 && NazoFlag[39] == 1)
            {
                LinkGuiManager.RoomObj[17].transform.Find("B").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[17].transform.Find("C").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[17].transform.Find("D").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[17].transform.Find("E").gameObject.SetActive(false);

                LinkGuiManager.RoomObj[17].transform.Find("F").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[1].transform.Find("I").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[17].transform.Find("-40").gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Shows pieces in rooms 9 and 32 and UI child "-36" of room 32 once flags 34 and 35 are
        /// both 1. It changes no flags and never hides anything, so calling it again has no further
        /// effect.
        /// </summary>
        public void CheckHoshiYuki()
        {
            //雫、星、雪
            if (NazoFlag[34] == 1 && NazoFlag[35] == 1)
            {
                LinkGuiManager.RoomObj[9].transform.Find("D").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[32].transform.Find("D").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[32].transform.Find("-36").gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Runs when flags 10 to 13 are all 1. It then collapses rooms 0 and 22 from their separate
        /// "B" to "E" children to a single "F", and turns on UI "-14" in room 22.
        /// </summary>
        public void CheckPresent()
        {
            if (NazoFlag[10] == 1 && NazoFlag[11] == 1 && NazoFlag[12] == 1 && NazoFlag[13] == 1)
            {
                LinkGuiManager.RoomObj[0].transform.Find("B").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[0].transform.Find("C").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[0].transform.Find("D").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[0].transform.Find("E").gameObject.SetActive(false);

                LinkGuiManager.RoomObj[0].transform.Find("F").gameObject.SetActive(true);

                //棚
                LinkGuiManager.RoomObj[22].transform.Find("B").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[22].transform.Find("C").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[22].transform.Find("D").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[22].transform.Find("E").gameObject.SetActive(false);

                LinkGuiManager.RoomObj[22].transform.Find("F").gameObject.SetActive(true);

                LinkGuiManager.RoomUIObj[22].transform.Find("-14").gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Sets room 3's "C" and room 4's "A"/"B" to a known state. All three are hidden first,
        /// then only a == 1 brings back "C" and "B" and turns on UI "20". Any other value of a
        /// leaves all three hidden and does not touch UI "20".
        /// </summary>
        public void InuChange(int a)
        {
            LinkGuiManager.RoomObj[3].transform.Find("C").gameObject.SetActive(false);

            LinkGuiManager.RoomObj[4].transform.Find("A").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[4].transform.Find("B").gameObject.SetActive(false);

            if (a == 1)
            {
                LinkGuiManager.RoomObj[3].transform.Find("C").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[4].transform.Find("B").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[4].transform.Find("20").gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Hides all 27 numbered children of room 0, then shows exactly one, chosen from flags 34,
        /// 35 and 36 taken as a three-digit base-3 number. Because everything is hidden first, only
        /// the current choice stays visible.
        /// </summary>
        public void CheckKasa()
        {
            //一旦リセット
            LinkGuiManager.RoomObj[0].transform.Find("0").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("1").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("2").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("3").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("4").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("5").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("6").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("7").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("8").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("9").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("10").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("11").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("12").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("13").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("14").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("15").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("16").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("17").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("18").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("19").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("20").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("21").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("22").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("23").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("24").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("25").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("26").gameObject.SetActive(false);

            // Child index = 9 × flag34 + 3 × flag35 + flag36. For example, flags 1, 2 and 0 give 9
            // + 6 + 0 = 15, matching child "15". If any of the three flags lies outside 0 to 2, no
            // branch matches and all 27 children stay hidden.
            if (NazoFlag[34] == 0 && NazoFlag[35] == 0 && NazoFlag[36] == 0)
            {
                LinkGuiManager.RoomObj[0].transform.Find("0").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 0 && NazoFlag[35] == 0 && NazoFlag[36] == 1)
            {
                LinkGuiManager.RoomObj[0].transform.Find("1").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 0 && NazoFlag[35] == 0 && NazoFlag[36] == 2)
            {
                LinkGuiManager.RoomObj[0].transform.Find("2").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 0 && NazoFlag[35] == 1 && NazoFlag[36] == 0)
            {
                LinkGuiManager.RoomObj[0].transform.Find("3").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 0 && NazoFlag[35] == 1 && NazoFlag[36] == 1)
            {
                LinkGuiManager.RoomObj[0].transform.Find("4").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 0 && NazoFlag[35] == 1 && NazoFlag[36] == 2)
            {
                LinkGuiManager.RoomObj[0].transform.Find("5").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 0 && NazoFlag[35] == 2 && NazoFlag[36] == 0)
            {
                LinkGuiManager.RoomObj[0].transform.Find("6").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 0 && NazoFlag[35] == 2 && NazoFlag[36] == 1)
            {
                LinkGuiManager.RoomObj[0].transform.Find("7").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 0 && NazoFlag[35] == 2 && NazoFlag[36] == 2)
            {
                LinkGuiManager.RoomObj[0].transform.Find("8").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 1 && NazoFlag[35] == 0 && NazoFlag[36] == 0)
            {
                LinkGuiManager.RoomObj[0].transform.Find("9").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 1 && NazoFlag[35] == 0 && NazoFlag[36] == 1)
            {
                LinkGuiManager.RoomObj[0].transform.Find("10").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 1 && NazoFlag[35] == 0 && NazoFlag[36] == 2)
            {
                LinkGuiManager.RoomObj[0].transform.Find("11").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 1 && NazoFlag[35] == 1 && NazoFlag[36] == 0)
            {
                LinkGuiManager.RoomObj[0].transform.Find("12").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 1 && NazoFlag[35] == 1 && NazoFlag[36] == 1)
            {
                LinkGuiManager.RoomObj[0].transform.Find("13").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 1 && NazoFlag[35] == 1 && NazoFlag[36] == 2)
            {
                LinkGuiManager.RoomObj[0].transform.Find("14").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 1 && NazoFlag[35] == 2 && NazoFlag[36] == 0)
            {
                LinkGuiManager.RoomObj[0].transform.Find("15").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 1 && NazoFlag[35] == 2 && NazoFlag[36] == 1)
            {
                LinkGuiManager.RoomObj[0].transform.Find("16").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 1 && NazoFlag[35] == 2 && NazoFlag[36] == 2)
            {
                LinkGuiManager.RoomObj[0].transform.Find("17").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 2 && NazoFlag[35] == 0 && NazoFlag[36] == 0)
            {
                LinkGuiManager.RoomObj[0].transform.Find("18").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 2 && NazoFlag[35] == 0 && NazoFlag[36] == 1)
            {
                LinkGuiManager.RoomObj[0].transform.Find("19").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 2 && NazoFlag[35] == 0 && NazoFlag[36] == 2)
            {
                LinkGuiManager.RoomObj[0].transform.Find("20").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 2 && NazoFlag[35] == 1 && NazoFlag[36] == 0)
            {
                LinkGuiManager.RoomObj[0].transform.Find("21").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 2 && NazoFlag[35] == 1 && NazoFlag[36] == 1)
            {
                LinkGuiManager.RoomObj[0].transform.Find("22").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 2 && NazoFlag[35] == 1 && NazoFlag[36] == 2)
            {
                LinkGuiManager.RoomObj[0].transform.Find("23").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 2 && NazoFlag[35] == 2 && NazoFlag[36] == 0)
            {
                LinkGuiManager.RoomObj[0].transform.Find("24").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 2 && NazoFlag[35] == 2 && NazoFlag[36] == 1)
            {
                LinkGuiManager.RoomObj[0].transform.Find("25").gameObject.SetActive(true);
            }
            else if (NazoFlag[34] == 2 && NazoFlag[35] == 2 && NazoFlag[36] == 2)
            {
                LinkGuiManager.RoomObj[0].transform.Find("26").gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Completes once and then stays done. After flag 61 is 1, later calls return at once, so
        /// the reveal below happens only once.
        /// </summary>
        public void CheckColorItem()
        {
            //xmasカラーチェック
            if (NazoFlag[61] == 1)
            {
                return;
            }

            // activeSelf reads each child's own active setting, whatever the state of its parent
            // room, so this works even while room 2 itself is not shown. For example, if "J", "K"
            // and "L" are on but "M" is off, nothing happens.
            if (LinkGuiManager.RoomObj[2].transform.Find("J").gameObject.activeSelf
                && LinkGuiManager.RoomObj[2].transform.Find("K").gameObject.activeSelf
                && LinkGuiManager.RoomObj[2].transform.Find("L").gameObject.activeSelf
                && LinkGuiManager.RoomObj[2].transform.Find("M").gameObject.activeSelf)
            {
                // The flag is saved before the visuals change, so a reload runs RoomChange's
                // flag-61 block and shows the matching state.
                NazoFlag[61] = 1;
                PlayerPrefsSetInt(61, 1);
                
                LinkGuiManager.RoomObj[2].transform.Find("O").gameObject.SetActive(true);
                LinkGuiManager.RoomUIObj[2].transform.Find("14").gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Keeps flag 52 equal to whether room 15's "C" to "G" are all active, saving it either
        /// way. For example, turning any one of them off resets the flag to 0 and hides UI "-53"
        /// again.
        /// </summary>
        public void CheckHikidashi()
        {
            if (LinkGuiManager.RoomObj[15].transform.Find("C").gameObject.activeSelf
                && LinkGuiManager.RoomObj[15].transform.Find("D").gameObject.activeSelf
                && LinkGuiManager.RoomObj[15].transform.Find("E").gameObject.activeSelf
                && LinkGuiManager.RoomObj[15].transform.Find("F").gameObject.activeSelf
                && LinkGuiManager.RoomObj[15].transform.Find("G").gameObject.activeSelf)
            {
                LinkGuiManager.RoomUIObj[15].transform.Find("-53").gameObject.SetActive(true);
                NazoFlag[52] = 1;
                PlayerPrefsSetInt(52, 1);
            }
            else
            {
                LinkGuiManager.RoomUIObj[15].transform.Find("-53").gameObject.SetActive(false);
                NazoFlag[52] = 0;
                PlayerPrefsSetInt(52, 0);
            }
        }

        /// <summary>
        /// Flag indexes and UI names are derived from ChangeX0, so the same code can serve another
        /// puzzle by changing the fields. With 47: F1 = 47, F3 = 49, F5 = 51, F7 = 53 and F10 = 55,
        /// and the UI names are "-48", "-50", "-52" and "-54".
        /// </summary>
        public void CheckCookie()
        {
            int F1 = ChangeX0;
            int F2 = ChangeX0 + 1;
            string F21 = "-" + F2.ToString();
            int F3 = ChangeX0 + 2;
            int F4 = ChangeX0 + 3;
            string F41 = "-" + F4.ToString();

            int F5 = ChangeX0 + 4;
            int F6 = ChangeX0 + 5;
            string F61 = "-" + F6.ToString();
            int F7 = ChangeX0 + 6;

            int F9 = ChangeX0 + 7;
            string F91 = "-" + F9.ToString();
            int F10 = ChangeX0 + 8;

            int RoomNum = X0Current;
            int RoomBackNum = X0Back;

            string noteIndex = "X";
            string noteIndex2 = "XX";
            string noteIndex3 = "XXX";
            string noteIndex4 = "XXXX";

            string numIndex = "0";
            string numIndex2 = "1";
            string numIndex3 = "2";
            string numIndex4 = "3";

            // The four test children are prefix + digit: "X0", "XX1", "XXX2" and "XXXX3" of room
            // X0Current. All four must be active at once.
            if (LinkGuiManager.RoomObj[RoomNum].transform.Find(noteIndex + numIndex).gameObject.activeSelf
                && LinkGuiManager.RoomObj[RoomNum].transform.Find(noteIndex2 + numIndex2).gameObject.activeSelf
                && LinkGuiManager.RoomObj[RoomNum].transform.Find(noteIndex3 + numIndex3).gameObject.activeSelf
                && LinkGuiManager.RoomObj[RoomNum].transform.Find(noteIndex4 + numIndex4).gameObject.activeSelf)
            {

                // UI names are minus signs followed by the odd offsets 1, 3, 5 and 7 from
                // ChangeX0, so the hidden UI children and the cleared even flags alternate.
                LinkGuiManager.RoomUIObj[RoomNum].transform.Find(F21).gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[RoomNum].transform.Find(F41).gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[RoomNum].transform.Find(F61).gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[RoomNum].transform.Find(F91).gameObject.SetActive(false);
                LinkGuiManager.RoomObj[RoomNum].transform.Find("B").gameObject.SetActive(true);

                // X0Back gets child "F" and room 22 gets UI child "-64", which is a fixed index
                // and does not follow the fields.
                LinkGuiManager.RoomObj[RoomBackNum].transform.Find("F").gameObject.SetActive(true);

                LinkGuiManager.RoomUIObj[22].transform.Find("-64").gameObject.SetActive(true);

                // The four step flags go back to 0 and the completion flag F10 becomes 1, each
                // saved under both keys.
                NazoFlag[F1] = 0;
                PlayerPrefsSetInt(F1, 0);
                NazoFlag[F3] = 0;
                PlayerPrefsSetInt(F3, 0);
                NazoFlag[F5] = 0;
                PlayerPrefsSetInt(F5, 0);
                NazoFlag[F7] = 0;
                PlayerPrefsSetInt(F7, 0);
                NazoFlag[F10] = 1;
                PlayerPrefsSetInt(F10, 1);
            }
        }

        /// <summary>
        /// Same shape as CheckCookie, driven by ChangeZ0, Z0Current and Z0Back. With 34 it tests
        /// "Z0" to "ZZZZ3" in room 21, shows room 3's "E" and room 21's UI "-57", clears flags 34,
        /// 36, 38 and 40, and sets flag 42.
        /// </summary>
        public void CheckPenPen()
        {
            int F1 = ChangeZ0;
            int F2 = ChangeZ0 + 1;
            string F21 = "-" + F2.ToString();
            int F3 = ChangeZ0 + 2;
            int F4 = ChangeZ0 + 3;
            string F41 = "-" + F4.ToString();

            int F5 = ChangeZ0 + 4;
            int F6 = ChangeZ0 + 5;
            string F61 = "-" + F6.ToString();
            int F7 = ChangeZ0 + 6;

            int F9 = ChangeZ0 + 7;
            string F91 = "-" + F9.ToString();
            int F10 = ChangeZ0 + 8;

            int RoomNum = Z0Current;
            int RoomBackNum = Z0Back;

            string noteIndex = "Z";
            string noteIndex2 = "ZZ";
            string noteIndex3 = "ZZZ";
            string noteIndex4 = "ZZZZ";

            string numIndex = "0";
            string numIndex2 = "1";
            string numIndex3 = "2";
            string numIndex4 = "3";

            if (LinkGuiManager.RoomObj[RoomNum].transform.Find(noteIndex + numIndex).gameObject.activeSelf
                && LinkGuiManager.RoomObj[RoomNum].transform.Find(noteIndex2 + numIndex2).gameObject.activeSelf
                && LinkGuiManager.RoomObj[RoomNum].transform.Find(noteIndex3 + numIndex3).gameObject.activeSelf
                && LinkGuiManager.RoomObj[RoomNum].transform.Find(noteIndex4 + numIndex4).gameObject.activeSelf)
            {

                LinkGuiManager.RoomUIObj[RoomNum].transform.Find(F21).gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[RoomNum].transform.Find(F41).gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[RoomNum].transform.Find(F61).gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[RoomNum].transform.Find(F91).gameObject.SetActive(false);
                LinkGuiManager.RoomObj[RoomNum].transform.Find("B").gameObject.SetActive(true);

                LinkGuiManager.RoomObj[RoomBackNum].transform.Find("E").gameObject.SetActive(true);

                // Room 21 here is a fixed index. It equals Z0Current only while that field stays
                // 21.
                LinkGuiManager.RoomUIObj[21].transform.Find("-57").gameObject.SetActive(true);

                NazoFlag[F1] = 0;
                PlayerPrefsSetInt(F1, 0);
                NazoFlag[F3] = 0;
                PlayerPrefsSetInt(F3, 0);
                NazoFlag[F5] = 0;
                PlayerPrefsSetInt(F5, 0);
                NazoFlag[F7] = 0;
                PlayerPrefsSetInt(F7, 0);
                NazoFlag[F10] = 1;
                PlayerPrefsSetInt(F10, 1);
            }
        }

        /// <summary>
        /// Same shape with fixed numbers: room 16, back room 3, flags 65, 67, 69 and 71 cleared and
        /// flag 73 set. The test children are taken in the digit order 3, 2, 0, 1, giving "Z3",
        /// "ZZ2", "ZZZ0" and "ZZZZ1".
        /// </summary>
        public void CheckFood()
        {
            int F1 = 65;
            string F21 = "-66";
            int F3 = 67;
            string F41 = "-68";
            int F5 = 69;
            string F61 = "-70";
            int F7 = 71;
            string F91 = "-72";
            int F10 = 73;

            int RoomNum = 16;
            int RoomBackNum = 3;

            string noteIndex = "Z";
            string noteIndex2 = "ZZ";
            string noteIndex3 = "ZZZ";
            string noteIndex4 = "ZZZZ";

            string numIndex = "3";
            string numIndex2 = "2";
            string numIndex3 = "0";
            string numIndex4 = "1";

            // Besides the four children, flag 44 must be exactly 1. Without it, a correct
            // arrangement does nothing.
            if (LinkGuiManager.RoomObj[RoomNum].transform.Find(noteIndex + numIndex).gameObject.activeSelf
                && LinkGuiManager.RoomObj[RoomNum].transform.Find(noteIndex2 + numIndex2).gameObject.activeSelf
                && LinkGuiManager.RoomObj[RoomNum].transform.Find(noteIndex3 + numIndex3).gameObject.activeSelf
                && LinkGuiManager.RoomObj[RoomNum].transform.Find(noteIndex4 + numIndex4).gameObject.activeSelf
                && NazoFlag[44] == 1)
            {

                LinkGuiManager.RoomUIObj[RoomNum].transform.Find(F21).gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[RoomNum].transform.Find(F41).gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[RoomNum].transform.Find(F61).gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[RoomNum].transform.Find(F91).gameObject.SetActive(false);

                // Room 16 shows "E", room 3 shows "D", and UI "-74" appears in room 16.
                LinkGuiManager.RoomObj[RoomNum].transform.Find("E").gameObject.SetActive(true);
                LinkGuiManager.RoomObj[RoomBackNum].transform.Find("D").gameObject.SetActive(true);

                LinkGuiManager.RoomUIObj[RoomNum].transform.Find("-74").gameObject.SetActive(true);

                NazoFlag[F1] = 0;
                PlayerPrefsSetInt(F1, 0);
                NazoFlag[F3] = 0;
                PlayerPrefsSetInt(F3, 0);
                NazoFlag[F5] = 0;
                PlayerPrefsSetInt(F5, 0);
                NazoFlag[F7] = 0;
                PlayerPrefsSetInt(F7, 0);
                NazoFlag[F10] = 1;
                PlayerPrefsSetInt(F10, 1);
            }
        }

        /// <summary>
        /// Same shape for room 23 with back room 2. It tests "Z0" to "ZZZZ3", clears flags 50, 52,
        /// 54 and 56, sets flag 58, shows room 2's "J", and turns on UI "-59".
        /// </summary>
        public void CheckDoll()
        {
            int F1 = 50;
            string F21 = "-51";
            int F3 = 52;
            string F41 = "-53";
            int F5 = 54;
            string F61 = "-55";
            int F7 = 56;
            string F91 = "-57";
            int F10 = 58;

            int RoomNum = 23;
            int RoomBackNum = 2;

            string noteIndex = "Z";
            string noteIndex2 = "ZZ";
            string noteIndex3 = "ZZZ";
            string noteIndex4 = "ZZZZ";

            string numIndex = "0";
            string numIndex2 = "1";
            string numIndex3 = "2";
            string numIndex4 = "3";

            if (LinkGuiManager.RoomObj[RoomNum].transform.Find(noteIndex + numIndex).gameObject.activeSelf
                && LinkGuiManager.RoomObj[RoomNum].transform.Find(noteIndex2 + numIndex2).gameObject.activeSelf
                && LinkGuiManager.RoomObj[RoomNum].transform.Find(noteIndex3 + numIndex3).gameObject.activeSelf
                && LinkGuiManager.RoomObj[RoomNum].transform.Find(noteIndex4 + numIndex4).gameObject.activeSelf)
            {

                LinkGuiManager.RoomUIObj[RoomNum].transform.Find(F21).gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[RoomNum].transform.Find(F41).gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[RoomNum].transform.Find(F61).gameObject.SetActive(false);
                LinkGuiManager.RoomUIObj[RoomNum].transform.Find(F91).gameObject.SetActive(false);
                LinkGuiManager.RoomObj[RoomNum].transform.Find("B").gameObject.SetActive(true);

                LinkGuiManager.RoomObj[RoomBackNum].transform.Find("J").gameObject.SetActive(true);

                LinkGuiManager.RoomUIObj[RoomNum].transform.Find("-59").gameObject.SetActive(true);

                NazoFlag[F1] = 0;
                PlayerPrefsSetInt(F1, 0);
                NazoFlag[F3] = 0;
                PlayerPrefsSetInt(F3, 0);
                NazoFlag[F5] = 0;
                PlayerPrefsSetInt(F5, 0);
                NazoFlag[F7] = 0;
                PlayerPrefsSetInt(F7, 0);
                NazoFlag[F10] = 1;
                PlayerPrefsSetInt(F10, 1);
            }
        }

        /// <summary>
        /// Moves room 3's "Pos" object down to the height of "Pos2" over one second, then swaps the
        /// coin pieces and saves flag 24 as 2. isMove is false from the first line until the last,
        /// and a failed Find in between ends the coroutine before isMove is restored.
        /// </summary>
        IEnumerator CoCoinOtoshi()
        {
            LinkGuiManager.isMove = false;

            GameObject pos = LinkGuiManager.RoomObj[3].transform.Find("Pos").gameObject;
            GameObject pos2 = LinkGuiManager.RoomObj[3].transform.Find("Pos2").gameObject;

            // Start and end heights are captured once, so moving "Pos" does not shift the end
            // point of the animation.
            Vector3 posr = pos.transform.position;
            Vector3 pos2r = pos2.transform.position;

            float timer = 0;
            float p = 0;

            while (true)
            {
                timer += Time.deltaTime;
                // Ease-in curve, p = 1.2 × t². At t = 0.5, p = 0.3, or 30 % of the drop.
                // Mathf.Lerp clamps p at 1, so the object reaches "Pos2" at about t = 0.913 and
                // stays there until t reaches 1.
                p = Mathf.Pow(timer, 2.0f) * 1.2f;

                Vector3 p1 = pos.transform.position;
                p1.y = Mathf.Lerp(posr.y, pos2r.y, p);
                pos.transform.position = p1;

                // The position is set before this test, so the frame that ends the loop still
                // applies the final, clamped height.
                if (timer >= 1)
                {
                    break;
                }
                else
                {
                    yield return null;
                }
            }

            yield return new WaitForSeconds(0.2f);

            LinkGuiManager.RoomObj[3].transform.Find("Pos").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[3].transform.Find("ZZCoin").gameObject.SetActive(false);

            LinkGuiManager.RoomObj[3].transform.Find("Pos2").gameObject.SetActive(true);
            LinkGuiManager.RoomObj[3].transform.Find("ZZCoin2").gameObject.SetActive(true);

            LinkGuiManager.RoomUIObj[3].transform.Find("-25").gameObject.SetActive(true);

            // The value 2 is distinct from 1, so RoomChange's flag-24 block, which checks for 1,
            // does not fire on reload.
            NazoFlag[24] = 2;
            PlayerPrefsSetInt(24, 2);

            LinkGuiManager.isMove = true;
        }

        /// <summary>
        /// Only starts the coroutine. Calling it again while one is running starts a second one
        /// that toggles the same children.
        /// </summary>
        void MahouBinBlack()
        {
            StartCoroutine(CoMahouBinBlack());
        }

        /// <summary>
        /// Three timed steps over 2 seconds in total: show "D", then "F", then swap "D"/"C" for
        /// "G"/"E" and UI "-88" for "-89". Flag 88 is saved as 2 at the end, so a stop before that
        /// saves nothing.
        /// </summary>
        IEnumerator CoMahouBinBlack()
        {
            LinkGuiManager.isMove = false;

            LinkGuiManager.RoomObj[13].transform.Find("D").gameObject.SetActive(true);

            yield return new WaitForSeconds(0.5f);

            LinkGuiManager.RoomObj[13].transform.Find("F").gameObject.SetActive(true);

            yield return new WaitForSeconds(0.5f);

            LinkGuiManager.RoomObj[13].transform.Find("D").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[13].transform.Find("C").gameObject.SetActive(false);

            LinkGuiManager.RoomObj[13].transform.Find("G").gameObject.SetActive(true);
            LinkGuiManager.RoomObj[13].transform.Find("E").gameObject.SetActive(true);

            LinkGuiManager.RoomUIObj[13].transform.Find("-88").gameObject.SetActive(false);
            LinkGuiManager.RoomUIObj[13].transform.Find("-89").gameObject.SetActive(true);

            yield return new WaitForSeconds(1.0f);
            LinkGuiManager.RoomObj[13].transform.Find("F").gameObject.SetActive(false);

            NazoFlag[88] = 2;
            PlayerPrefsSetInt(88, 2);

            LinkGuiManager.isMove = true;
        }

        /// <summary>
        /// Starts the sequence only when room 56's "C" and "D" are both active. Otherwise it does
        /// nothing.
        /// </summary>
        void CheckBerroomTakaraOku()
        {
            if (LinkGuiManager.RoomObj[56].transform.Find("C").gameObject.activeSelf == true
                 && LinkGuiManager.RoomObj[56].transform.Find("D").gameObject.activeSelf == true)
            {
                StartCoroutine(CoCheckBerroomTakaraOku());
            }
        }

        /// <summary>
        /// Shows the "E"/"F" stage for 0.5 s and then settles on "G" with UI "61". isMove stays
        /// false for the full second.
        /// </summary>
        IEnumerator CoCheckBerroomTakaraOku()
        {
            LinkGuiManager.isMove = false;


            yield return new WaitForSeconds(0.5f);
            LinkGuiManager.RoomObj[56].transform.Find("C").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[56].transform.Find("D").gameObject.SetActive(false);

            LinkGuiManager.RoomObj[56].transform.Find("E").gameObject.SetActive(true);
            LinkGuiManager.RoomObj[56].transform.Find("F").gameObject.SetActive(true);

            yield return new WaitForSeconds(0.5f);
            LinkGuiManager.RoomObj[56].transform.Find("E").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[56].transform.Find("F").gameObject.SetActive(false);

            LinkGuiManager.RoomObj[56].transform.Find("G").gameObject.SetActive(true);

            LinkGuiManager.RoomUIObj[56].transform.Find("61").gameObject.SetActive(true);
            // Clears 77 and 78 and marks 79. Only the PlayerPrefsSetInt calls below persist them.
            NazoFlag[77] = 0;
            NazoFlag[78] = 0;
            NazoFlag[79] = 1;

            PlayerPrefsSetInt(77, 0);
            PlayerPrefsSetInt(78, 0);
            PlayerPrefsSetInt(79, 1);
            
            LinkGuiManager.isMove = true;
        }

        /// <summary>
        /// Only starts CoMahouBinAttackGet.
        /// </summary>
        void MahouBinAttackGet()
        {
            StartCoroutine(CoMahouBinAttackGet());
        }

        /// <summary>
        /// Over 2 seconds, shows "E" and "D" in room 55, then turns on "B"/"C" pairs in rooms 55,
        /// 26, 24 and 21 together, and swaps UI "-74" for "-75". Flag 74 is saved as 2 only after
        /// the last wait.
        /// </summary>
        IEnumerator CoMahouBinAttackGet()
        {
            LinkGuiManager.isMove = false;

            LinkGuiManager.RoomObj[55].transform.Find("E").gameObject.SetActive(true);

            yield return new WaitForSeconds(0.5f);

            LinkGuiManager.RoomObj[55].transform.Find("D").gameObject.SetActive(true);

            yield return new WaitForSeconds(0.5f);

            LinkGuiManager.RoomObj[55].transform.Find("E").gameObject.SetActive(false);

            LinkGuiManager.RoomObj[55].transform.Find("B").gameObject.SetActive(true);
            LinkGuiManager.RoomObj[55].transform.Find("C").gameObject.SetActive(true);

            LinkGuiManager.RoomObj[26].transform.Find("G").gameObject.SetActive(true);
            LinkGuiManager.RoomObj[26].transform.Find("H").gameObject.SetActive(true);

            LinkGuiManager.RoomObj[24].transform.Find("B").gameObject.SetActive(true);
            LinkGuiManager.RoomObj[24].transform.Find("C").gameObject.SetActive(true);

            LinkGuiManager.RoomObj[21].transform.Find("B").gameObject.SetActive(true);
            LinkGuiManager.RoomObj[21].transform.Find("C").gameObject.SetActive(true);


            LinkGuiManager.RoomUIObj[55].transform.Find("-74").gameObject.SetActive(false);
            LinkGuiManager.RoomUIObj[55].transform.Find("-75").gameObject.SetActive(true);

            yield return new WaitForSeconds(1.0f);
            LinkGuiManager.RoomObj[55].transform.Find("D").gameObject.SetActive(false);
            NazoFlag[74] = 2;
            PlayerPrefsSetInt(74, 2);

            LinkGuiManager.isMove = true;
        }

        /// <summary>
        /// Starts the sequence only when room 26's "B" and "C" are both active.
        /// </summary>
        void CheckBerroomTakara()
        {
            if (LinkGuiManager.RoomObj[26].transform.Find("B").gameObject.activeSelf == true
                && LinkGuiManager.RoomObj[26].transform.Find("C").gameObject.activeSelf == true)
            {
                StartCoroutine(CoCheckBerroomTakara());
            }
        }

        /// <summary>
        /// Same two-stage pattern as CoCheckBerroomTakaraOku, for room 26. It ends with "F" shown,
        /// UI "59" on, flags 70 and 71 cleared and flag 72 set.
        /// </summary>
        IEnumerator CoCheckBerroomTakara()
        {
            LinkGuiManager.isMove = false;


            yield return new WaitForSeconds(0.5f);
            LinkGuiManager.RoomObj[26].transform.Find("B").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[26].transform.Find("C").gameObject.SetActive(false);

            LinkGuiManager.RoomObj[26].transform.Find("D").gameObject.SetActive(true);
            LinkGuiManager.RoomObj[26].transform.Find("E").gameObject.SetActive(true);

            yield return new WaitForSeconds(0.5f);
            LinkGuiManager.RoomObj[26].transform.Find("D").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[26].transform.Find("E").gameObject.SetActive(false);

            LinkGuiManager.RoomObj[26].transform.Find("F").gameObject.SetActive(true);

            LinkGuiManager.RoomUIObj[26].transform.Find("59").gameObject.SetActive(true);
            NazoFlag[70] = 0;
            NazoFlag[71] = 0;
            NazoFlag[72] = 1;

            PlayerPrefsSetInt(70, 0);
            PlayerPrefsSetInt(71, 0);
            PlayerPrefsSetInt(72, 1);

            LinkGuiManager.isMove = true;
        }

        /// <summary>
        /// When room 50's "C" to "F" are all active, shows the finished pieces in rooms 50, 31 and
        /// 29 and saves flag 57 as 1. Calling it again while all four stay active repeats the same
        /// work.
        /// </summary>
        void CheckHouseki()
        {
            if (LinkGuiManager.RoomObj[50].transform.Find("C").gameObject.activeSelf == true
                && LinkGuiManager.RoomObj[50].transform.Find("D").gameObject.activeSelf == true
                && LinkGuiManager.RoomObj[50].transform.Find("E").gameObject.activeSelf == true
                && LinkGuiManager.RoomObj[50].transform.Find("F").gameObject.activeSelf == true)
            {
                LinkGuiManager.RoomObj[50].transform.Find("B").gameObject.SetActive(true);
                
                LinkGuiManager.RoomObj[31].transform.Find("A").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[31].transform.Find("C").gameObject.SetActive(true);

                LinkGuiManager.RoomObj[29].transform.Find("E").gameObject.SetActive(true);

                // UI "-8" in room 31 is only shown while flag 8 is still 0, so a player who has
                // already done flag 8 does not get that prompt back.
                if (NazoFlag[8] == 0)
                {
                    LinkGuiManager.RoomUIObj[31].transform.Find("-8").gameObject.SetActive(true);
                }

                NazoFlag[57] = 1;
                PlayerPrefsSetInt(57, 1);
            }
        }

        /// <summary>
        /// Runs about 2.7 s in total (0.5 + 0.5 + 1.5 + 0.2), with isMove false throughout. Midway
        /// it clears flags 45, 47, 49, 51 and 53 and sets flag 54, so the save changes before the
        /// final "J" and UI "-55" appear.
        /// </summary>
        IEnumerator CoCheckFood()
        {
            LinkGuiManager.isMove = false;

            yield return new WaitForSeconds(0.5f);
            SetEff(LinkGuiManager.EffPosObj.transform.Find("35").gameObject, 3);
            yield return new WaitForSeconds(0.5f);
            LinkGuiManager.RoomObj[35].transform.Find("D").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[35].transform.Find("G (1)").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[35].transform.Find("B (2)").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[35].transform.Find("C (3)").gameObject.SetActive(false);

            LinkGuiManager.RoomObj[52].transform.Find("C").gameObject.SetActive(false);

            LinkGuiManager.RoomObj[35].transform.Find("H").gameObject.SetActive(false);
            LinkSoundScript.EffNumFals(5);

            // The array is written here and then again by the PlayerPrefsSetInt calls, which also
            // store both keys, so memory and disk match once those calls finish.
            NazoFlag[45] = 0;
            NazoFlag[47] = 0;
            NazoFlag[49] = 0;
            NazoFlag[51] = 0;
            NazoFlag[53] = 0;
            NazoFlag[54] = 1;

            PlayerPrefsSetInt(45, 0);
            PlayerPrefsSetInt(47, 0);
            PlayerPrefsSetInt(49, 0);
            PlayerPrefsSetInt(51, 0);
            PlayerPrefsSetInt(53, 0);
            PlayerPrefsSetInt(54, 1);

            LinkGuiManager.RoomUIObj[35].transform.Find("-46").gameObject.SetActive(false);
            LinkGuiManager.RoomUIObj[35].transform.Find("-48").gameObject.SetActive(false);
            LinkGuiManager.RoomUIObj[35].transform.Find("-50").gameObject.SetActive(false);
            LinkGuiManager.RoomUIObj[35].transform.Find("-52").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[35].transform.Find("I").gameObject.SetActive(true);
                        
            yield return new WaitForSeconds(1.5f);
            SetEff(LinkGuiManager.EffPosObj.transform.Find("35").gameObject, 4);
            yield return new WaitForSeconds(0.2f);

            LinkGuiManager.RoomObj[35].transform.Find("I").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[35].transform.Find("J").gameObject.SetActive(true);
            LinkGuiManager.RoomUIObj[35].transform.Find("-55").gameObject.SetActive(true);

            LinkGuiManager.isMove = true;

        }

        /// <summary>
        /// The single write path for one flag. It sets NazoFlag[a] and stores the same value under
        /// the main and Bak keys, which the main-then-backup load in Start relies on. a must be
        /// between 0 and 99.
        /// </summary>
        public void PlayerPrefsSetInt(int a, int b)
        {
            NazoFlag[a] = b;
            PlayerPrefs.SetInt("NazoFlag" + SaveName + a, NazoFlag[a]);
            PlayerPrefs.SetInt("NazoFlagBak" + SaveName + a, NazoFlag[a]);
        }

        /// <summary>
        /// Handles a tap on a pan object named "L" or "R"; any other name only reaches the final
        /// check. Each side toggles. If a piece is already on that side, all of that side's pieces
        /// are cleared. If the side is empty, the held item is placed there and taken off the other
        /// side. Rooms 39, 5 and 0 are kept in step.
        /// </summary>
        public void SetTenBin(GameObject go)
        {
            if (go.name == "L")
            {
                bool change = false;
                // For "L", children "B", "C" and "D" of room 39 mean that side is occupied; for
                // "R" the same role is played by "E", "F" and "G".
                if (LinkGuiManager.RoomObj[39].transform.Find("B").gameObject.activeSelf
                    || LinkGuiManager.RoomObj[39].transform.Find("C").gameObject.activeSelf
                    || LinkGuiManager.RoomObj[39].transform.Find("D").gameObject.activeSelf)
                {
                    change = true;
                }

                // All of this side's pieces in rooms 39, 5 and 0 are cleared before anything is
                // placed, so at most one item can end up on a side.
                LinkGuiManager.RoomObj[39].transform.Find("B").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[39].transform.Find("C").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[39].transform.Find("D").gameObject.SetActive(false);

                LinkGuiManager.RoomObj[5].transform.Find("E").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[5].transform.Find("F").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[5].transform.Find("G").gameObject.SetActive(false);

                LinkGuiManager.RoomObj[0].transform.Find("F").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[0].transform.Find("G").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[0].transform.Find("H").gameObject.SetActive(false);

                // Placement happens only when the side was empty before the tap. A tap on an
                // occupied side just empties it.
                if (!change)
                {
                    // Item flags are checked in the order 2, 3, 4, and the first one equal to 1
                    // wins. For example, holding both items 3 and 4 always places item 3.
                    if (LinkItemBox.ItemFlag[2] == 1)
                    {
                        //tenbinR
                        LinkGuiManager.RoomObj[39].transform.Find("D").gameObject.SetActive(true);

                        //toystone
                        LinkGuiManager.RoomObj[39].transform.Find("G").gameObject.SetActive(false);

                        //tenbinR
                        LinkGuiManager.RoomObj[5].transform.Find("G").gameObject.SetActive(true);

                        //stone
                        LinkGuiManager.RoomObj[5].transform.Find("J").gameObject.SetActive(false);

                        //tenbin
                        LinkGuiManager.RoomObj[0].transform.Find("H").gameObject.SetActive(true);

                        //mssage
                        LinkGuiManager.RoomObj[0].transform.Find("K").gameObject.SetActive(false);
                    }
                    else if (LinkItemBox.ItemFlag[3] == 1)
                    {
                        //candyR
                        LinkGuiManager.RoomObj[39].transform.Find("B").gameObject.SetActive(true);

                        //candy
                        LinkGuiManager.RoomObj[39].transform.Find("E").gameObject.SetActive(false);

                        //candyR
                        LinkGuiManager.RoomObj[5].transform.Find("E").gameObject.SetActive(true);

                        //candy
                        LinkGuiManager.RoomObj[5].transform.Find("H").gameObject.SetActive(false);

                        //tenbin
                        LinkGuiManager.RoomObj[0].transform.Find("F").gameObject.SetActive(true);
                        //mssage
                        LinkGuiManager.RoomObj[0].transform.Find("I").gameObject.SetActive(false);
                    }
                    else if (LinkItemBox.ItemFlag[4] == 1)
                    {
                        //minR
                        LinkGuiManager.RoomObj[39].transform.Find("C").gameObject.SetActive(true);
                        //min
                        LinkGuiManager.RoomObj[39].transform.Find("F").gameObject.SetActive(false);

                        //minR
                        LinkGuiManager.RoomObj[5].transform.Find("F").gameObject.SetActive(true);
                        //min
                        LinkGuiManager.RoomObj[5].transform.Find("I").gameObject.SetActive(false);

                        //tenbin
                        LinkGuiManager.RoomObj[0].transform.Find("G").gameObject.SetActive(true);
                        //mssage
                        LinkGuiManager.RoomObj[0].transform.Find("J").gameObject.SetActive(false);
                    }
                }
            }

            // Mirror of the "L" branch, with every room-39, room-5 and room-0 child switched the
            // other way round.
            if (go.name == "R")
            {



                bool change = false;
                if (LinkGuiManager.RoomObj[39].transform.Find("E").gameObject.activeSelf
                    || LinkGuiManager.RoomObj[39].transform.Find("F").gameObject.activeSelf
                    || LinkGuiManager.RoomObj[39].transform.Find("G").gameObject.activeSelf)
                {
                    change = true;
                }

                LinkGuiManager.RoomObj[39].transform.Find("E").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[39].transform.Find("F").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[39].transform.Find("G").gameObject.SetActive(false);

                LinkGuiManager.RoomObj[5].transform.Find("H").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[5].transform.Find("I").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[5].transform.Find("J").gameObject.SetActive(false);

                LinkGuiManager.RoomObj[0].transform.Find("I").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[0].transform.Find("J").gameObject.SetActive(false);
                LinkGuiManager.RoomObj[0].transform.Find("K").gameObject.SetActive(false);

                if (!change)
                {
                    if (LinkItemBox.ItemFlag[2] == 1)
                    {
                        //tenbinR
                        LinkGuiManager.RoomObj[39].transform.Find("D").gameObject.SetActive(false);
                        //toystone
                        LinkGuiManager.RoomObj[39].transform.Find("G").gameObject.SetActive(true);
                        //tenbinR
                        LinkGuiManager.RoomObj[5].transform.Find("G").gameObject.SetActive(false);
                        //stone
                        LinkGuiManager.RoomObj[5].transform.Find("J").gameObject.SetActive(true);
                        //tenbin
                        LinkGuiManager.RoomObj[0].transform.Find("H").gameObject.SetActive(false);
                        //mssage
                        LinkGuiManager.RoomObj[0].transform.Find("K").gameObject.SetActive(true);
                    }
                    else if (LinkItemBox.ItemFlag[3] == 1)
                    {
                        //candyR
                        LinkGuiManager.RoomObj[39].transform.Find("B").gameObject.SetActive(false);
                        //candy
                        LinkGuiManager.RoomObj[39].transform.Find("E").gameObject.SetActive(true);
                        //candyR
                        LinkGuiManager.RoomObj[5].transform.Find("E").gameObject.SetActive(false);
                        //candy
                        LinkGuiManager.RoomObj[5].transform.Find("H").gameObject.SetActive(true);
                        //tenbin
                        LinkGuiManager.RoomObj[0].transform.Find("F").gameObject.SetActive(false);
                        //mssage
                        LinkGuiManager.RoomObj[0].transform.Find("I").gameObject.SetActive(true);
                    }
                    else if (LinkItemBox.ItemFlag[4] == 1)
                    {
                        //minR
                        LinkGuiManager.RoomObj[39].transform.Find("C").gameObject.SetActive(false);
                        //min
                        LinkGuiManager.RoomObj[39].transform.Find("F").gameObject.SetActive(true);
                        //minR
                        LinkGuiManager.RoomObj[5].transform.Find("F").gameObject.SetActive(false);
                        //min
                        LinkGuiManager.RoomObj[5].transform.Find("I").gameObject.SetActive(true);
                        //tenbin
                        LinkGuiManager.RoomObj[0].transform.Find("G").gameObject.SetActive(false);
                        //mssage
                        LinkGuiManager.RoomObj[0].transform.Find("J").gameObject.SetActive(true);
                    }
                }
            }

            // Finishes the scale when room 39's "B" (set when item 3 goes on "L") and "F" (set
            // when item 4 goes on "R") are both active. For example, place item 3 left, then item
            // 4 right. isMove is switched off here, before the coroutine starts.
            if (LinkGuiManager.RoomObj[39].transform.Find("B").gameObject.activeSelf
                && LinkGuiManager.RoomObj[39].transform.Find("F").gameObject.activeSelf)
            {
                LinkGuiManager.isMove = false;
                SetEff(LinkGuiManager.EffPosObj.transform.Find("39").gameObject, 1);
                StartCoroutine(CoSetTenbin());
            }
        }

        /// <summary>
        /// Takes 2 seconds and sets isMove back to true only at the end. After 0.5 s it clears both
        /// pans in rooms 39, 5 and 0 and removes items 3 and 4 from the item box. It then shows
        /// "H", "K", "L" and UI "-16".
        /// </summary>
        IEnumerator CoSetTenbin()
        {
            yield return new WaitForSeconds(0.5f);
            LinkGuiManager.RoomObj[39].transform.Find("B").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[39].transform.Find("F").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[5].transform.Find("E").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[5].transform.Find("I").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("F").gameObject.SetActive(false);
            LinkGuiManager.RoomObj[0].transform.Find("J").gameObject.SetActive(false);
            LinkItemBox.DelItemBox(3);
            LinkItemBox.DelItemBox(4);

            yield return new WaitForSeconds(0.8f);
            SetEff(LinkGuiManager.EffPosObj.transform.Find("39").gameObject, 2);
            yield return new WaitForSeconds(0.2f);
            LinkGuiManager.RoomObj[39].transform.Find("H").gameObject.SetActive(true);
            LinkGuiManager.RoomObj[5].transform.Find("K").gameObject.SetActive(true);
            LinkGuiManager.RoomObj[0].transform.Find("L").gameObject.SetActive(true);
            LinkGuiManager.RoomUIObj[39].transform.Find("-16").gameObject.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            LinkGuiManager.isMove = true;
        }

        /// <summary>
        /// For every direct child of go named exactly name, plays effect Effnum at a point moved
        /// toward CanvasCameraObj. No match plays nothing, and several matches play several
        /// effects.
        /// </summary>
        public void SetEffect(GameObject go, string name, int Effnum, float scale, float shindo)
        {
            foreach (Transform t in go.transform)
            {
                if (t.name == name)
                {
                    Vector3 v = t.position;
                    // shindo is the fraction of the way toward the camera: 0 keeps the child's
                    // position, 1 puts the effect at the camera, and 0.25 moves a quarter of the
                    // distance, for example x 8 → 6 with the camera at x 0.
                    v.x = Mathf.Lerp(v.x, CanvasCameraObj.transform.position.x, shindo);
                    v.y = Mathf.Lerp(v.y, CanvasCameraObj.transform.position.y, shindo);
                    v.z = Mathf.Lerp(v.z, CanvasCameraObj.transform.position.z, shindo);

                    LinkSoundScript.PlayEff(v, Effnum, 3.0f, scale);
                }
            }
        }

        /// <summary>
        /// Parses each direct child's name as an integer, so every child of go must have a purely
        /// numeric name or int.Parse throws FormatException inside the calling coroutine.
        /// </summary>
        public void SetEff(GameObject go, int set)
        {
            int st = 0;
            foreach (Transform t in go.transform)
            {
                st = int.Parse(t.name);
            }
        }

        /// <summary>
        /// PlayerPrefs.DeleteAll removes every stored key for the application, not only those
        /// ending in SaveName, and leaves NazoFlag and the scene as they are until the next Start.
        /// </summary>
        public void SetDellAll()
        {
            PlayerPrefs.DeleteAll();
        }
    }
}
