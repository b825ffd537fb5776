// Stands in for the blog editor that hosts the plug-in: it hands the plug-in its options,
// opens the insert dialog and prints what the editor would insert into the post.
using System;
using System.Windows.Forms;
using LiveSpacesPhotoAlbumPlugin;
using WindowsLive.Writer.Api;

namespace WriterHost
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            LiveSpacesPlugin plugin = new LiveSpacesPlugin();
            plugin.Initialize(new MemoryProperties());
            string content = "";
            DialogResult result = plugin.CreateContent(null, ref content);
            Console.WriteLine(result);
            Console.WriteLine(content);
        }
    }
}
