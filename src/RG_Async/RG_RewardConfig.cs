/*
 * Holds reward settings as a string-keyed dictionary that can be merged from source dictionaries
 * and written out as JSON. Create builds an instance only for a non-empty source and fills it
 * through CopyFrom. ToJson serializes whatever data holds at the time it is called.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using UnityEngine;

namespace RG_Async
{
    public class RG_RewardConfig
    {
        public RG_RewardConfig()
        {
            data = null;
        }

        public Dictionary<string, object> data { get; set; }
        public void CopyFrom(Dictionary<string, object> dict)
        {
            if (dict != null && dict.Count > 0)
            {
                if (data == null)
                {
                    data = new Dictionary<string, object>();
                }
                foreach (var pair in dict)
                {
                    // Merge example: data {a:1, b:2} merged with {b:3, c:4} becomes {a:1, b:3,
                    // c:4}.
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
        public static RG_RewardConfig Create(Dictionary<string, object> dict)
        {
            RG_RewardConfig instance = null;
            // Returns null for null or empty input, so callers must check before use.
            if (dict != null && dict.Count > 0)
            {
                instance = new RG_RewardConfig();
                instance.CopyFrom(dict);
            }
            return instance;
        }
        
        ~RG_RewardConfig()
        {
            if (data != null)
            {
                data.Clear();
                data = null;
            }
        }

        /// <summary>
        /// If no entries were ever copied, data is null and Newtonsoft.Json writes the literal
        /// null.
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(data);
        }
    }
}
