/*
 * Plays one-shot audio clips and particle effects. Each effect prefab has a pool of three inactive
 * clones, built under EffObj in Awake. PlayEff hands out a prefab's clones in rotation, then
 * moves, scales and starts one. It can also hide that clone after a delay through a coroutine.
 */
using UnityEngine;
using System.Collections;

namespace NewYearName{
	public class SoundScript : MonoBehaviour {
		public AudioClip[] AudioClipSound;
		public GameObject[] Eff;
		public GameObject EffObj;
		private GameObject[,] EffClone;

		private bool isFootStep = true;
		private bool isJumpSound = true;

		private int[] Num;
		void Awake () {
			// The pool is built in Awake, so it exists before any Start method calls PlayEff; the
			// 3 here sets how many slots each prefab rotates through.
			EffClone = new GameObject[Eff.Length,3];
			Num = new int[Eff.Length];
			SetEff();
		}
		void Start () {

		}
		void Update () {

		}
		public void PlayCoinSound(){

		}
		public void PlaySound(int a,float vol){
			GetComponent<AudioSource>().PlayOneShot(AudioClipSound[a],vol);
		}
		public void PlayEff(Vector3 pos,int a,float tim,float scale){
			pos.y += 0.1f;
			// Wraps the rotation: after slots 0, 1 and 2 of prefab a, the next call reuses slot 0,
			// even if that clone is still playing.
			if(Num[a] >= EffClone.GetLength(1)){
				Num[a] = 0;
			}

			EffClone[a,Num[a]].transform.position = pos;
			EffClone[a,Num[a]].SetActive(true);
			// A scale of zero or below keeps the clone's current scale, and a tim of zero or below
			// leaves the clone active after it plays.
			if(scale > 0){
				Vector3 Scale = EffClone[a, Num[a]].transform.localScale;
				Scale.x = scale;
				Scale.y = scale;
				Scale.z = scale;
				EffClone[a, Num[a]].transform.localScale = Scale;
			}
			EffClone[a,Num[a]].GetComponent<ParticleSystem>().Play();
			if(tim > 0){
				StartCoroutine(CoPlayEff(EffClone[a, Num[a]],tim));
			}
			Num[a]++;
		}
		IEnumerator CoPlayEff(GameObject go,float tim){
			yield return new WaitForSeconds(tim);
			go.SetActive(false);
		}
		public void StopEff(){
			for(int i = 0; i < EffClone.GetLength(0); i++){
				for(int j = 0; j < EffClone.GetLength(1); j++){
					EffClone[i,j].GetComponent<ParticleSystem>().Stop();
				}
			}
		}
		public void EffFals(){

		}
		public void EffNumFals(int j){
			for(int i = 0; i < EffClone.GetLength(1); i++){
				EffClone[j,i].SetActive(false);
			}
		}
		private void SetEff(){
			for(int i = 0; i < EffClone.GetLength(0); i++){
				for(int j = 0; j < EffClone.GetLength(1); j++){
					EffClone[i,j] = Instantiate(Eff[i]);
					EffClone[i,j].transform.parent = EffObj.transform;
					EffClone[i,j].SetActive(false);
				}
			}
		}



	}
}
