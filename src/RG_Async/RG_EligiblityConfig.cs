/*
 * Keeps a string-keyed dictionary of arbitrary values built by merging source dictionaries into
 * it. Create returns a populated instance only when the source has entries, and fills it through
 * CopyFrom, which adds new keys and overwrites existing ones. The finalizer clears and releases
 * the dictionary.
 */
using System.Collections.Generic;
using UnityEngine;
namespace RG_Async
{
    public class RG_EligiblityConfig
    {
        public RG_EligiblityConfig()
        {
        }

        public Dictionary<string, object> data { get; set; }
        public void CopyFrom(Dictionary<string, object> dict)
        {
            // Null or empty input changes nothing, so data stays null until a non-empty dictionary
            // is copied in.
            if (dict != null && dict.Count > 0)
            {
                if (data == null)
                {
                    data = new Dictionary<string, object>();
                }
                foreach (var pair in dict)
                {
                    // Incoming values win on shared keys, and keys absent from dict are kept.
                    if (data.ContainsKey(pair.Key))
                    {
                        data[pair.Key] = pair.Value;
                    }
                    else
                    {
                        data.Add(pair.Key, pair.Value);
                    }
                }
            }
        }
        public static RG_EligiblityConfig Create(Dictionary<string, object> dict)
        {
            RG_EligiblityConfig instance = null;
            // Null or empty input yields null rather than an empty instance, so callers must
            // null-check the result.
            if (dict != null && dict.Count > 0)
            {
                instance = new RG_EligiblityConfig();
                instance.CopyFrom(dict);
            }
            return instance;
        }
        
        ~RG_EligiblityConfig()
        {
            if (data != null)
            {
                data.Clear();
                data = null;
            }
        }
    }
}
