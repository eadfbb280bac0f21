using System;
using System.Collections.Generic;

namespace LanroVel.Models
{
    [Serializable()]
    public class UploadEntity : ICloneable
    {
        public Source source { get; set; }

        public string time { get; set; }

        public Dictionary<string, Events> events { get; set; }

        public Object Clone()
        {
            UploadEntity copy = new UploadEntity();
            copy.time = time;
            // Null source and null events stay null in the copy instead of becoming empty objects.
            if (source != null)
                copy.source = new Source { id = source.id, type = source.type };
            if (events != null)
            {
                // The copy keeps the original key comparer, so lookups in the copy behave the same
                // as in the source.
                copy.events = new Dictionary<string, Events>(events.Comparer);
                foreach (KeyValuePair<string, Events> kv in events)
                    copy.events.Add(kv.Key, kv.Value == null ? null : new Events { type = kv.Value.type, value = CloneValue(kv.Value.value) });
            }
            return copy;
        }

        /// <summary>
        /// The three known value kinds are copied field by field, while any other object is
        /// returned as the same reference and stays shared.
        /// </summary>
        private static Object CloneValue(Object value)
        {
            FloatValue f = value as FloatValue;
            if (f != null) return new FloatValue { value = f.value, unit = f.unit };
            BoolValue b = value as BoolValue;
            if (b != null) return new BoolValue { value = b.value };
            StringValue s = value as StringValue;
            if (s != null) return new StringValue { value = s.value };
            return value;
        }
    }

    public class Source
    {
        public string id { get; set; }

        public string type { get; set; }
    }

    public class Events
    {
        public string type { get; set; }

        public Object value { get; set; }
    }

    public class FloatValue
    {
        public string value { get; set; }

        public string unit { get; set; }
    }

    public class BoolValue
    {
        public bool value { get; set; }
    }

    public class StringValue
    {
        public string value { get; set; }
    }
}
