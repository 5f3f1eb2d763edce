/*
 * Signs dossiers with a test certificate that each test's constructor imports into the tests' Mono
 * "My" store using certmgr. Dispose removes the store's certificate folder afterwards, and xUnit
 * makes a new instance for every test, so each test starts with exactly one imported certificate.
 * AssertSigned reloads the produced XML and verifies the signature against the same certificate
 * read straight from the pfx. It also checks that a signature reference points at the TT_HOSO
 * element's Id. The theory walks three button paths to a signed dossier, and the last test sends a
 * signed dossier to the gateway stub.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace DieuChinhHoSoMS09.Tests
{
    /// <summary>
    /// Signing with the test certificate stubs/token.pfx (the USB token's stand-in), put into the
    /// tests' own Mono store for each test and taken out after it.
    /// </summary>
    public class SigningTests : IDisposable
    {
        // Reading Ui.Repo runs Ui's static constructor, which sets the store folder before certmgr writes to it
        static readonly string Pfx = Path.Combine(Ui.Repo, "stubs", "token.pfx");
        /// <summary>
        /// The same pfx and password as the import, so its serial number and thumbprint must match
        /// whatever the form picks from the store.
        /// </summary>
        readonly X509Certificate2 token = new X509Certificate2(Pfx, "1234");

        public SigningTests()
        {
            // Standard output is drained before WaitForExit so a full pipe cannot stall certmgr.
            using (var certmgr = Process.Start(new ProcessStartInfo("certmgr", $"-add -c -p 1234 My \"{Pfx}\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                certmgr.StandardOutput.ReadToEnd();
                certmgr.WaitForExit();
            }
        }

        // Only the store's certificates go: Mono keeps using the key pair folder beside them once it has made it
        public void Dispose() => Directory.Delete(Path.Combine(Ui.StoreHome, ".mono", "certs"), true);

        void AssertSigned(string xml)
        {
            // Whitespace must be preserved, or the reloaded text may not match what was digested
            // when it was signed.
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(xml);
            var signed = new SignedXml(doc);
            // Matching by local-name() finds the Signature element whatever its namespace prefix.
            signed.LoadXml((XmlElement)doc.SelectSingleNode("/HOSO_DIEUCHINH_GD/CHUKYDONVI/*[local-name()='Signature']"));
            // Passing true checks only the signature value, without building or validating the
            // certificate chain.
            Assert.True(signed.CheckSignature(token, true));
            string id = ((XmlElement)doc.SelectSingleNode("/HOSO_DIEUCHINH_GD/TT_HOSO")).GetAttribute("Id");
            // A reference to TT_HOSO's Id shows the signature covers the dossier body.
            Assert.Contains(signed.SignedInfo.References.Cast<Reference>(), r => r.Uri == "#" + id);
        }

        [Fact]
        public void TokenButtonPicksTheCertificate()
        {
            Ui.Run(ui =>
            {
                ui.Click("btn_nap_token");
                Assert.Equal(token.SerialNumber, ui["txt_token"]);
                // The form keeps the chosen certificate object in the text box's Tag.
                Assert.Equal(token.Thumbprint, ((X509Certificate2)ui.Get<TextBox>("txt_token").Tag).Thumbprint);
            });
        }

        [Theory]
        [InlineData("btn_tao_xml1", "btn_KySoXML1", "richTextBox_XML1DieuChinh_FULL")]
        [InlineData("btn_tao_xml_all", "btn_TaoVaKyXml", "rtbXmlContent")]
        [InlineData(null, "btn_tao_xml_ThuHoi", "rtbXmlContent")]
        public void SignatureVerifiesAndCoversTheDossier(string build, string sign, string box)
        {
            Ui.Run(ui =>
            {
                ui.FillHeader();
                ui.Adjust(1, "HO_TEN", "Le Van Cuong", "Lê Văn Cường");
                if (build != null) ui.Click(build);
                ui.Click(sign);

                AssertSigned(ui[box]);
                Assert.True(ui.Said("Tạo XML và Ký số thành công!"));
            });
        }

        [Fact]
        public void SignedDossierIsAcceptedByTheGateway()
        {
            Ui.Run(ui =>
            {
                ui.FillHeader();
                ui.Login();
                ui.Adjust(1, "HO_TEN", "Le Van Cuong", "Lê Văn Cường");
                ui.Click("btn_tao_xml1");
                ui.Click("btn_KySoXML1");
                string log = ui.Send("btn_gui_XML1");

                Assert.Contains("[2/4] Đang kết nối Cổng BHXH lấy Token (User: 79_BVTEST)", log);
                Assert.Contains("\"maKetQua\": \"200\"", log);
                Assert.Contains("=== TIẾN TRÌNH HOÀN TẤT ===", log);
                // After a successful send the form switches to the tabPageXML_ALL tab.
                Assert.Equal("tabPageXML_ALL", ui.Get<TabControl>("tabControlMain").SelectedTab.Name);
            });
        }
    }
}
