// Replacement of FullSerializer's fsDirectConverter<TModel> and fsResult: a converter reads a JSON object's
// entries into its model and says how that went.
using System;
using System.Collections.Generic;

namespace FullSerializer
{
    public abstract class fsDirectConverter<TModel>
    {
        public abstract Type ModelType { get; }

        public abstract object CreateInstance(fsData data, Type storageType);

        protected abstract fsResult DoSerialize(TModel model, Dictionary<string, fsData> serialized);

        protected abstract fsResult DoDeserialize(Dictionary<string, fsData> data, ref TModel model);

        internal fsResult Deserialize(fsData data, ref TModel model) => DoDeserialize(data.AsDictionary, ref model);
    }

    public struct fsResult
    {
        public static readonly fsResult Success = default;

        public bool Failed { get; private set; }

        public string Message { get; private set; }

        public static fsResult Warn(string warning) => new fsResult { Message = warning };

        public static fsResult Fail(string error) => new fsResult { Failed = true, Message = error };
    }
}
