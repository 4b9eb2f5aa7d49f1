// Part of the UnityEngine stand-in, for the host only (Unity is not rebuilt here): the small player
// loop that the host (the example, the tests) steps in place of the engine. Each frame sets
// Time.deltaTime, calls Start once on each new component and then Update on each component.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal static readonly List<GameObject> gameObjects = new List<GameObject>();

		public static void Step(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			foreach (GameObject gameObject in gameObjects.ToArray()) {
				foreach (Component component in gameObject.components.ToArray()) {
					if (!component.started) {
						component.started = true;
						Invoke(component, "Start");
					}
					Invoke(component, "Update");
				}
			}
		}

		// Forgets every game object, as a new run of the program would start.
		public static void Reset()
		{
			foreach (GameObject gameObject in gameObjects) {
				gameObject.destroyed = true;
				foreach (Component component in gameObject.components) {
					component.destroyed = true;
				}
			}
			gameObjects.Clear();
			Time.deltaTime = 0;
			Application.Reset();
		}

		internal static void Invoke(Component component, string methodName)
		{
			for (Type type = component.GetType(); type != null && type != typeof(MonoBehaviour); type = type.BaseType) {
				MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method != null) {
					try {
						method.Invoke(component, null);
					} catch (TargetInvocationException e) {
						System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
					}
					return;
				}
			}
		}
	}
}
