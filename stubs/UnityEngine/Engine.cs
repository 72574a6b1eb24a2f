// Stand-in for the Unity engine, which can't be had here: the objects, components, time,
// coroutines and levels that this project calls, and the frame that the engine plays for them.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Destroys the object at once; from then on it compares equal to null.
		/// </summary>
		public static void Destroy (Object obj)
		{
			obj._destroyed = true;
		}

		public static bool operator == (Object x, Object y)
		{
			if(IsGone(x) || IsGone(y))
			{
				return IsGone(x) && IsGone(y);
			}
			return ReferenceEquals(x, y);
		}

		public static bool operator != (Object x, Object y)
		{
			return !(x == y);
		}

		public override bool Equals (object other)
		{
			return this == (other as Object);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}

		private static bool IsGone (Object o)
		{
			return ReferenceEquals(o, null) || o._destroyed;
		}

		public string name;

		private bool _destroyed;
	}

	public class GameObject : Object
	{
		public GameObject (string name)
		{
			this.name = name;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return new T();
		}

		public readonly Transform transform = new Transform();
	}

	public class Component : Object
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class SpriteRenderer : Component
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Animation : Component
	{
		/// <summary>
		/// Not in this form in the engine: gives the animation a clip of the given length in seconds.
		/// </summary>
		public void AddClip (string name, float length)
		{
			_clips[name] = length;
		}

		/// <summary>
		/// Plays the named clip from its start; a name without a clip plays nothing.
		/// </summary>
		public void Play (string name)
		{
			if(_clips.ContainsKey(name))
			{
				_playing = name;
				_end = Time.time + _clips[name];
			}
		}

		/// <summary>
		/// True until frames have covered the clip's length.
		/// </summary>
		public bool IsPlaying (string name)
		{
			return name == _playing && Time.time < _end;
		}

		private Dictionary<string, float> _clips = new Dictionary<string, float>();
		private string _playing;
		private float _end;
	}

	public class WaitForSeconds
	{
		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}

		internal readonly float seconds;
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Runs the coroutine at once up to its first yield; frames resume it from then on.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			Step(routine);
		}

		/// <summary>
		/// Resumes each coroutine that is due in this frame: the next frame after a yield, or the
		/// first frame once the seconds of a WaitForSeconds have passed.
		/// </summary>
		internal static void ResumeCoroutines ()
		{
			List<KeyValuePair<IEnumerator, float>> waiting = _waiting;
			_waiting = new List<KeyValuePair<IEnumerator, float>>();
			foreach(KeyValuePair<IEnumerator, float> w in waiting)
			{
				if(Time.time >= w.Value)
				{
					Step(w.Key);
				}
				else
				{
					_waiting.Add(w);
				}
			}
		}

		private static void Step (IEnumerator routine)
		{
			if(routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				float due = Time.time + (wait == null ? 0 : wait.seconds);
				_waiting.Add(new KeyValuePair<IEnumerator, float>(routine, due));
			}
		}

		private static List<KeyValuePair<IEnumerator, float>> _waiting = new List<KeyValuePair<IEnumerator, float>>();
	}

	public static class Time
	{
		public static float deltaTime
		{
			get{return _deltaTime;}
		}

		/// <summary>
		/// Not in the engine: plays one frame of the given seconds, in which animations run down
		/// and waiting coroutines resume.
		/// </summary>
		public static void Frame (float deltaTime)
		{
			_deltaTime = deltaTime;
			time += deltaTime;
			MonoBehaviour.ResumeCoroutines();
		}

		/// <summary>
		/// The frame time played so far.
		/// </summary>
		internal static float time;

		private static float _deltaTime;
	}

	public static class Application
	{
		/// <summary>
		/// The level last loaded.
		/// </summary>
		public static string loadedLevelName
		{
			get{return _loadedLevelName;}
		}

		/// <summary>
		/// Only records the level: the stand-in has no scenes.
		/// </summary>
		public static void LoadLevel (string name)
		{
			_loadedLevelName = name;
		}

		private static string _loadedLevelName;
	}
}
