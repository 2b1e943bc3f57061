// Replacement of FullSerializer's fsSerializer: deserializes through the converter that [fsObject(Converter)] on
// the model's type names. The converter does the reading; this only hands it the data.
using System;
using System.Reflection;

namespace FullSerializer
{
    public sealed class fsSerializer
    {
        public fsResult TryDeserialize<T>(fsData data, ref T instance)
        {
            var converter = (fsDirectConverter<T>)Activator.CreateInstance(typeof(T).GetCustomAttribute<fsObjectAttribute>().Converter, true);
            if (instance == null)
                instance = (T)converter.CreateInstance(data, typeof(T));
            return converter.Deserialize(data, ref instance);
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class fsObjectAttribute : Attribute
    {
        public Type Converter { get; set; }
    }
}
