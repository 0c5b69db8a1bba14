// Stand-in for Unity's JsonUtility over Newtonsoft.Json: public and [SerializeField] fields only (UnityEngine)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
	public static class JsonUtility
	{
		class FieldsOnly : DefaultContractResolver
		{
			protected override List<MemberInfo> GetSerializableMembers(Type t)
			{
				var list = new List<MemberInfo>();
				for (Type k = t; k != null && k != typeof(object); k = k.BaseType)
					list.InsertRange(0, k.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(Serialized));
				return list;
			}
			protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization ms)
			{
				var p = base.CreateProperty(member, ms);
				p.Readable = p.Writable = true;
				return p;
			}
		}

		/// <summary>
		/// The field's type is not checked here, so a Dictionary, or a class without
		/// [Serializable], is still read from the JSON, unlike Unity's serializer, which skips such
		/// fields.
		/// </summary>
		static bool Serialized(FieldInfo f)
		{
			return !f.IsInitOnly && !f.IsNotSerialized && !typeof(Delegate).IsAssignableFrom(f.FieldType) && !typeof(Object).IsAssignableFrom(f.FieldType)
				&& (f.IsPublic || f.IsDefined(typeof(SerializeField), false));
		}

		static readonly JsonSerializerSettings settings = new JsonSerializerSettings { ContractResolver = new FieldsOnly(), ObjectCreationHandling = ObjectCreationHandling.Replace };

		public static T FromJson<T>(string json)
		{
			if (string.IsNullOrEmpty(json)) return default(T);
			object o;
			try { o = Activator.CreateInstance(typeof(T), true); } catch (MissingMethodException) { o = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(T)); }
			JsonConvert.PopulateObject(json, o, settings);
			Fill(o, 0);
			return (T)o;
		}

		// Unity's serializer never leaves a serializable class, array or list field null.
		static void Fill(object o, int depth)
		{
			if (o == null || depth > 10) return;
			if (o is IList list) { foreach (object x in list) Fill(x, depth + 1); return; }
			for (Type k = o.GetType(); k != null && k != typeof(object); k = k.BaseType)
				foreach (FieldInfo f in k.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(Serialized))
				{
					Type t = f.FieldType;
					if (t.IsPrimitive || t.IsEnum || t == typeof(string)) continue;
					object v = f.GetValue(o);
					if (v == null)
					{
						if (t.IsArray) v = Array.CreateInstance(t.GetElementType(), 0);
						else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) || t.IsClass && t.IsSerializable && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null) v = Activator.CreateInstance(t);
						else continue;
						f.SetValue(o, v);
					}
					if (!t.IsValueType) Fill(v, depth + 1);
				}
		}
	}
}
