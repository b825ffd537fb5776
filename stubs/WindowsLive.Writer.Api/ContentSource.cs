// Stands in for the blog editor's plug-in API: the base class of an insertable-content
// plug-in and the attributes by which the host lists one.
using System;
using System.Windows.Forms;

namespace WindowsLive.Writer.Api
{
    public abstract class ContentSource
    {
        public IProperties Options { get; private set; }

        public virtual void Initialize(IProperties pluginOptions)
        {
            Options = pluginOptions;
        }

        public abstract DialogResult CreateContent(IWin32Window dialogOwner, ref string content);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class WriterPluginAttribute : Attribute
    {
        public WriterPluginAttribute(string id, string name)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class InsertableContentSourceAttribute : Attribute
    {
        public InsertableContentSourceAttribute(string menuText)
        {
        }
    }
}
