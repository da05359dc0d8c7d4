/*
 * Holds a flag per item, and DelItemBox clears one by index.
 */
using UnityEngine;

namespace NewYearName{
	public class ItemBox : MonoBehaviour {
		public int[] ItemFlag;		//アイテムを持っているとき1

		//アイテムをアイテムボックスから消す
		public void DelItemBox(int a){
			ItemFlag[a] = 0;
		}
	}
}
