/*
 * Inserts a Live Spaces picture or album into a post: CreateContent opens the dialog on settings
 * over the host's Options and, only on OK, builds HTML from what the dialog stored there.
 */
using System;
using System.Net;
using System.Windows.Forms;
using WindowsLive.Writer.Api;

namespace LiveSpacesPhotoAlbumPlugin
{
    [WriterPlugin("a4e95ddd-2750-4951-b10a-a331e2b2de43", "Insert Photo From Live Spaces")]
    [InsertableContentSource("Photo From Live Spaces")]
    public class LiveSpacesPlugin : ContentSource
    {
        public override DialogResult CreateContent(IWin32Window dialogOwner, ref string content)
        {
            // Options must already be set by Initialize; the dialog writes its choices into this
            // same settings object, which is read after it closes.
            PluginSettings settings = new PluginSettings(Options);
            using (frmMain form = new frmMain(settings))
            {
                DialogResult result = form.ShowDialog(dialogOwner);
                if (result == DialogResult.OK)
                {
                    if (settings.EmbedAlbum)
                    {
                        // HtmlEncode keeps quotes and ampersands from breaking the attributes, so
                        // the album Friends & Family becomes title="Friends &amp; Family".
                        content = String.Format("<iframe src=\"{0}\" title=\"{1}\"></iframe>",
                            WebUtility.HtmlEncode(settings.AlbumUrl), WebUtility.HtmlEncode(settings.AlbumName));
                    }
                    else
                    {
                        content = String.Format("<a href=\"{0}\" title=\"{1}\"><img src=\"{2}\" width=\"{3}\" height=\"{4}\" /></a>",
                            WebUtility.HtmlEncode(settings.AlbumUrl), WebUtility.HtmlEncode(settings.AlbumName),
                            WebUtility.HtmlEncode(settings.ImageUrl), settings.Width, settings.Height);
                    }
                }
                // Any result but OK leaves content as the host passed it in.
                return result;
            }
        }
    }
}
