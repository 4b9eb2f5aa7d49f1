// Stand-in for UnityEngine.GameObject (Unity is not rebuilt here): a named holder of components that
// the stand-in player loop (PlayerLoop) steps.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			PlayerLoop.gameObjects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			PlayerLoop.Invoke(component, "Awake");
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		internal bool started;
	}

	// Unity calls a behaviour's Awake, Start and Update by name, whatever their access.
	public class MonoBehaviour : Component
	{
	}
}
