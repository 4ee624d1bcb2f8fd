// Stand-in for Unity's object model: objects, game objects and components, with the lifecycle
// messages the engine sends (Awake, OnEnable, SendMessage, OnDisable, OnDestroy). It holds no scenes.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		static readonly List<Object> live = new List<Object>();

		public static void DontDestroyOnLoad(Object target) {
			// No scene is ever unloaded here, so every object already survives.
		}

		/// <summary>The live objects of the given type, in an array of that type.</summary>
		public static Object[] FindObjectsOfType(Type type) {
			List<Object> found = live.FindAll(type.IsInstanceOfType);
			Object[] result = (Object[])Array.CreateInstance(type, found.Count);
			found.CopyTo(result);
			return result;
		}

		/// <summary>Calls OnDisable and OnDestroy at once, and drops the object from FindObjectsOfType.</summary>
		public static void Destroy(Object target) {
			if (!live.Remove(target)) {
				return;
			}
			if (target is GameObject gameObject) {
				foreach (Component component in gameObject.components.ToArray()) {
					Destroy(component);
				}
			} else if (target is Component component) {
				component.gameObject.components.Remove(component);
				GameObject.Send(component, "OnDisable");
				GameObject.Send(component, "OnDestroy");
			}
		}

		internal static void Register(Object target) {
			live.Add(target);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class MonoBehaviour : Component {
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }

		public GameObject() {
			transform = new Transform { gameObject = this };
			Register(this);
		}

		/// <summary>Makes the component, then calls its Awake and OnEnable as the engine does.</summary>
		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			Register(component);
			Send(component, "Awake");
			Send(component, "OnEnable");
			return component;
		}

		/// <summary>Calls the method of that name, whatever its access, on every component.</summary>
		public void SendMessage(string methodName, object value = null) {
			object[] args = value == null ? new object[0] : new[] { value };
			foreach (Component component in components.ToArray()) {
				Send(component, methodName, args);
			}
		}

		internal static void Send(Component component, string methodName, params object[] args) {
			for (Type type = component.GetType(); type != null; type = type.BaseType) {
				foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (method.Name == methodName && method.GetParameters().Length == args.Length) {
						method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
						return;
					}
				}
			}
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeFieldAttribute : Attribute {
	}
}
