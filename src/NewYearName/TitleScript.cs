/*
 * Plays one of the title's sound clips by index through this object's AudioSource.
 */
using UnityEngine;

namespace NewYearName{
	public class TitleScript : MonoBehaviour {
		public AudioClip[] AudioClipSound;//オーディオクリップ

		//SEを鳴らす
		public void PlaySound(int a,float vol){
			GetComponent<AudioSource>().PlayOneShot(AudioClipSound[a],vol);
		}
	}
}
