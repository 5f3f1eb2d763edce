/*
 * These tests drive Form1 through Ui.Run against the gateway and vendor stub servers that Ui's
 * static constructor starts on local ports. Each test types into controls by name and clicks
 * buttons. It then either polls with WaitFor until an asynchronous answer lands, or calls Send,
 * which returns the result box once the button is enabled again. Ui's timer closes every message
 * box and keeps its caption and text in Messages, so Said checks what the user was told. Test
 * parallelisation is disabled for the assembly, so the tests take turns with the stub servers and
 * the startup folder.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DieuChinhHoSoMS09.Tests
{
    /// <summary>The jobs served by the gateway and vendor stand-ins (stubs/), which the tests start.</summary>
    public class ServerTests
    {
        [Fact]
        public void StartShowsTheQrImageAndTheVersionWithoutAPrompt()
        {
            Ui.Run(ui =>
            {
                ui.Form.Show();
                // Both the QR picture and the version label are filled asynchronously, so the test
                // waits for both before checking either.
                ui.WaitFor(() => ui.Get<PictureBox>("pictureBox_QR").Image != null && ui["label_ver"] != "Ver:");
                var watch = System.Diagnostics.Stopwatch.StartNew();
                // WaitFor keeps pumping messages for two more seconds, so a later answer that
                // opens a message box is captured before the assertions.
                ui.WaitFor(() => watch.ElapsedMilliseconds > 2000); // the version answer comes after the label

                Assert.Equal("Ver: " + typeof(Form1).Assembly.GetName().Version, ui["label_ver"]);
                Assert.False(ui.Said("Cập nhật phần mềm") || ui.Said("Lỗi"), string.Join(" | ", ui.Messages));
            });
        }

        [Fact]
        public void LicenceIsRefused()
        {
            Ui.Run(ui =>
            {
                ui["txt_macskcb_ThuHoi"] = "79001";
                // The licence check answers asynchronously, so the test waits for the label before
                // asserting the message.
                ui.WaitFor(() => ui["lbl_ngay_het_han"] == "Không có license");
                Assert.True(ui.Said("Mã CSKCB 79001 chưa được cấp license"));
                Assert.False(ui.Get<Button>("btnOpenFile").Enabled);

                // An empty code is refused without a message
                ui["lbl_ngay_het_han"] = "";
                ui["txt_macskcb_ThuHoi"] = "";
                // The label was blanked just before, so this waits for a fresh answer to the empty
                // code rather than matching the earlier one.
                ui.WaitFor(() => ui["lbl_ngay_het_han"] != "");
                Assert.False(ui.Said("Thiếu mã CSKCB"));
            });
        }

        [Fact]
        public void UpdateWritesProgramTxtThenFetchesAndStartsTheUpdater()
        {
            // Beside the program: under the tests, the test host's folder
            string[] files = { "Program.txt", "Update.exe", "Update.log" };
            // File.Delete does not throw for a missing file, so the same cleanup works before and
            // after the run.
            Action clean = () => { foreach (string f in files) File.Delete(Path.Combine(Application.StartupPath, f)); };
            clean();
            try
            {
                // Run returns only after the body and a 300 ms pump, so Program.txt is expected to
                // exist by then.
                Ui.Run(ui => ui.Click("btnUpdate"));
                Assert.Equal("DieuChinhHoSoMS09.exe", File.ReadAllText(Path.Combine(Application.StartupPath, "Program.txt")));
                string log = Path.Combine(Application.StartupPath, "Update.log");
                // The updater runs as its own process, so its log is polled for up to 300 × 100 ms
                // = 30 s.
                for (int i = 0; i < 300 && !File.Exists(log); i++) Thread.Sleep(100);
                Assert.Contains("DieuChinhHoSoMS09.exe", File.ReadAllText(log));
            }
            finally
            {
                // Cleaning in finally keeps leftover files from changing the next run.
                clean();
            }
        }

        [Fact]
        public void WrongPasswordStopsAtTheToken()
        {
            Ui.Run(ui =>
            {
                ui.FillHeader();
                ui.Login("sai-mat-khau");
                ui["rtbXmlContent"] = "<HOSO_DIEUCHINH_GD/>";
                string log = ui.Send("btn_GuiThuHoi");

                Assert.Contains("[LỖI TOKEN] Trả về mã lỗi: 401", log);
                // Without the "[3/4]" step in the log, the send stopped right after the token was
                // refused.
                Assert.DoesNotContain("[3/4]", log);
                Assert.True(ui.Said("Tài khoản hoặc mật khẩu không chính xác."));
            });
        }

        [Fact]
        public void MissingUserNameStopsBeforeTheGateway()
        {
            Ui.Run(ui =>
            {
                ui.FillHeader();
                // The password is set but the username is left blank, so validation fails on the
                // user name.
                ui["txt_password"] = "Bhxh@2026";
                ui["rtbXmlContent"] = "<HOSO_DIEUCHINH_GD/>";
                string log = ui.Send("btn_GuiThuHoi");

                Assert.Contains("[LỖI] Nhập thiếu Username, Password hoặc Mã CSKCB.", log);
                // A missing start marker shows that validation stopped before any request was
                // made.
                Assert.DoesNotContain("BẮT ĐẦU", log);
            });
        }

        [Fact]
        public void EmptyDossierIsNotSent()
        {
            Ui.Run(ui =>
            {
                ui.FillHeader();
                ui.Login();
                string log = ui.Send("btn_gui_XML_All");

                Assert.Contains("[CẢNH BÁO] Chưa có nội dung XML để gửi!", log);
                Assert.DoesNotContain("BẮT ĐẦU", log);
            });
        }

        [Fact]
        public void GatewayRejectsAnUnsignedDossier()
        {
            Ui.Run(ui =>
            {
                ui.FillHeader();
                ui.Login();
                ui.Adjust(1, "HO_TEN", "Le Van Cuong", "Lê Văn Cường");
                // The XML1 dossier is built but never signed, unlike the signing test that also
                // clicks btn_KySoXML1.
                ui.Click("btn_tao_xml1");
                string log = ui.Send("btn_gui_XML1");

                Assert.Contains("[THÀNH CÔNG] Lấy Token thành công!", log);
                // The token step succeeded, so the gateway gave this result code in answer to the
                // dossier itself.
                Assert.Contains("\"maKetQua\": \"125\"", log);
            });
        }
    }
}
