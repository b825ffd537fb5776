/*
 * Lets the user name a Live Space, reads its RSS feed for photo albums, then reads one album's
 * feed for its pictures, previews a chosen picture and hands the choice back through
 * PluginSettings. Each network step runs on its own thread (GetAlbums, GetPictures, LoadPicture)
 * and changes controls only through Control.Invoke, using the delegate fields the constructor
 * sets. Album and picture data live in parallel lists whose indexes match the combo box and list
 * view entries, so each list is cleared and filled together with its control. Controls unlock in
 * order: albums after the space feed loads, pictures after an album feed loads, and Insert after a
 * preview has loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using WindowsLive.Writer.Api;

namespace LiveSpacesPhotoAlbumPlugin
{
    public partial class frmMain : Form
    {
        AssemblyInfo AI = new AssemblyInfo();
        private PluginSettings m_settings;
        /// <summary>
        /// AlbumName, AlbumUrl and AlbumCode are parallel: entry i describes the album at index i
        /// of cbAlbums.
        /// </summary>
        List<string> AlbumName = new List<string>();
        List<string> AlbumUrl = new List<string>();
        List<string> AlbumCode = new List<string>();
        /// <summary>
        /// PicName, PicUrl and PicDescription are parallel to the items of lvPictures, so a
        /// selected list index picks the picture's URL.
        /// </summary>
        List<string> PicName = new List<string>();
        List<string> PicUrl = new List<string>();
        List<string> PicDescription = new List<string>();
        private string[] m_PreviousSpaces;
        /// <summary>
        /// The current choice, copied into the settings on Insert; imageurl is also read by the
        /// preview thread to spot a selection that changed while it loaded.
        /// </summary>
        string imageurl = "";
        string album_name = "";
        string album_url = "";
        char[] separator = { ',' };

        public frmMain(PluginSettings settings)
        {
            m_settings = settings;
            InitializeComponent();
            // Fills the space box from the saved comma-joined list before the form is shown.
            SetPreviousSpaces(true);
            Text = AI.AssemblyTitle;

            // The worker threads reach the controls only through these delegates and Invoke, so
            // all of them must be set before any load can start.
            m_doprealbum = PreAlbumTasks;
            m_dopostalbum = PostAlbumTasks;
            m_showloading = ShowLoading;
            m_hideloading = HideLoading;
            m_AddtoComboAlbum = UpdateComboAlbums;
            m_AddtoListViewPics = UpdateListView;
            m_doprepic = PrePicTasks;
            m_dopostpic = PostPicTasks;
            m_getnewimage = SetThumbnail;
        }

        private void SetPreviousSpaces(bool p_ReadWrite)
        {
            // The saved list is one comma-joined string, most recent space first.
            m_PreviousSpaces = m_settings.ListOfRecentSpaces.Split(separator);
            if (p_ReadWrite)
            {
                cbSpace.Items.Clear();
                if (m_PreviousSpaces.Length > 0)
                {
                    foreach (string s in m_PreviousSpaces)
                    {
                        cbSpace.Items.Add(s);
                    }
                    // Selecting entry 0 puts the most recently used space in the box.
                    cbSpace.SelectedIndex = 0;
                }
            }
            else
            {
                // Writes the current space first, then every saved entry that differs from it, so
                // it moves to the front without a duplicate: saved "a,b,c" with "b" in the box
                // becomes "b,a,c".
                string stringOfRecentSpaces = cbSpace.Text;
                if (m_PreviousSpaces.Length > 0)
                {
                    foreach (string s in m_PreviousSpaces)
                    {
                        if (cbSpace.Text != s)
                        {
                            stringOfRecentSpaces = stringOfRecentSpaces + "," + s;
                        }
                    }
                }
                m_settings.ListOfRecentSpaces = stringOfRecentSpaces;
                // Reloads the box from the list just saved.
                this.SetPreviousSpaces(true);
            }
        }

        /// <summary>
        /// Handles both Insert and Embed Album (the designer wires btnEmbed.Click here too) and
        /// tells them apart by the button's text.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            bool embedalbum = false;
            Button caller = sender as Button;
            if (caller.Text.Equals("Embed Album"))
            {
                embedalbum = true;
            }

            // Only a plain insert needs a selected picture; embedding uses just the album values.
            if (!embedalbum && (lvPictures.SelectedItems.Count == 0 || lvPictures.SelectedItems[0].Name == null))
            {
                MessageBox.Show("Sorry, you haven't selected a picture.", "Big Fat Hairy Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // album_name and album_url come from the album combo and are then replaced by GetPics
            // with the album feed's own channel title and link.
            m_settings.ImageUrl = imageurl;
            m_settings.AlbumName = album_name;
            m_settings.AlbumUrl = album_url;
            m_settings.EmbedAlbum = embedalbum;
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        #region Load Albums
        private void btnLoadAlbums_Click(object sender, EventArgs e)
        {
            // A click while the albums still load is ignored, so two loads never fill the lists at
            // once.
            if (GetAlbums != null && GetAlbums.IsAlive)
                return;
            string space_url = cbSpace.Text;
            if (!space_url.StartsWith("http://"))
                space_url = "http://" + space_url;
            cbSpace.Text = space_url;

            // An address already holding ".com/" gets "feed.rss" appended directly; one with
            // ".com" but no slash after it gets "/feed.rss"; any other text is refused.
            if (space_url.Contains(".com/"))
                space_url = space_url + "feed.rss";

            else if (space_url.Contains(".com"))
                space_url = space_url + "/feed.rss";

            else
            {
                MessageBox.Show("Sorry, this is isn't a valid Live Space address.", "Big Fat Hairy Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The thread start takes no arguments, so the feed URL is handed over in SpaceLink.
            SpaceLink = space_url;
            GetAlbums = new System.Threading.Thread(new System.Threading.ThreadStart(GoGetAlbums));
            GetAlbums.Name = "GetAlbums";
            GetAlbums.Start();
        }

        private void GoGetAlbums()
        {
            // Runs on the worker thread; PreAlbumTasks, run through Invoke on the UI thread,
            // disables the album and picture controls and empties all six lists.
            this.Invoke(m_doprealbum);
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(SpaceLink);
            }
            catch (Exception ex)
            {
                // After a failed load the spinner hides but the album controls stay disabled until
                // a load succeeds.
                MessageBox.Show("We were unable to process because of the following error: " + ex.Message, "Big Fat Hairy Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Invoke(m_hideloading);
                return;
            }

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            // Prefixes for the XPath query; only msn is used by the query below.
            nsmgr.AddNamespace("msn", "http://schemas.microsoft.com/msn/spaces/2005/rss");
            nsmgr.AddNamespace("cf", "http://www.microsoft.com/schemas/rss/core/2005");

            // Albums are the feed items whose msn:type element is "photoalbum".
            XmlNodeList nodeColl = doc.SelectNodes("//item[msn:type='photoalbum']", nsmgr);

            if (nodeColl.Count == 0)
            {
                {
                    MessageBox.Show("No photo albums were found on this blog, are you sure there are meant to be some?", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                this.Invoke(m_hideloading);
                return;
            }

            foreach (XmlNode node in nodeColl)
            {
                // Keeps the title from its 14th character on.
                string albumname = node["title"].InnerText.Substring(13);
                // The XmlNode indexer matches the element's qualified name, so this finds the
                // element only when the feed writes it with the "cf" prefix.
                string albumurl = node["cf:itemRSS"].InnerText;
                string albumcode = node["guid"].InnerText;
                // The combo entry and the three list entries are added in the same pass, keeping
                // their indexes equal.
                this.Invoke(m_AddtoComboAlbum, new object[] { albumname });
                AlbumCode.Add(albumcode);
                AlbumName.Add(albumname);
                AlbumUrl.Add(albumurl);

            }
            // Reached only when at least one album was found, so PostAlbumTasks can select index
            // 0.
            this.Invoke(m_dopostalbum);
        }

        /// <summary>
        /// Sets url to the album's feed and album_url to the text before "/feed.rss", so
        /// "…/photos/feed.rss" gives "…/photos".
        /// </summary>
        private void cbAlbums_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = cbAlbums.SelectedIndex;
            url = AlbumUrl[index];
            album_url = url.Substring(0, url.IndexOf("/feed.rss"));
            album_name = AlbumName[index];
        }
        /// <summary>
        /// Written by the UI thread before GetAlbums starts and read only by that thread.
        /// </summary>
        string SpaceLink;

        #endregion

        #region Load Pictures
        private void btnLoadPics_Click(object sender, EventArgs e)
        {
            // Same guard as the album load: a second click during a load is ignored.
            if (GetPictures != null && GetPictures.IsAlive)
                return;
            GetPictures = new System.Threading.Thread(new System.Threading.ThreadStart(GetPics));
            GetPictures.Name = "GetPics";
            GetPictures.Start();
        }

        /// <summary>
        /// Feed of the selected album, set by cbAlbums_SelectedIndexChanged and read by GetPics.
        /// </summary>
        string url;
        private void GetPics()
        {
            this.Invoke(m_doprepic);
            XmlDocument doc = new XmlDocument();
            // 1-based position of the current item, used only to name items without a title.
            int pic = 1;

            try
            {
                doc.Load(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show("We were unable to process because of the following error: " + ex.Message, "Big Fat Hairy Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Invoke(m_hideloading);
                return;
            }

            XmlNodeList nodeColl2 = doc.SelectNodes("//channel");
            XmlNodeList nodeColl = null;
            // The album feed's own channel title and link replace the values set when the album
            // was chosen.
            album_name = nodeColl2[0]["title"].InnerText;
            album_url = nodeColl2[0]["link"].InnerText;
            try
            {
                nodeColl = doc.SelectNodes("//channel/item");

            }
            catch
            {
                MessageBox.Show("oops");
            }
            foreach (XmlNode node in nodeColl)
            {
                string picname = "";
                try
                {
                    picname = node["title"].InnerText;
                }
                catch
                {
                    // pic counts every item, so the third item lacking a title is named
                    // "Picture3".
                    picname = "Picture" + pic;
                }
                pic++;
                string guid = node["guid"].InnerText;
                // The full-size picture address is a fixed storage prefix followed by the guid
                // without its first four characters.
                string picurl = "http://storage.msn.com/items/" + guid.Substring(4);
                string picdescription = node["description"].InnerText;
                // Added to the list view before the parallel lists, in the same order, so list
                // index i maps to PicUrl[i].
                this.Invoke(m_AddtoListViewPics, new object[] { picname });
                PicName.Add(picname);
                PicUrl.Add(picurl);
                PicDescription.Add(picdescription);
            }
            pic = 1;
            this.Invoke(m_dopostpic);
        }

        /// <summary>
        /// With nothing selected, as when a selection is cleared, index 0 is used, so the first
        /// picture is loaded.
        /// </summary>
        private void lvPictures_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = 0;
            if (lvPictures.SelectedItems.Count > 0)
            {
                i = lvPictures.SelectedIndices[0];
            }
            imageurl = PicUrl[i];
            // Insert waits for this picture's preview, so it never takes another picture's size.
            btnInsert.Enabled = false;
            // A new thread starts for each selection change; earlier loads keep running and
            // GetThumbnail drops their results.
            LoadPicture = new System.Threading.Thread(new System.Threading.ThreadStart(GetThumbnail));
            LoadPicture.Name = "LoadPicture";
            LoadPicture.Start();
        }

        private void GetThumbnail()
        {
            // Matches picMain's height of 329; the same limit applies to the width.
            int maxImageSize = 329;
            // Each preview loads its own picture; only the picture still chosen once it has loaded
            // stores its size and is shown.
            string thumbnailurl = imageurl;
            Image OriginalImage;
            this.Invoke(m_showloading);

            try
            {
                PluginHttpRequest request = new PluginHttpRequest(thumbnailurl);
                OriginalImage = Image.FromStream(request.GetResponse());
                if (thumbnailurl != imageurl)
                {
                    this.Invoke(m_hideloading);
                    return;
                }
                // The settings get the full-size dimensions, not those of the scaled preview.
                m_settings.Height = OriginalImage.Height;
                m_settings.Width = OriginalImage.Width;
            }
            catch (Exception ex)
            {
                MessageBox.Show("We were unable to process because of the following error: " + ex.Message, "Big Fat Hairy Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Invoke(m_hideloading);
                return;
            }

            // Only pictures larger than the limit are scaled; smaller ones are shown as they are.
            if (OriginalImage.Height > maxImageSize || OriginalImage.Width > maxImageSize)
            {
                int Width = OriginalImage.Width;
                int Height = OriginalImage.Height;
                decimal asp;
                int newwidth, newheight;
                // The longer side becomes 329 and the other keeps the aspect ratio, truncated by
                // the int cast: 800x600 gives asp 1.333 and 329x246; 600x800 gives asp 0.75 and
                // 246x329; a square gives 329x329.
                if (Height > Width)
                {
                    asp = (decimal)Width / Height;
                    newheight = maxImageSize;
                    newwidth = (int)(newheight * asp);
                }
                else
                {
                    asp = (decimal)Width / Height;
                    newwidth = maxImageSize;
                    newheight = (int)(newwidth / asp);
                }

                Bitmap img = new Bitmap(newwidth, newheight);
                using (Graphics g = Graphics.FromImage(img))
                {
                    g.DrawImage(OriginalImage, 0, 0, newwidth, newheight);
                }
                this.Invoke(m_hideloading);
                // SetThumbnail shows the preview and is the only step that enables Insert.
                this.Invoke(m_getnewimage, new object[] { img });
            }
            else
            {
                this.Invoke(m_hideloading);
                this.Invoke(m_getnewimage, new object[] { OriginalImage });
            }
        }
        #endregion

        #region delegates
        /// <summary>
        /// Delegate types that let the worker threads pass UI work to Control.Invoke.
        /// </summary>
        public delegate void DoPreAlbumTasks();
        public delegate void DoPostAlbumTasks();
        public delegate void ComboAlbums(string s);
        public delegate void ListViewPics(string s);
        public delegate void DoPrePicTasks();
        public delegate void DoPostPicTasks();
        public delegate void GetNewImage(Image i);
        public delegate void ShowLoadingText();
        public delegate void HideLoadingText();
        public DoPreAlbumTasks m_doprealbum;
        public DoPostAlbumTasks m_dopostalbum;
        public DoPrePicTasks m_doprepic;
        public DoPostPicTasks m_dopostpic;
        public ComboAlbums m_AddtoComboAlbum;
        public ListViewPics m_AddtoListViewPics;
        public GetNewImage m_getnewimage;
        public ShowLoadingText m_showloading;
        public HideLoadingText m_hideloading;
        #endregion

        #region Main UI tasks
        private void UpdateComboAlbums(string s)
        {
            cbAlbums.Items.Add(s);
        }

        private void UpdateListView(string s)
        {
            ListViewItem newitem = new ListViewItem();
            // Name carries the title as well, which btnInsert_Click checks on the selected item.
            newitem.Name = s;
            newitem.Text = s;
            lvPictures.Items.Add(newitem);
        }

        private void SetThumbnail(Image i)
        {
            picMain.Image = i;
            btnInsert.Enabled = true;
        }

        /// <summary>
        /// Runs on the UI thread at the start of each album load; it also clears the pictures,
        /// since they belong to the previous album list.
        /// </summary>
        private void PreAlbumTasks()
        {
            lblAvailAlbums.Enabled = false;
            cbAlbums.Enabled = false;
            btnLoadPics.Enabled = false;
            btnEmbed.Enabled = false;
            AlbumCode.Clear();
            AlbumUrl.Clear();
            AlbumName.Clear();
            cbAlbums.Items.Clear();
            this.ShowLoading();
            PrePicTasks();
        }

        /// <summary>
        /// Enables the album controls and records the space as recent only after a successful load.
        /// </summary>
        private void PostAlbumTasks()
        {
            lblAvailAlbums.Enabled = true;
            cbAlbums.Enabled = true;
            btnLoadPics.Enabled = true;
            btnEmbed.Enabled = true;
            this.HideLoading();
            cbAlbums.SelectedIndex = 0;
            SetPreviousSpaces(false);
            // The direct call makes sure url and the album values are set for album 0 even if
            // setting SelectedIndex raised no change event.
            cbAlbums_SelectedIndexChanged(this, null);
        }

        /// <summary>
        /// Clears the preview and keeps Insert disabled until a new picture's preview loads.
        /// </summary>
        private void PrePicTasks()
        {
            lblPictures.Enabled = false;
            lvPictures.Enabled = false;
            btnInsert.Enabled = false;
            picMain.Image = null;
            lvPictures.Items.Clear();
            this.ShowLoading();
            PicName.Clear();
            PicUrl.Clear();
            PicDescription.Clear();
        }

        /// <summary>
        /// Insert stays disabled here; it waits for a picture to be chosen and previewed.
        /// </summary>
        private void PostPicTasks()
        {
            lblPictures.Enabled = true;
            lvPictures.Enabled = true;
            this.HideLoading();
        }
        /// <summary>
        /// The spinner and the preview swap visibility, so only one of them shows at a time.
        /// </summary>
        private void ShowLoading()
        {
            picBusy.Visible = true;
            this.picMain.Visible = false;
        }

        private void HideLoading()
        {
            this.picBusy.Visible = false;
            this.picMain.Visible = true;
        }
        #endregion
    }
}
