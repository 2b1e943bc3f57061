// Replacement of FullSerializer's fsData and fsJsonParser on System.Text.Json: a parsed JSON value, read as a
// bool, a string, a list or a dictionary.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace FullSerializer
{
    public sealed class fsData
    {
        readonly JsonElement value;

        internal fsData(JsonElement value) => this.value = value;

        public bool AsBool => value.GetBoolean();

        public string AsString => value.GetString();

        public List<fsData> AsList => value.EnumerateArray().Select(e => new fsData(e)).ToList();

        public Dictionary<string, fsData> AsDictionary => value.EnumerateObject().ToDictionary(p => p.Name, p => new fsData(p.Value));
    }

    public static class fsJsonParser
    {
        public static fsData Parse(string input)
        {
            using var document = JsonDocument.Parse(input);
            return new fsData(document.RootElement.Clone());
        }
    }
}
