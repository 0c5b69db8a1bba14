// Stand-in for Unity's native object lifecycle: registry, messages, activation, destruction, cloning (UnityEngine)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static int buildingAsset, suspend;
		internal static GameObject constructing;
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Component> comps = new List<Component>();
		static readonly List<Component> starts = new List<Component>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static Component[] sorted;
		static int seqNext;
		static readonly Dictionary<Type, int> orders = new Dictionary<Type, int>();
		static readonly Dictionary<(Type, string, bool), Func<Component, object, object>> methods = new Dictionary<(Type, string, bool), Func<Component, object, object>>();
		static readonly Dictionary<string, (Component c, Func<Component, object, object> f)[]> passes = new Dictionary<string, (Component, Func<Component, object, object>)[]>();

		internal static void Register(GameObject g) { if (!g.isAsset) scene.Add(g); }
		internal static IEnumerable<GameObject> SceneObjects() { return scene.Where(g => !g.destroyed).ToArray(); }

		internal static bool InHierarchy(GameObject g)
		{
			if (g.isAsset) return false;
			for (Transform t = g.tr; t != null; t = t.parentTr) if (!t.go.active || t.go.destroyed) return false;
			return true;
		}

		// an asset (prefab) counts its own active flags when searched
		internal static bool Visible(GameObject g)
		{
			if (!g.isAsset) return InHierarchy(g);
			for (Transform t = g.tr; t != null; t = t.parentTr) if (!t.go.active) return false;
			return true;
		}

		internal static void Walk(GameObject g, Action<GameObject> f)
		{
			f(g);
			foreach (Transform c in g.tr.children.ToArray()) Walk(c.go, f);
		}

		static List<Component> Subtree(GameObject g)
		{
			var list = new List<Component>();
			Walk(g, x => list.AddRange(x.components));
			return list;
		}

		internal static int Order(Type t)
		{
			if (!orders.TryGetValue(t, out int o))
				orders[t] = o = t.GetCustomAttribute<DefaultExecutionOrder>(true)?.order ?? 0;
			return o;
		}

		internal static Component Attach(GameObject g, Type type)
		{
			constructing = g;
			Component c;
			try { c = (Component)Activator.CreateInstance(type, true); }
			catch (MissingMethodException)
			{
				c = (Component)RuntimeHelpers.GetUninitializedObject(type);
				c.instanceId = new Object().instanceId;
				if (c is Behaviour b) b.isEnabled = true;
			}
			catch (TargetInvocationException e) { throw e.InnerException; }
			finally { constructing = null; }
			c.go = g;
			c.seq = ++seqNext;
			g.components.Add(c);
			if (!g.isAsset) { comps.Add(c); sorted = null; }
			return c;
		}

		internal static Component AddComponent(GameObject g, Type type)
		{
			if (type == typeof(Transform)) return null;
			foreach (RequireComponent r in type.GetCustomAttributes<RequireComponent>(true))
				foreach (Type need in new[] { r.m_Type0, r.m_Type1 })
					if (need != null && typeof(Component).IsAssignableFrom(need) && !need.IsAbstract && g.GetComponent(need) == null) AddComponent(g, need);
			var comp = Attach(g, type);
			if (suspend == 0 && InHierarchy(g)) Wake(new[] { comp });
			return comp;
		}

		static bool Enabled(Component c) { return !(c is Behaviour b) || b.isEnabled; }

		internal static void Wake(IEnumerable<Component> list)
		{
			foreach (Component c in list.OrderBy(x => Order(x.GetType())).ThenBy(x => x.seq).ToArray())
			{
				if (c.destroyed || !InHierarchy(c.go)) continue;
				if (!c.awoken) { c.awoken = true; Call(c, "Awake"); }
				if (c.destroyed || !InHierarchy(c.go) || c.live || !Enabled(c)) continue;
				c.live = true;
				if (!c.started) starts.Add(c);
				Call(c, "OnEnable");
			}
		}

		static void Sleep(IEnumerable<Component> list)
		{
			foreach (Component c in list.ToArray())
			{
				if (c is MonoBehaviour mb) Coroutines.StopAll(mb);
				if (!c.live) continue;
				c.live = false;
				Call(c, "OnDisable");
			}
		}

		internal static void ActivityChanged(GameObject g, bool was)
		{
			bool now = InHierarchy(g);
			if (was == now) return;
			if (!now) Sleep(Subtree(g));
			else if (suspend == 0) Wake(Subtree(g));
		}

		internal static void SetActive(GameObject g, bool value)
		{
			if (g.active == value) return;
			bool was = InHierarchy(g);
			g.active = value;
			ActivityChanged(g, was);
		}

		internal static void SetEnabled(Behaviour b, bool value)
		{
			if (b.isEnabled == value) return;
			b.isEnabled = value;
			if (b.go == null || b.destroyed || !InHierarchy(b.go)) return;
			if (value) { if (suspend == 0) Wake(new[] { b }); }
			else if (b.live) { b.live = false; Call(b, "OnDisable"); }
		}

		internal static void RunStarts()
		{
			while (starts.Count > 0)
			{
				var batch = starts.OrderBy(x => Order(x.GetType())).ThenBy(x => x.seq).ToArray();
				starts.Clear();
				foreach (Component c in batch)
				{
					if (c.destroyed || !c.live || c.started) continue;
					c.started = true;
					Call(c, "Start");
				}
			}
		}

		internal static void Pass(string message)
		{
			if (sorted == null) { sorted = comps.OrderBy(x => Order(x.GetType())).ThenBy(x => x.seq).ToArray(); passes.Clear(); }
			if (!passes.TryGetValue(message, out var list))
				passes[message] = list = sorted.Select(c => (c, Find(c.GetType(), message, false))).Where(p => p.Item2 != null).ToArray();
			foreach (var (c, f) in list)
				if (c.live && c.started && !c.destroyed) Invoke(c, f);
		}

		internal static void Broadcast(string message)
		{
			foreach (Component c in comps.ToArray()) if (c.live && !c.destroyed) Call(c, message);
		}

		// the message method: nearest class declaring one by that name; with an argument, a one-parameter overload is preferred
		static Func<Component, object, object> Find(Type t, string name, bool hasArg)
		{
			if (methods.TryGetValue((t, name, hasArg), out var found)) return found;
			for (Type k = t; k != null && k != typeof(Object); k = k.BaseType)
			{
				var ms = k.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(m => m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1).ToArray();
				if (ms.Length == 0) continue;
				var pick = ms.FirstOrDefault(x => x.GetParameters().Length == (hasArg ? 1 : 0)) ?? (hasArg ? ms[0] : null);
				if (pick != null) found = Compile(pick);
				break;
			}
			return methods[(t, name, hasArg)] = found;
		}

		// (component, arg) => method(arg), as a compiled delegate: messages run every frame
		static Func<Component, object, object> Compile(MethodInfo m)
		{
			var c = Expression.Parameter(typeof(Component));
			var a = Expression.Parameter(typeof(object));
			var p = m.GetParameters();
			Expression arg = p.Length == 0 ? null : Expression.Condition(Expression.Equal(a, Expression.Constant(null)), Expression.Default(p[0].ParameterType), Expression.Convert(a, p[0].ParameterType));
			Expression call = Expression.Call(Expression.Convert(c, m.DeclaringType), m, p.Length == 0 ? new Expression[0] : new[] { arg });
			call = m.ReturnType == typeof(void) ? Expression.Block(call, Expression.Constant(null)) : Expression.Convert(call, typeof(object));
			return Expression.Lambda<Func<Component, object, object>>(call, c, a).Compile();
		}

		internal static bool Call(Component c, string name, object arg = null, bool hasArg = false)
		{
			var f = Find(c.GetType(), name, hasArg);
			if (f == null) return false;
			Invoke(c, f, arg);
			return true;
		}

		static void Invoke(Component c, Func<Component, object, object> f, object arg = null)
		{
			try
			{
				object r = f(c, arg);
				if (r is IEnumerator e && c is MonoBehaviour mb) mb.StartCoroutine(e);
			}
			catch (Exception e) { Debug.LogException(e); }
		}

		internal static bool Send(GameObject g, string name, object arg, bool hasArg = true)
		{
			if (!InHierarchy(g)) return false;
			bool any = false;
			foreach (Component c in g.components.ToArray())
				if (!c.destroyed) any |= Call(c, name, arg, hasArg);
			return any;
		}

		internal static GameObject Find(string name)
		{
			return SceneObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		internal static IEnumerable<Object> FindAll(Type type)
		{
			return comps.Where(c => !c.destroyed && type.IsInstanceOfType(c) && InHierarchy(c.go)).ToArray();
		}

		internal static void KeepOnLoad(Object o)
		{
			GameObject g = o as GameObject ?? (o as Component)?.go;
			if (g == null) return;
			if (g.tr.parentTr != null) { Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects."); return; }
			g.keep = true;
		}

		internal static void Destroy(Object o, float t)
		{
			if (o == null) return;
			doomed.Add(new KeyValuePair<Object, float>(o, Time.time + t));
		}

		internal static void ProcessDestroys()
		{
			float now = Time.time;
			var due = doomed.Where(p => p.Value <= now).ToArray();
			doomed.RemoveAll(p => p.Value <= now);
			foreach (var p in due) DestroyNow(p.Key);
		}

		internal static void DestroyNow(Object o)
		{
			if ((object)o == null || o.destroyed) return;
			if (o is GameObject g)
			{
				var all = Subtree(g);
				Sleep(all);
				foreach (Component c in all) if (c.awoken && !c.destroyed) Call(c, "OnDestroy");
				if (g.tr.parentTr != null) g.tr.parentTr.children.Remove(g.tr);
				Walk(g, x => { x.destroyed = true; scene.Remove(x); });
				foreach (Component c in all) Forget(c);
			}
			else if (o is Component c)
			{
				if (c is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
				Sleep(new[] { c });
				if (c.awoken) Call(c, "OnDestroy");
				c.go.components.Remove(c);
				Forget(c);
			}
			else
			{
				if (o is ScriptableObject so) so.Message("OnDestroy");
				o.destroyed = true;
			}
		}

		static void Forget(Component c)
		{
			c.destroyed = true;
			c.live = false;
			if (comps.Remove(c)) sorted = null;
			if (c is MonoBehaviour mb) { Coroutines.StopAll(mb); Invokes.Cancel(mb, null); }
		}

		// Instantiate: copies the object tree, its components and their serialized fields; references inside the tree point into the copy.
		internal static Object Clone(Object original, Transform parent, bool worldStays, Action<Transform> place)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original as Component)?.go;
			if (src == null) return CloneAsset(original);
			var map = new Dictionary<Object, Object>();
			GameObject copy;
			suspend++;
			try
			{
				copy = CopyTree(src, map);
				foreach (var p in map.ToArray())
					if (p.Key is Transform st) ((Transform)p.Value).CopyLocal(st);
					else if (p.Key is Component sc) CopyFields(sc, p.Value, map, 0);
				copy.name = src.name + "(Clone)";
				if (parent != null) copy.tr.Reparent(parent, worldStays);
				place?.Invoke(copy.tr);
			}
			finally { suspend--; }
			if (suspend == 0 && InHierarchy(copy)) Wake(Subtree(copy));
			return map[original];
		}

		static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
		{
			var g = new GameObject(src.name, src.tr is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
			map[src] = g;
			map[src.tr] = g.tr;
			g.tag = src.tag;
			g.layer = src.layer;
			g.active = src.active;
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				var d = Attach(g, c.GetType());
				if (c is Behaviour b) ((Behaviour)d).isEnabled = b.isEnabled;
				map[c] = d;
			}
			foreach (Transform ch in src.tr.children)
			{
				var cc = CopyTree(ch.go, map);
				cc.tr.parentTr = g.tr;
				g.tr.children.Add(cc.tr);
			}
			return g;
		}

		static readonly Assembly self = typeof(Object).Assembly;

		static bool Serialized(FieldInfo f)
		{
			if (f.IsInitOnly || f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType)) return false;
			return f.IsPublic || f.IsDefined(typeof(SerializeField), false);
		}

		static readonly Dictionary<Type, (FieldInfo f, bool engine)[]> copied = new Dictionary<Type, (FieldInfo, bool)[]>();

		static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth)
		{
			Type type = src.GetType();
			if (!copied.TryGetValue(type, out var fields))
			{
				var list = new List<(FieldInfo, bool)>();
				for (Type t = type; t != null && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					bool engine = t.Assembly == self;
					foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
						if (engine ? !typeof(Delegate).IsAssignableFrom(f.FieldType) : Serialized(f)) list.Add((f, engine));
				}
				copied[type] = fields = list.ToArray();
			}
			foreach (var (f, engine) in fields)
				if (CopyValue(f.GetValue(src), engine, map, depth, out object v)) f.SetValue(dst, v);
		}

		static bool CopyValue(object v, bool engine, Dictionary<Object, Object> map, int depth, out object r)
		{
			r = v;
			if (v == null || v is string || v.GetType().IsValueType) return true;
			if (v is Object o) { if (map.TryGetValue(o, out Object m)) r = m; return true; }
			if (v is Delegate || depth > 10) return false;
			Type t = v.GetType();
			if (v is Array a)
			{
				var na = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) if (CopyValue(a.GetValue(i), engine, map, depth + 1, out object e)) na.SetValue(e, i);
				r = na;
				return true;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				var nl = (IList)Activator.CreateInstance(t);
				foreach (object x in (IList)v) nl.Add(CopyValue(x, engine, map, depth + 1, out object e) ? e : null);
				r = nl;
				return true;
			}
			if (t.IsSerializable && !(v is IEnumerable))
			{
				try { r = Activator.CreateInstance(t, true); } catch (Exception) { r = RuntimeHelpers.GetUninitializedObject(t); }
				CopyFields(v, r, map, depth + 1);
				return true;
			}
			if (!engine) return false;
			if (t.IsGenericType && v is IEnumerable)
			{
				var ctor = t.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == 1 && c.GetParameters()[0].ParameterType.IsAssignableFrom(t));
				if (ctor != null) r = ctor.Invoke(new[] { v });
			}
			return true;
		}

		static Object CloneAsset(Object original)
		{
			// Shallow memberwise copy: reference-type fields such as lists stay shared with the
			// original, while Unity's Instantiate gives the copy its own serialized data.
			var copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
			copy.instanceId = new Object().instanceId;
			copy.destroyed = false;
			copy.name = original.name + "(Clone)";
			return copy;
		}

		internal static void Clear()
		{
			foreach (GameObject g in scene.Where(x => x.tr.parentTr == null).ToArray()) DestroyNow(g);
			scene.Clear();
			comps.Clear();
			starts.Clear();
			doomed.Clear();
			sorted = null;
		}

		internal static void UnloadScene()
		{
			foreach (GameObject g in scene.Where(x => x.tr.parentTr == null && !x.keep && !x.destroyed).ToArray()) DestroyNow(g);
		}
	}
}
