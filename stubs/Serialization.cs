// Stand-in of CSObjectSerialization (stubs/): small object-graph serializer over Newtonsoft.Json (UTF-8 JSON bytes), every instance field.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

/// <summary>
/// Turns an object graph into UTF-8 JSON bytes and back with Newtonsoft.Json, keeping type names
/// and shared references. FieldResolver writes every instance field and no properties. Objects that
/// have no parameterless constructor are created uninitialized, and UnityEngine.Object references
/// are written and read back as null.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class SerializeAllAttribute : Attribute
{
}

namespace CSObjectSerialization
{
    public static class ObjectSerializer
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            PreserveReferencesHandling = PreserveReferencesHandling.Objects,
            ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
            ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor,
            ContractResolver = new FieldResolver()
        };

        public static byte[] Serialize(object graph)
        {
            // Declared as object so the root's type name is written too.
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(graph, typeof(object), Settings));
        }

        public static T Deserialize<T>(byte[] data)
        {
            return (T)JsonConvert.DeserializeObject(Encoding.UTF8.GetString(data), typeof(T), Settings);
        }
    }

    // Every instance field (public or not, base types too) except [NonSerialized] and delegate fields; no properties.
    internal class FieldResolver : DefaultContractResolver
    {
        private static readonly JsonConverter NullWriter = new UnityObjectConverter();

        protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
        {
            List<JsonProperty> list = new List<JsonProperty>();
            HashSet<string> names = new HashSet<string>();
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(flags))
                {
                    if (field.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(field.FieldType))
                    {
                        continue;
                    }
                    JsonProperty p = CreateProperty(field, memberSerialization);
                    p.Readable = true;
                    p.Writable = true;
                    p.Ignored = false;
                    // A base type's private field may share a name with a derived one.
                    if (!names.Add(p.PropertyName))
                    {
                        p.PropertyName = t.Name + "." + field.Name;
                        names.Add(p.PropertyName);
                    }
                    list.Add(p);
                }
            }
            return list;
        }

        protected override JsonObjectContract CreateObjectContract(Type objectType)
        {
            JsonObjectContract contract = base.CreateObjectContract(objectType);
            // Types without a parameterless constructor are created blank, then filled field by field.
            bool hasDefault = objectType.IsValueType || objectType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;
            if (!hasDefault && !objectType.IsAbstract && !objectType.IsInterface)
            {
                contract.DefaultCreator = () => RuntimeHelpers.GetUninitializedObject(objectType);
                contract.DefaultCreatorNonPublic = false;
            }
            return contract;
        }

        protected override JsonConverter ResolveContractConverter(Type objectType)
        {
            if (typeof(UnityEngine.Object).IsAssignableFrom(objectType))
            {
                return NullWriter;
            }
            return base.ResolveContractConverter(objectType);
        }
    }

    // UnityEngine.Object references are not serializable: written and read back as null.
    internal class UnityObjectConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return typeof(UnityEngine.Object).IsAssignableFrom(objectType);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteNull();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            reader.Skip();
            return null;
        }
    }
}
