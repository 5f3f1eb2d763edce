/*
 * Exercises the main form through the Ui test helper without reaching outside servers or a
 * certificate. Each test runs its steps inside Ui.Run, sets text boxes by control name, clicks
 * buttons by name, and checks box contents and the messages the form showed. Most tests fill the
 * shared header with FillHeader and record grid adjustments with Adjust. They then parse the XML
 * that the build buttons write into rich text boxes and check it with XPath. The settings and save
 * tests touch files in the program folder or a temporary folder and remove them in finally blocks,
 * so later runs start clean.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using Xunit;

namespace DieuChinhHoSoMS09.Tests
{
    /// <summary>The jobs that need neither the outside servers nor a certificate.</summary>
    public class JobTests
    {
        /// <summary>
        /// These are the boxes that hold per-card work: the recall id, the adjustment lists, the
        /// built dossiers, the combined dossier and the result. A new card number is expected to
        /// empty all nine.
        /// </summary>
        static readonly string[] WorkBoxes =
        {
            "txt_XML1_ID_ThuHoi", "richTextBox_DieuChinhXML1", "richTextBox_XML1DieuChinh_FULL", "richTextBox_DieuChinhXML2",
            "richTextBox_XML2DieuChinh_FULL", "richTextBox_DieuChinhXML3", "richTextBox_XML3DieuChinh_FULL", "richTextBox_XML_ALL", "richTextBox_Ket_Qua"
        };

        [Fact]
        public void SavedSettingsComeBackAtTheNextStart()
        {
            // These are values for every saved setting, with the secret ones (token, passwords,
            // client secret) set so the test can check they are not written to the file as typed.
            var settings = new Dictionary<string, string>
            {
                ["txt_token"] = "5A01", ["txt_username"] = "79_BVTEST", ["txt_password"] = "Bhxh@2026",
                ["txt_NGUOILAPBIEU_ThuHoi"] = "Nguyễn Văn An", ["txt_THUTRUONG_DV_ThuHoi"] = "Trần Thị Bình", ["txtTenNhanVien"] = "Phạm Dũng",
                ["txtUser"] = "kyso", ["txtPass"] = "mk", ["txtUUid"] = "uuid-1", ["txtSerial"] = "SN-9", ["txtClientSecret"] = "bí mật", ["txtClientId"] = "client-7"
            };
            try
            {
                Ui.Run(ui =>
                {
                    foreach (var s in settings) ui[s.Key] = s.Value;
                    ui.Click("btn_luu_thietlap");
                    Assert.True(ui.Said("Đã lưu cấu hình thành công!"));
                });
                // Reads config.xml from the program's base folder, which is where the save button
                // is expected to write it.
                XElement saved = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml")).Root;
                // Each of the four secret elements must differ from every value typed in, so none
                // of them is stored as entered.
                Assert.All(new[] { "TOKEN", "PASSWORD", "SIGN_PASS", "CLIENT_SECRET" }, name => Assert.DoesNotContain(saved.Element(name).Value, settings.Values));
                // A second Ui.Run must show the saved values again, and every box is compared only
                // after the form has been shown.
                Ui.Run(ui =>
                {
                    ui.Form.Show();
                    foreach (var s in settings) Assert.Equal(s.Value, ui[s.Key]);
                });
            }
            finally
            {
                // Deleting config.xml keeps later tests from starting with these settings.
                File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml"));
            }
        }

        [Fact]
        public void ProvinceCodeIsTakenFromTheUserName()
        {
            Ui.Run(ui =>
            {
                // The province code is expected to be the part of the user name before the
                // underscore: "79_BVTEST" gives "79", and "7", which has no underscore, comes back
                // whole.
                ui["txt_username"] = "79_BVTEST";
                Assert.Equal("79", ui["txt_maTinh_ThuHoi"]);
                ui["txt_username"] = "7";
                Assert.Equal("7", ui["txt_maTinh_ThuHoi"]);
            });
        }

        [Fact]
        public void NewCardNumberClearsTheWorkBoxes()
        {
            Ui.Run(ui =>
            {
                // Every work box gets placeholder XML first, so an empty box afterwards proves
                // that changing the card number cleared it.
                foreach (string box in WorkBoxes) ui[box] = "<cu/>";
                ui["txt_MA_THE_ThuHoi"] = "HS4797900000001";
                Assert.All(WorkBoxes, box => Assert.Equal("", ui[box]));
            });
        }

        [Theory]
        [InlineData(1, "DS_XML1_DIEUCHINH/TT_XML1_DC")]
        [InlineData(2, "DSCP_DIEUCHINH/CHIPHI")]
        [InlineData(3, "DSCP_DIEUCHINH/CHIPHI")]
        public void AdjustmentsAreRecordedFromTheGrid(int n, string rows)
        {
            Ui.Run(ui =>
            {
                // Adjust records a change to HO_TEN for table n. Both field-name boxes take the
                // field name, the original value is kept, and the reason becomes "Sai " plus the
                // field name.
                ui.Adjust(n, "HO_TEN", "Le Van Cuong", "Lê Văn Cường");
                Assert.Equal("HO_TEN", ui[$"txt_TRUONG_TT_GOC_XML{n}"]);
                Assert.Equal("HO_TEN", ui[$"txt_TRUONG_TT_DIEUCHINH_XML{n}"]);
                Assert.Equal("Le Van Cuong", ui[$"txt_TT_GOC_XML{n}"]);
                Assert.Equal("Sai HO_TEN", ui[$"txt_LYDO_DIEUCHINH_XML{n}"]);
                // A second adjustment must append rather than replace, so rows are numbered 1 and
                // 2 in the order they were added. Table 1 uses TT_XML1_DC rows, while tables 2 and
                // 3 share CHIPHI rows.
                ui.Adjust(n, "CAN_NANG", "3", "3.2");

                var added = XElement.Parse(ui[$"richTextBox_DieuChinhXML{n}"]).XPathSelectElements(rows).ToList();
                Assert.Equal(new[] { "1", "2" }, added.Select(r => r.Element("STT").Value));
                Assert.Equal(new[] { "Lê Văn Cường", "3.2" }, added.Select(r => r.Element("TT_DIEUCHINH").Value));
            });
        }

        [Theory]
        [InlineData(1, "DS_XML1_DIEUCHINH/TT_XML1_DC")]
        [InlineData(2, "DSCP_DIEUCHINH/CHIPHI")]
        [InlineData(3, "DSCP_DIEUCHINH/CHIPHI")]
        public void DossierIsBuiltFromTheHeaderAndTheAdjustments(int n, string rows)
        {
            Ui.Run(ui =>
            {
                ui.FillHeader();
                ui.Adjust(n, "NGAY_RA", "202612041030", "202612051030");
                ui.Click($"btn_tao_xml{n}");

                // The built dossier carries an Id starting "Id-", the facility code and card
                // number from the header, and the adjusted value under TT_DIEUCHINH at that
                // table's rows path.
                var hoso = XDocument.Parse(ui[$"richTextBox_XML{n}DieuChinh_FULL"]).Root.Element("TT_HOSO");
                Assert.StartsWith("Id-", (string)hoso.Attribute("Id"));
                Assert.Equal("79001", hoso.XPathSelectElement("TT_MAU/MA_CSKCB").Value);
                Assert.Equal("DN4797912345678", hoso.XPathSelectElement("TT_XML1/MA_THE").Value);
                Assert.Equal("202612051030", hoso.XPathSelectElement("TT_DIEUCHINH/" + rows + "/TT_DIEUCHINH").Value);
            });
        }

        [Fact]
        public void CombinedDossierNumbersTheCostsOfXml2AndXml3InOneList()
        {
            Ui.Run(ui =>
            {
                ui.FillHeader();
                ui.Adjust(1, "HO_TEN", "Le Van Cuong", "Lê Văn Cường");
                ui.Adjust(2, "SO_LUONG", "2", "1");
                ui.Adjust(3, "DON_GIA", "150000", "120000");
                ui.Click("btn_tao_xml_all");

                var dieuChinh = XDocument.Parse(ui["richTextBox_XML_ALL"]).Root.XPathSelectElement("TT_HOSO/TT_DIEUCHINH");
                Assert.Single(dieuChinh.XPathSelectElements("DS_XML1_DIEUCHINH/TT_XML1_DC"));
                var costs = dieuChinh.XPathSelectElements("DSCP_DIEUCHINH/CHIPHI").ToList();
                // Costs from XML2 and XML3 share one list numbered 1 and 2, and SOBANG_XML records
                // which table each came from. The single XML1 row sits in its own list.
                Assert.Equal(new[] { "1", "2" }, costs.Select(c => c.Element("STT").Value));
                Assert.Equal(new[] { "2", "3" }, costs.Select(c => c.Element("SOBANG_XML").Value));
            });
        }

        [Fact]
        public void RecallDossierComesBackUnsignedWithoutACertificate()
        {
            Ui.Run(ui =>
            {
                ui.FillHeader();
                ui.Click("btn_tao_xml_ThuHoi");

                // Without a USB token the recall dossier is still built with TRANGTHAI 1, but it
                // has no CHUKYDONVI element, and both token messages are shown.
                var root = XDocument.Parse(ui["rtbXmlContent"]).Root;
                Assert.Equal("1", root.XPathSelectElement("TT_HOSO/TT_XML1/TRANGTHAI").Value);
                Assert.Null(root.Element("CHUKYDONVI"));
                Assert.True(ui.Said("Không tìm thấy USB Token"));
                Assert.True(ui.Said("Chưa ký số do chưa tìm thấy USB Token"));
            });
        }

        [Fact]
        public void RecallDossierIsSavedUnderTheLinkCode()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dchs09-save-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            try
            {
                string xml = null;
                Ui.Run(ui =>
                {
                    ui.FillHeader();
                    ui.Click("btn_tao_xml_ThuHoi");
                    xml = ui["rtbXmlContent"];
                    // SaveIn points the save at the temp folder. The file is expected to be named
                    // 09_BH_ plus the header's link code LK0001 and to hold the built text
                    // trimmed.
                    ui.SaveIn = folder;
                    ui.Click("btn_luu_xml_dieuchinh");
                    Assert.True(ui.Said("Lưu file XML thành công!"));
                });
                Assert.Equal(xml.Trim(), File.ReadAllText(Path.Combine(folder, "09_BH_LK0001.xml")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void EmptyRequiredHeaderFieldStopsEveryBuildAndIsNamed()
        {
            Ui.Run(ui =>
            {
                ui.FillHeader();
                // Whitespace counts as empty: each of the five builds must name the Ngày ra field,
                // giving five messages in all, and leave its output box empty.
                ui["txt_NGAY_RA_ThuHoi"] = "  ";
                foreach (string build in new[] { "btn_tao_xml_ThuHoi", "btn_tao_xml1", "btn_tao_xml2", "btn_tao_xml3", "btn_tao_xml_all" })
                    ui.Click(build);

                Assert.Equal(5, ui.Messages.Count(m => m.EndsWith("Trường [Ngày ra] không được để trống!")));
                foreach (string box in new[] { "rtbXmlContent", "richTextBox_XML1DieuChinh_FULL", "richTextBox_XML2DieuChinh_FULL", "richTextBox_XML3DieuChinh_FULL", "richTextBox_XML_ALL" })
                    Assert.Equal("", ui[box]);
            });
        }

        [Fact]
        public void EmptyAdjustedValueAddsNothing()
        {
            Ui.Run(ui =>
            {
                for (int n = 1; n <= 3; n++)
                {
                    // An empty adjusted value is refused for each table, so the list box stays
                    // empty and the prompt appears three times.
                    ui.Adjust(n, "HO_TEN", "Le Van Cuong", "");
                    Assert.Equal("", ui[$"richTextBox_DieuChinhXML{n}"]);
                }
                Assert.Equal(3, ui.Messages.Count(m => m.EndsWith("Vui lòng chọn trường thông tin và nhập giá trị điều chỉnh!")));
            });
        }

        [Fact]
        public void UnparseableAdjustmentText()
        {
            Ui.Run(ui =>
            {
                ui.FillHeader();
                // An unclosed tag makes the XML1 build fail with an error message and an empty
                // output box.
                ui["richTextBox_DieuChinhXML1"] = "<TT_DIEUCHINH>";
                ui.Click("btn_tao_xml1");
                Assert.Equal("", ui["richTextBox_XML1DieuChinh_FULL"]);
                Assert.True(ui.Said("Lỗi khi ghép và tạo file XML1"));

                // Adding starts a fresh list in place of the broken text
                ui.Adjust(1, "HO_TEN", "Le Van Cuong", "Lê Văn Cường");
                // The broken text is replaced, so the first new row gets STT 1.
                Assert.Equal("1", XElement.Parse(ui["richTextBox_DieuChinhXML1"]).XPathSelectElement("DS_XML1_DIEUCHINH/TT_XML1_DC/STT").Value);

                // The XML2 build stops too, rather than leaving the adjustments out
                ui["richTextBox_DieuChinhXML2"] = "không phải XML";
                // Non-XML text in the XML2 list must also stop the build with its own error,
                // rather than producing a dossier without the adjustments.
                ui.Click("btn_tao_xml2");
                Assert.Equal("", ui["richTextBox_XML2DieuChinh_FULL"]);
                Assert.True(ui.Said("Lỗi khi ghép và tạo file XML2"));
            });
        }
    }
}
