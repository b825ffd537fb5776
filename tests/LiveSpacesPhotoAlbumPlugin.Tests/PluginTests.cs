/*
 * Tests the insert dialog end to end. The static constructor starts the file-serving proxy once
 * for the class and points the process's default web proxy at it. Each test either shows frmMain
 * modeless or runs the host's CreateContent while a timer drives the modal dialog. The helpers
 * must run in order: LoadAlbums, then LoadPictures, then Preview. WaitFor keeps pumping window
 * messages while it polls, so the dialog's controls can change while the test waits.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using WindowsLive.Writer.Api;
using Xunit;

namespace LiveSpacesPhotoAlbumPlugin.Tests
{
    // Drives the dialog through its controls against the stand-in spaces server, which serves
    // the sample space and is reached as the HTTP proxy.
    public class PluginTests
    {
        static PluginTests()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "spaces");
            Thread server = new Thread(() => SpacesServer.Program.Main(new[] { folder, port.ToString() }));
            // A background thread lets the test process exit even though the server's loop never
            // returns.
            server.IsBackground = true;
            server.Start();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
        }

        private static void WaitFor(Func<bool> done)
        {
            // The deadline fails the test through Assert after 30 seconds. Each pass runs
            // DoEvents, so the dialog's timers and posted work run on this thread, then sleeps 10
            // ms.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "The dialog did not finish in time.");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The string indexer finds a control by Name among the form's own controls only.
        /// </summary>
        private static void Click(Form form, string button)
        {
            ((Button)form.Controls[button]).PerformClick();
        }

        private static void LoadAlbums(Form form)
        {
            form.Controls["cbSpace"].Text = "sample.spaces.live.com";
            Click(form, "btnLoadAlbums");
            // Here btnLoadPics becoming enabled is the sign that the albums have loaded, just as
            // lvPictures and btnInsert are below.
            WaitFor(() => form.Controls["btnLoadPics"].Enabled);
        }

        private static ListView LoadPictures(Form form)
        {
            Click(form, "btnLoadPics");
            WaitFor(() => form.Controls["lvPictures"].Enabled);
            return (ListView)form.Controls["lvPictures"];
        }

        private static PictureBox Preview(Form form, int picture)
        {
            // Selecting an item starts its preview.
            LoadPictures(form).Items[picture].Selected = true;
            WaitFor(() => form.Controls["btnInsert"].Enabled);
            return (PictureBox)form.Controls["picMain"];
        }

        // Runs the host's call; the drive acts on the open dialog from inside its modal loop.
        private static DialogResult CreateContent(ref string content, Action<Form> drive)
        {
            LiveSpacesPlugin plugin = new LiveSpacesPlugin();
            plugin.Initialize(new MemoryProperties());
            // A WinForms timer ticks on the UI thread inside ShowDialog's message loop, so the
            // drive runs while the dialog is open; stopping the timer on the first tick makes the
            // drive run only once.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                timer.Stop();
                drive(Application.OpenForms["frmMain"]);
            };
            timer.Start();
            return plugin.CreateContent(null, ref content);
        }

        private static frmMain OpenDialog(PluginSettings settings)
        {
            frmMain form = new frmMain(settings);
            // Show returns at once, unlike ShowDialog, so the test can act on the form directly.
            form.Show();
            return form;
        }

        [Fact]
        public void DialogOpensOnTheSpacesUsedBefore()
        {
            PluginSettings settings = new PluginSettings(new MemoryProperties());
            settings.ListOfRecentSpaces = "http://first.spaces.live.com,http://second.spaces.live.com";
            using (frmMain form = OpenDialog(settings))
            {
                ComboBox spaces = (ComboBox)form.Controls["cbSpace"];
                Assert.Equal(new object[] { "http://first.spaces.live.com", "http://second.spaces.live.com" }, spaces.Items.Cast<object>());
                // The first remembered space is selected when the dialog opens.
                Assert.Equal(0, spaces.SelectedIndex);
                Assert.Equal("Insert Photo From Live Spaces", form.Text);
            }
        }

        [Fact]
        public void CancelInsertsNothing()
        {
            string content = "before";
            DialogResult result = CreateContent(ref content, form => Click(form, "btnCancel"));
            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal("before", content);
        }

        [Fact]
        public void LoadAlbumsListsTheAlbumsAndRemembersTheSpace()
        {
            PluginSettings settings = new PluginSettings(new MemoryProperties());
            settings.ListOfRecentSpaces = "http://old.spaces.live.com,http://sample.spaces.live.com";
            using (frmMain form = OpenDialog(settings))
            {
                form.Controls["cbSpace"].Text = "sample.spaces.live.com";
                Click(form, "btnLoadAlbums");
                // A click while the albums still load starts no second load.
                Click(form, "btnLoadAlbums");
                WaitFor(() => form.Controls["btnLoadPics"].Enabled);
                Assert.Equal(new object[] { "Holiday", "Friends & Family" }, ((ComboBox)form.Controls["cbAlbums"]).Items.Cast<object>());
                Assert.Equal("http://sample.spaces.live.com", form.Controls["cbSpace"].Text);
                // The loaded space moves to the front and is not listed twice.
                Assert.Equal("http://sample.spaces.live.com,http://old.spaces.live.com", settings.ListOfRecentSpaces);
            }
        }

        [Fact]
        public void LoadPicturesListsTheAlbumsPictures()
        {
            using (frmMain form = OpenDialog(new PluginSettings(new MemoryProperties())))
            {
                LoadAlbums(form);
                // A click while the pictures still load starts no second load.
                Click(form, "btnLoadPics");
                ListView pictures = LoadPictures(form);
                Assert.Equal(new[] { "Beach", "Picture2" }, pictures.Items.Cast<ListViewItem>().Select(item => item.Text));
            }
        }

        [Fact]
        public void PreviewScalesAWidePictureAndKeepsItsOwnSize()
        {
            PluginSettings settings = new PluginSettings(new MemoryProperties());
            using (frmMain form = OpenDialog(settings))
            {
                LoadAlbums(form);
                PictureBox preview = Preview(form, 0);
                // The first picture is 658 by 200, and its preview is 329 by 100, the same ratio
                // at half size, while the settings keep the full size.
                Assert.Equal(new System.Drawing.Size(329, 100), preview.Image.Size);
                Assert.Equal(658, settings.Width);
                Assert.Equal(200, settings.Height);
            }
        }

        [Fact]
        public void InsertGivesThePictureLinkedToItsAlbum()
        {
            string content = "";
            System.Drawing.Size preview = System.Drawing.Size.Empty;
            DialogResult result = CreateContent(ref content, form =>
            {
                LoadAlbums(form);
                // Picking another picture, as a click does, clears the first before it selects the
                // second; Insert then waits for the second's preview.
                Preview(form, 0);
                ListView pictures = (ListView)form.Controls["lvPictures"];
                pictures.Items[0].Selected = false;
                pictures.Items[1].Selected = true;
                WaitFor(() => form.Controls["btnInsert"].Enabled);
                preview = ((PictureBox)form.Controls["picMain"]).Image.Size;
                Click(form, "btnInsert");
            });
            Assert.Equal(DialogResult.OK, result);
            // The preview and the inserted width and height are both 100 by 80, so the second
            // picture is shown at its own size.
            Assert.Equal(new System.Drawing.Size(100, 80), preview);
            Assert.Equal("<a href=\"http://sample.spaces.live.com/photos/holiday\" title=\"Holiday\">"
                + "<img src=\"http://storage.msn.com/items/shell.png\" width=\"100\" height=\"80\" /></a>", content);
        }

        [Fact]
        public void EmbedAlbumGivesTheAlbumsPage()
        {
            string content = "";
            DialogResult result = CreateContent(ref content, form =>
            {
                LoadAlbums(form);
                ((ComboBox)form.Controls["cbAlbums"]).SelectedIndex = 1;
                Click(form, "btnEmbed");
            });
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("<iframe src=\"http://sample.spaces.live.com/photos/friends\" title=\"Friends &amp; Family\"></iframe>", content);
        }
    }
}
