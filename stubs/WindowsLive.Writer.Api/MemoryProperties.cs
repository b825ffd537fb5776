// Stands in for the blog editor's options store: one plug-in's options, kept in memory.
using System.Collections.Generic;

namespace WindowsLive.Writer.Api
{
    public class MemoryProperties : IProperties
    {
        private Dictionary<string, object> m_values = new Dictionary<string, object>();

        private T Get<T>(string name, T defaultValue)
        {
            object value;
            return m_values.TryGetValue(name, out value) ? (T)value : defaultValue;
        }

        public string GetString(string name, string defaultValue)
        {
            return Get(name, defaultValue);
        }

        public void SetString(string name, string value)
        {
            m_values[name] = value;
        }

        public bool GetBoolean(string name, bool defaultValue)
        {
            return Get(name, defaultValue);
        }

        public void SetBoolean(string name, bool value)
        {
            m_values[name] = value;
        }

        public int GetInt(string name, int defaultValue)
        {
            return Get(name, defaultValue);
        }

        public void SetInt(string name, int value)
        {
            m_values[name] = value;
        }
    }
}
