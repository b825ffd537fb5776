// Stands in for the blog editor's plug-in API: the host's store of one plug-in's options.
namespace WindowsLive.Writer.Api
{
    public interface IProperties
    {
        string GetString(string name, string defaultValue);
        void SetString(string name, string value);
        bool GetBoolean(string name, bool defaultValue);
        void SetBoolean(string name, bool value);
        int GetInt(string name, int defaultValue);
        void SetInt(string name, int value);
    }
}
