/*
 * Keeps shared string key-value pairs in one static concurrent dictionary, which Set, Get and the
 * Values property all read and write directly.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace XslExchanger
{
    public static class SharedData {
        public static IDictionary<string, string> Values
        {
            get
            {
                return values;
            }
        }
        public static void Set(string k, string v) {
            // The indexer adds a new key or overwrites the value of an existing one.
            values[k] = v;
        }
        public static string Get(string k) {
            // An unset key throws KeyNotFoundException rather than returning null.
            return values[k];
        }
        static IDictionary<string, string> values = new ConcurrentDictionary<string, string>();
    }
}
