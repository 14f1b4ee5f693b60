// Stand-in of Unity's MonoBehaviour: the messages Unity sends to a script (Awake, OnEnable, Start,
// Update, triggers, SendMessage...) and its coroutines with their yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal bool started;
		bool awoken, live;
		readonly List<Routine> routines = new List<Routine>();

		public void StartCoroutine(IEnumerator routine)
		{
			StartCoroutine(routine, null);
		}

		// A routine started by its method's name can be stopped by that name.
		public void StartCoroutine(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// A name with no matching method leaves method null and throws here, where Unity logs
			// that the coroutine couldn't be started and goes on.
			StartCoroutine((IEnumerator)method.Invoke(this, null), methodName);
		}

		public void StopCoroutine(string methodName)
		{
			routines.RemoveAll(routine => routine.name == methodName);
		}

		void StartCoroutine(IEnumerator routine, string name)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.Log("Coroutine couldn't be started because the game object '" + gameObject.name + "' is inactive!");
				return;
			}
			Routine running = new Routine(routine) { name = name };
			routines.Add(running);
			if (!running.Step())
			{
				routines.Remove(running);
			}
		}

		internal void Activated()
		{
			if (!awoken)
			{
				awoken = true;
				Message("Awake");
			}
			Live(isActiveAndEnabled);
		}

		internal void Deactivated()
		{
			Live(false);
			routines.Clear();
		}

		internal override void Enabled(bool value)
		{
			Live(value);
		}

		// OnEnable and OnDisable, each once per change.
		void Live(bool value)
		{
			if (live != value)
			{
				live = value;
				Message(value ? "OnEnable" : "OnDisable");
			}
		}

		internal void RunRoutines()
		{
			foreach (Routine routine in routines.ToArray())
			{
				if (routines.Contains(routine) && routine.Due && !routine.Step())
				{
					routines.Remove(routine);
				}
			}
		}

		// Calls the script's method of that name, with the value when it takes one.
		internal bool Message(string method, object value = null)
		{
			(Type, string) key = (GetType(), method);
			if (!methods.TryGetValue(key, out MethodInfo info))
			{
				info = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = info;
			}
			if (info == null)
			{
				return false;
			}
			// DoNotWrapExceptions lets an exception from the script's method leave this call and
			// end the frame, while Unity logs such an exception and still calls the other scripts.
			info.Invoke(this, BindingFlags.DoNotWrapExceptions, null, info.GetParameters().Length == 1 ? new[] { value } : null, null);
			return true;
		}

		class Routine
		{
			readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public string name;
			int frame;
			double until;
			bool realtime;

			public Routine(IEnumerator routine)
			{
				stack.Push(routine);
			}

			public bool Due => frame < FrameLoop.frameCount && (realtime ? Time.realtime : Time.time) >= until - 1e-6;

			// Runs to the next yield; false once the routine has ended.
			public bool Step()
			{
				while (stack.Count > 0)
				{
					if (!stack.Peek().MoveNext())
					{
						stack.Pop();
						continue;
					}
					object yielded = stack.Peek().Current;
					if (yielded is IEnumerator nested)
					{
						stack.Push(nested);
						continue;
					}
					frame = FrameLoop.frameCount;
					realtime = !(yielded is WaitForSeconds);
					until = yielded is WaitForSeconds scaled ? Time.time + scaled.seconds
						: yielded is WaitForSecondsRealtime real ? Time.realtime + real.seconds : 0;
					return true;
				}
				return false;
			}
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForSecondsRealtime
	{
		internal readonly float seconds;

		public WaitForSecondsRealtime(float time)
		{
			this.seconds = time;
		}
	}
}
