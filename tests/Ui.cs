using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DieuChinhHoSoMS09.Tests
{
    /// <summary>
    /// Drives a Form1 as InitializeComponent joins it, on the tests' one UI thread: finds controls by
    /// name, raises their events, and closes the message boxes it shows, keeping their texts.
    /// </summary>
    public sealed class Ui
    {
        public static readonly string Repo = FindRepo();
        // Mono's "My" store of the tests, never the user's
        public static readonly string StoreHome = Path.Combine(Path.GetTempPath(), "dchs09-tests-" + Process.GetCurrentProcess().Id);

        static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();
        static Ui current;

        public readonly List<string> Messages = new List<string>();
        public Form1 Form;

        static Ui()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", StoreHome);
            var servers = new[] { Serve("gateway.py", 18081), Serve("vendor.py", 18082) };
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                var closer = new System.Windows.Forms.Timer { Interval = 50 };
                closer.Tick += (s, e) => current?.CloseMessageBoxes();
                closer.Start();
                foreach (Action job in Work.GetConsumingEnumerable()) job();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            AppDomain.CurrentDomain.DomainUnload += (s, e) =>
            {
                foreach (var p in servers) p.Kill();
                if (Directory.Exists(StoreHome)) Directory.Delete(StoreHome, true);
            };
        }

        static string FindRepo()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        static Process Serve(string script, int port)
        {
            var process = Process.Start(new ProcessStartInfo("python3", $"{Path.Combine(Repo, "stubs", script)} {port}") { UseShellExecute = false, RedirectStandardError = true });
            process.BeginErrorReadLine();
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return process; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new TimeoutException(script + " did not start");
        }

        /// <summary>
        /// Runs body on the one UI thread of the tests (Mono posts every await continuation to the
        /// thread that first made a WindowsFormsSynchronizationContext), then lets late answers land.
        /// </summary>
        public static void Run(Action<Ui> body)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    current = new Ui();
                    try
                    {
                        current.Form = new Form1();
                        body(current);
                        var watch = Stopwatch.StartNew();
                        current.WaitFor(() => watch.ElapsedMilliseconds > 300);
                    }
                    catch (Exception ex) { error = ex; }
                    finally { current.Form?.Dispose(); done.Set(); }
                });
                done.Wait();
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>The folder typed into a save dialog, in front of the file name it offers.</summary>
        public string SaveIn;

        // Closes the innermost message box (a late answer may open one over another); saves in SaveIn
        void CloseMessageBoxes()
        {
            const BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
            var forms = Application.OpenForms.Cast<Form>().ToList();
            Form box = forms.LastOrDefault(f => f.GetType().Name == "MessageBoxForm");
            Form dialog = forms.LastOrDefault(f => f.GetType().Name == "DialogForm");
            if (box != null)
            {
                Messages.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", hidden).GetValue(box));
                box.Close();
            }
            else if (dialog != null && SaveIn != null)
            {
                object fileDialog = dialog.GetType().GetField("owner", hidden).GetValue(dialog);
                var fileName = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", hidden).GetValue(fileDialog);
                fileName.Text = Path.Combine(SaveIn, fileName.Text);
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", hidden).Invoke(fileDialog, new object[] { null, EventArgs.Empty });
            }
        }

        public T Get<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();

        public string this[string name]
        {
            get => Get<Control>(name).Text;
            set => Get<Control>(name).Text = value;
        }

        public void Click(string name) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<Control>(name), new object[] { EventArgs.Empty });

        /// <summary>Types the dossier header, as required by ValidateThongTinThuHoi.</summary>
        public void FillHeader()
        {
            this["txt_macskcb_ThuHoi"] = "79001";
            this["txt_KY_QT_ThuHoi"] = "202612";
            this["txt_NGUOILAPBIEU_ThuHoi"] = "Nguyễn Văn An";
            this["txt_THUTRUONG_DV_ThuHoi"] = "Trần Thị Bình";
            this["txt_NGAYTHANGNAM_ThuHoi"] = "20261214";
            this["txt_MA_THE_ThuHoi"] = "DN4797912345678"; // clears XML1 ID, so it goes first
            this["txt_XML1_ID_ThuHoi"] = "1001";
            this["txt_MA_LK_ThuHoi"] = "LK0001";
            this["txt_MA_BN_ThuHoi"] = "BN0001";
            this["txt_HO_TEN_ThuHoi"] = "Lê Văn Cường";
            this["txt_NGAY_VAO_ThuHoi"] = "202612010800";
            this["txt_NGAY_RA_ThuHoi"] = "202612051030";
        }

        public void Login(string password = "Bhxh@2026")
        {
            this["txt_username"] = "79_BVTEST";
            this["txt_password"] = password;
        }

        /// <summary>Types a row into the XMLn grid, clicks its header, then "Thêm điều chỉnh".</summary>
        public void Adjust(int n, string field, string original, string adjusted)
        {
            var grid = Get<DataGridView>($"dataGridView_XML{n}_DieuChinh");
            int row = grid.Rows.Add(field, original, adjusted);
            typeof(DataGridView).GetMethod("OnRowHeaderMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid,
                new object[] { new DataGridViewCellMouseEventArgs(-1, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
            Click($"btn_ThemDieuChinhXML{n}");
        }

        /// <summary>Sends through a send button and waits for the end of the send log.</summary>
        public string Send(string button)
        {
            Click(button);
            WaitFor(() => Get<Control>(button).Enabled && this["richTextBox_Ket_Qua"] != "");
            return this["richTextBox_Ket_Qua"];
        }

        public bool Said(string text) => Messages.Any(m => m.Contains(text));

        /// <summary>Pumps the UI thread until done holds.</summary>
        public void WaitFor(Func<bool> done, int seconds = 30)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out; messages: " + string.Join(" | ", Messages));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
