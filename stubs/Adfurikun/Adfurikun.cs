// Stand-in for the Adfurikun ad SDK. An ad service is not rebuilt: these record what they are
// asked, for the host to print and tests to read.
using UnityEngine;

namespace Adfurikun{
	public class AdfurikunSampleC : MonoBehaviour {
		public bool _readyNative;
		public int loadCount;
		public int[] slot;
		public bool shown;
		public bool disposed;

		public void SetLoad(){
			loadCount++;
			_readyNative = true;
			disposed = false;
		}

		public void SetSet(int a, int b){
			slot = new int[]{ a, b };
		}

		public void SetPlay(){
			shown = true;
		}

		public void SetHide(){
			shown = false;
		}

		public void Setdispose(){
			disposed = true;
			shown = false;
			_readyNative = false;
		}
	}
}

public class AdfurikunMovieInterstitialUtility : MonoBehaviour {
	public int moviePlays;

	public void playMovieInterstitial(){
		moviePlays++;
	}
}
