// Stand-in for Unity's Object, GameObject and MonoBehaviour; the engine itself is not rebuilt.
// Invoke, InvokeRepeating and coroutines run on .NET timers and tasks, and a lock lets one script
// step run at a time, as Unity's main thread does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine {
	public class Object {
		public string name;
	}

	public class GameObject : Object {
		public GameObject(string name) {
			this.name = name;
		}

		// Makes the component and calls its Awake, as the engine does.
		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T();
			MethodInfo awake = typeof(T).GetMethod("Awake", MonoBehaviour.anyInstance, null, Type.EmptyTypes, null);
			if (awake != null) {
				lock (MonoBehaviour.mainThread) awake.Invoke(component, null);
			}
			return component;
		}
	}

	public class MonoBehaviour : Object {
		internal const BindingFlags anyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal static readonly object mainThread = new object();
		const int frameMilliseconds = 16;
		readonly List<KeyValuePair<string, Timer>> invokes = new List<KeyValuePair<string, Timer>>();

		public static void print(object message) {
			Debug.Log(message);
		}

		public void Invoke(string methodName, float time) {
			Schedule(methodName, time, 0);
		}

		// The engine refuses a repeat rate that is not above zero.
		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			if (repeatRate <= 0) throw new ArgumentOutOfRangeException(nameof(repeatRate), "Invoke repeat rate has to be above 0");
			Schedule(methodName, time, repeatRate);
		}

		// A repeatRate of 0 calls the method once.
		void Schedule(string methodName, float time, float repeatRate) {
			MethodInfo method = GetType().GetMethod(methodName, anyInstance, null, Type.EmptyTypes, null);
			lock (mainThread) {
				Timer timer = new Timer(self => RunInvoke(method, (Timer)self, repeatRate > 0));
				invokes.Add(new KeyValuePair<string, Timer>(methodName, timer));
				timer.Change((int)(time * 1000), (int)(repeatRate * 1000));
			}
		}

		void RunInvoke(MethodInfo method, Timer timer, bool repeating) {
			lock (mainThread) {
				int index = invokes.FindIndex(pair => pair.Value == timer);
				if (index < 0) return;
				if (!repeating) {
					invokes.RemoveAt(index);
					timer.Dispose();
				}
				try {
					method.Invoke(this, null);
				} catch (Exception e) {
					Debug.Log(e.InnerException ?? e);
				}
			}
		}

		public bool IsInvoking(string methodName) {
			lock (mainThread) return invokes.Exists(pair => pair.Key == methodName);
		}

		public void CancelInvoke(string methodName) {
			lock (mainThread) {
				foreach (KeyValuePair<string, Timer> pair in invokes) {
					if (pair.Key == methodName) pair.Value.Dispose();
				}
				invokes.RemoveAll(pair => pair.Key == methodName);
			}
		}

		// Runs the routine up to its first yield now; it goes on once a yielded WWW is done, and
		// a frame later for anything else.
		public void StartCoroutine(IEnumerator routine) {
			lock (mainThread) {
				try {
					if (!routine.MoveNext()) return;
				} catch (Exception e) {
					Debug.Log(e);
					return;
				}
			}
			WWW www = routine.Current as WWW;
			Task next = www != null ? www.done : Task.Delay(frameMilliseconds);
			next.ContinueWith(_ => StartCoroutine(routine));
		}
	}
}
