/*
 * Drives a native ad held by a scene object named "AdfuriNative" through its AdfurikunSampleC
 * component: it loads the ad if it is not ready, sets it up with SetSet, then plays it after a
 * delay, or hides or disposes it. The two play paths run as coroutines, and only on Android or
 * iPhone; the close and quit calls have no platform check. The automatic path waits for the GUI
 * manager's isMove flag and picks the second SetSet argument from the first NazoFlag entry of
 * ChangeRoom.
 */
using UnityEngine;
using System.Collections;

using Adfurikun;

namespace NewYearName{
	public class SetNativeAd : MonoBehaviour {
		public GuiManager LinkGuiManager;
		public ChangeRoom LinkChangeRoom;
		void Start () {
			if(Application.platform != RuntimePlatform.Android){
				if(Application.platform == RuntimePlatform.IPhonePlayer){
				}
			}
		}
		void Update () {

		}
		public void SetNativeSet(){
			if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
				StartCoroutine(CoPlayNativeAd());
			}
		}
		/// <summary>
		/// The ad object is looked up before the isMove wait, so an object created during that wait
		/// is not found. Example: NazoFlag[0] equal to 14 leads to a load if needed, a 1 s pause,
		/// SetSet(0,1), another 1 s pause, then SetPlay; any value other than 2, 14 or 15 hides the
		/// ad instead.
		/// </summary>
		IEnumerator CoPlayNativeAd(){
			yield return new WaitForSeconds(1.0f);
			GameObject AdfuriNativeObj = GameObject.Find("AdfuriNative");
			// Yields one frame at a time until the GUI manager reports isMove.
			while(!LinkGuiManager.isMove){
				yield return 0;
			}
			if(AdfuriNativeObj != null){
				AdfurikunSampleC LinkAdfurikunSampleC = AdfuriNativeObj.GetComponent<AdfurikunSampleC>();
				if(!LinkAdfurikunSampleC._readyNative){
					LinkAdfurikunSampleC.SetLoad();
				}

				yield return new WaitForSeconds(1.0f);
				if(LinkChangeRoom.NazoFlag[0] == 2){
					LinkAdfurikunSampleC.SetSet(0,0);
					yield return new WaitForSeconds(1.0f);
					LinkAdfurikunSampleC.SetPlay();

				}else if(LinkChangeRoom.NazoFlag[0] == 14){
					LinkAdfurikunSampleC.SetSet(0,1);
					yield return new WaitForSeconds(1.0f);
					LinkAdfurikunSampleC.SetPlay();
				}else if(LinkChangeRoom.NazoFlag[0] == 15){
					LinkAdfurikunSampleC.SetSet(0,2);
					yield return new WaitForSeconds(1.0f);
					LinkAdfurikunSampleC.SetPlay();
				}else{
					LinkAdfurikunSampleC.SetHide();
				}
			}
		}

		/// <summary>
		/// Only the first SetSet argument changes, with 0 as the second, and SetPlay is never
		/// called here.
		/// </summary>
		public void DebugSetPlayNativeAd(int a){
			if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
				GameObject AdfuriNativeObj = GameObject.Find("AdfuriNative");
				if(AdfuriNativeObj != null){
					AdfurikunSampleC LinkAdfurikunSampleC = AdfuriNativeObj.GetComponent<AdfurikunSampleC>();
					LinkAdfurikunSampleC.SetSet(a,0);
				}
			}
		}
		public void SetPlayNativeAd(int st){
			if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
				StartCoroutine(CoSetPlayNativeAd(st));
			}
		}
		/// <summary>
		/// Follows the same load, set and play order as the automatic path, but without the first
		/// delay or the isMove wait; st becomes the second SetSet argument.
		/// </summary>
		public IEnumerator CoSetPlayNativeAd(int st){
			GameObject AdfuriNativeObj = GameObject.Find("AdfuriNative");
			if(AdfuriNativeObj != null){
				AdfurikunSampleC LinkAdfurikunSampleC = AdfuriNativeObj.GetComponent<AdfurikunSampleC>();
				if(!LinkAdfurikunSampleC._readyNative){
					LinkAdfurikunSampleC.SetLoad();
				}

				LinkAdfurikunSampleC.SetSet(0,st);
				yield return new WaitForSeconds(1.0f);
				LinkAdfurikunSampleC.SetPlay();
			}
		}

		/// <summary>
		/// Neither this method nor QuitNativeAd checks the platform, and both do nothing when the
		/// ad object is absent.
		/// </summary>
		public void ColseNativeAd(){
			GameObject AdfuriNativeObj = GameObject.Find("AdfuriNative");
			if(AdfuriNativeObj != null){
				AdfurikunSampleC LinkAdfurikunSampleC = AdfuriNativeObj.GetComponent<AdfurikunSampleC>();
				LinkAdfurikunSampleC.SetHide();
			}
		}
		public void QuitNativeAd(){
			GameObject AdfuriNativeObj = GameObject.Find("AdfuriNative");
			if(AdfuriNativeObj != null){
				AdfurikunSampleC LinkAdfurikunSampleC = AdfuriNativeObj.GetComponent<AdfurikunSampleC>();
				LinkAdfurikunSampleC.Setdispose();
			}

		}
	}
}
