/*
 * Shares a screenshot through SocialConnector on Android and iPhone, and on start deletes any
 * image left by an earlier run.
 */
using UnityEngine;
using SocialConnector;
using System.Collections;
using System.IO;

namespace SocialConnector{
	public class SocialCon : MonoBehaviour {
		private string text = string.Empty;
		private string URL = string.Empty;
		void Start () {
			File.Delete(imagePath);
		}
		void Update () {

		}
		private string imagePath {
			get { return Application.persistentDataPath + "/image.png";}
		}
		public void SetShare(){
			if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
				StartCoroutine(CoSetShare());
			}
		}
		IEnumerator CoSetShare()
		{
			// On mobile a bare file name is saved under persistentDataPath, the folder imagePath
			// points to; the end-of-frame wait and the one-second wait give the capture time to be
			// written before Share reads it.
			Application.CaptureScreenshot("image.png");
			yield return new WaitForEndOfFrame();

			if(Application.platform == RuntimePlatform.Android){
				text = string.Empty;
				URL = string.Empty;
			}else if(Application.platform == RuntimePlatform.IPhonePlayer){
				text = string.Empty;
				URL = string.Empty;
			}
			yield return new WaitForSeconds(1.0f);
			SocialConnector.Share(text,URL,imagePath);
		}
	}
}
