/*
 * Gives typed, named access to one plug-in's option store, with one key per property and defaults
 * of empty string, false or 0 for unset keys. Nothing is cached, so the dialog's writes and
 * CreateContent's later reads meet in the store itself.
 */
using WindowsLive.Writer.Api;

namespace LiveSpacesPhotoAlbumPlugin
{
    public class PluginSettings
    {
        /// <summary>
        /// Each property reads and writes straight through to this store, so two PluginSettings
        /// over one store see each other's values.
        /// </summary>
        private IProperties m_properties;

        public PluginSettings(IProperties properties)
        {
            m_properties = properties;
        }

        /// <summary>
        /// Holds the remembered spaces as one comma-joined string, latest first: loading sample
        /// when the list is old,sample stores sample,old.
        /// </summary>
        public string ListOfRecentSpaces
        {
            get
            {
                return m_properties.GetString("ListOfRecentSpaces", "");
            }
            set
            {
                m_properties.SetString("ListOfRecentSpaces", value);
            }
        }

        public string ImageUrl
        {
            get
            {
                return m_properties.GetString("ImageUrl", "");
            }
            set
            {
                m_properties.SetString("ImageUrl", value);
            }
        }

        public string AlbumName
        {
            get
            {
                return m_properties.GetString("AlbumName", "");
            }
            set
            {
                m_properties.SetString("AlbumName", value);
            }
        }

        public string AlbumUrl
        {
            get
            {
                return m_properties.GetString("AlbumUrl", "");
            }
            set
            {
                m_properties.SetString("AlbumUrl", value);
            }
        }

        /// <summary>
        /// When true, CreateContent inserts the album page in an iframe; the unset default, false,
        /// gives the linked picture.
        /// </summary>
        public bool EmbedAlbum
        {
            get
            {
                return m_properties.GetBoolean("EmbedAlbum", false);
            }
            set
            {
                m_properties.SetBoolean("EmbedAlbum", value);
            }
        }

        /// <summary>
        /// Height and Width hold the picture's own size, not the preview's: a 658 by 200 picture
        /// keeps those numbers here even while its preview is smaller.
        /// </summary>
        public int Height
        {
            get
            {
                return m_properties.GetInt("Height", 0);
            }
            set
            {
                m_properties.SetInt("Height", value);
            }
        }

        public int Width
        {
            get
            {
                return m_properties.GetInt("Width", 0);
            }
            set
            {
                m_properties.SetInt("Width", value);
            }
        }
    }
}
