// Engine stand-in (Unity): the player loop on a virtual clock. Each frame: Awake, then Start, for new
// components; 2D contacts; Update; due Invokes and coroutines; LateUpdate; end-of-frame coroutines.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class PlayerLoop {

		/// <summary>
		/// Builds scene i; SceneManager.LoadScene comes back to it.
		/// </summary>
		public static Action<int> sceneBuilder;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> timers = new List<Coroutine>();

		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

		internal static IEnumerable<T> Live<T>() {

			return objects.ToList().Where(__o => __o.activeInHierarchy).SelectMany(__o => __o.components.ToList()).Where(__c => !__c.gone).OfType<T>();
		}

		public static void Step() {

			Time.frameCount++;
			Time.time = Time.frameCount * Time.deltaTime;
			objects.RemoveAll(__o => __o.gone);

			// Unlike Unity, which calls Awake as soon as an object is created, Awake here waits
			// for the next Step. Start then follows in that same Step.
			foreach (MonoBehaviour _behaviour in Live<MonoBehaviour>().ToList()) {

				if (!_behaviour.awoken && !_behaviour.gone) {

					_behaviour.awoken = true;
					_behaviour.Send("Awake");
				}
			}
			foreach (MonoBehaviour _behaviour in Live<MonoBehaviour>().ToList()) {

				if (!_behaviour.started && !_behaviour.gone) {

					_behaviour.started = true;
					_behaviour.Send("Start");
				}
			}
			Contacts();
			SendAll("Update");
			RunTimers(false);
			SendAll("LateUpdate");
			RunTimers(true);
		}

		public static void Run(float __seconds) {

			for (int i = (int)Math.Round(__seconds / Time.deltaTime); i > 0; i--) {

				Step();
			}
		}

		/// <summary>
		/// A new start of the program: every object gone, the clock at 0, saved settings read again.
		/// </summary>
		public static void Reset() {

			objects.ForEach(__o => __o.destroyed = true);
			objects.Clear();
			timers.Clear();
			touching.Clear();
			Time.frameCount = 0;
			Time.time = 0.0f;
			PlayerPrefs.Forget();
		}

		internal static void LoadScene(int __sceneBuildIndex) {

			objects.Where(__o => !__o.keptOnLoad).ToList().ForEach(__o => __o.destroyed = true);
			objects.RemoveAll(__o => __o.gone);
			sceneBuilder(__sceneBuildIndex);
		}

		static void SendAll(string __message) {

			foreach (MonoBehaviour _behaviour in Live<MonoBehaviour>().ToList()) {

				if (_behaviour.started && !_behaviour.gone) {

					_behaviour.Send(__message);
				}
			}
		}

		/// <summary>
		/// Unlike Unity, any two overlapping boxes make contact here without a Rigidbody2D, and
		/// rotation and scale are ignored. No Exit messages are sent; once a pair stops
		/// overlapping, its next overlap sends Enter again.
		/// </summary>
		static void Contacts() {

			List<BoxCollider2D> _colliders = Live<BoxCollider2D>().ToList();
			HashSet<(BoxCollider2D, BoxCollider2D)> _touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

			for (int i = 0; i < _colliders.Count; i++) {

				for (int j = i + 1; j < _colliders.Count; j++) {

					BoxCollider2D _a = _colliders[i];
					BoxCollider2D _b = _colliders[j];
					Vector3 _distance = _a.transform.position - _b.transform.position;

					if (Math.Abs(_distance.x) * 2 < _a.size.x + _b.size.x && Math.Abs(_distance.y) * 2 < _a.size.y + _b.size.y) {

						_touching.Add((_a, _b));

						if (!touching.Contains((_a, _b))) {

							if (_a.isTrigger || _b.isTrigger) {

								SendTo(_a, "OnTriggerEnter2D", _b);
								SendTo(_b, "OnTriggerEnter2D", _a);
							} else {

								SendTo(_a, "OnCollisionEnter2D", new Collision2D { transform = _b.transform });
								SendTo(_b, "OnCollisionEnter2D", new Collision2D { transform = _a.transform });
							}
						}
					}
				}
			}
			touching = _touching;
		}

		static void SendTo(Component __target, string __message, object __argument) {

			__target.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(__b => __b.Send(__message, __argument));
		}

		internal static void Resume(Coroutine __coroutine) {

			if (__coroutine.routine.MoveNext()) {

				object _yielded = __coroutine.routine.Current;

				__coroutine.due = Time.time + (_yielded is WaitForSeconds _wait ? _wait.seconds : 0.0f);
				__coroutine.frame = Time.frameCount;
				__coroutine.endOfFrame = _yielded is WaitForEndOfFrame;
				timers.Add(__coroutine);
			}
		}

		static void RunTimers(bool __endOfFrame) {

			foreach (Coroutine _timer in timers.ToList()) {

				bool _due = __endOfFrame ? _timer.endOfFrame : !_timer.endOfFrame && Time.frameCount > _timer.frame && Time.time + 0.0001f >= _timer.due;

				if (_due && timers.Remove(_timer) && !_timer.owner.gone) {

					if (_timer.invokeName != null) {

						_timer.owner.Send(_timer.invokeName);
					} else {

						Resume(_timer);
					}
				}
			}
		}
	}
}
