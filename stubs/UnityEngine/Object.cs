// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
// RectTransform, MonoBehaviour). Unity is not rebuilt: only the members the scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine{
	public class Object {
		public virtual string name { get; set; }

		public static implicit operator bool(Object o){
			// Only a null reference is false in this stub; in Unity a destroyed object also
			// converts to false.
			return !ReferenceEquals(o, null);
		}

		// Copies a GameObject with its components and children; the copy is a new root object.
		public static T Instantiate<T>(T original) where T : Object {
			// Only a GameObject can be copied in this stub, since the cast throws for anything
			// else; Unity's Instantiate also accepts a component and copies its GameObject.
			return (T)(Object)GameObject.Copy((GameObject)(Object)original, null);
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		// A component type of RectTransform gives the object a RectTransform, as UI objects have.
		public GameObject(string name, params Type[] components){
			this.name = name;
			transform = Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
			transform.gameObject = this;
			this.components.Add(transform);
			PlayerLoop.objects.Add(this);
		}

		public void SetActive(bool value){
			active = value;
		}

		public T GetComponent<T>() where T : Component {
			foreach(Component c in components){
				if(c is T t) return t;
			}
			return null;
		}

		public T[] GetComponents<T>() where T : Component {
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			Attach(c);
			return c;
		}

		private void Attach(Component c){
			c.gameObject = this;
			components.Add(c);
			if(c is MonoBehaviour b) PlayerLoop.behaviours.Add(b);
		}

		// An active object of the current scene with this name, or null.
		public static GameObject Find(string name){
			foreach(GameObject go in PlayerLoop.objects){
				if(go.name == name && go.activeInHierarchy) return go;
			}
			return null;
		}

		internal static GameObject Copy(GameObject original, Transform parent){
			GameObject go = new GameObject(parent == null ? original.name + "(Clone)" : original.name);
			go.active = original.active;
			go.transform.position = original.transform.position;
			go.transform.localScale = original.transform.localScale;
			go.transform.parent = parent;
			foreach(Component c in original.components){
				if(!(c is Transform)) go.Attach(c.Copy());
			}
			foreach(Transform child in original.transform){
				Copy(child.gameObject, go.transform);
			}
			return go;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		internal virtual Component Copy(){
			return (Component)MemberwiseClone();
		}
	}

	public class Transform : Component, IEnumerable {
		private Transform parentTransform;
		private readonly List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent {
			get { return parentTransform; }
			set {
				if(parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if(value != null) value.children.Add(this);
			}
		}

		// A direct child with this name, active or not; null when there is none.
		public Transform Find(string name){
			foreach(Transform child in children){
				if(child.name == name) return child;
			}
			return null;
		}

		public IEnumerator GetEnumerator(){
			return new List<Transform>(children).GetEnumerator();
		}
	}

	public class RectTransform : Transform {
		public Vector2 anchoredPosition;
	}

	public class MonoBehaviour : Component {
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine){
			Coroutine c = new Coroutine(routine);
			PlayerLoop.coroutines.Add(c);
			c.Step();
			return c;
		}

		public void StopCoroutine(Coroutine routine){
			routine.done = true;
		}

		internal override Component Copy(){
			MonoBehaviour b = (MonoBehaviour)base.Copy();
			b.awoken = false;
			b.started = false;
			return b;
		}
	}
}
