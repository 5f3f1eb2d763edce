/*
 * Builds, signs, sends and saves the adjustment XML documents, and also handles app settings, the
 * licence check and software updates. The XML2, XML3 and combined-document buttons pass their
 * rich-text box contents to the shared KySoXml and GuiHoSo09BH_Async helpers, and a successful
 * send switches to the combined tab. btn_tao_xml_all_Click assembles a HOSO_DIEUCHINH_GD document
 * from the recovery text boxes and the XML1/XML2/XML3 adjustment boxes, numbering STT in one run
 * across both cost sources. Settings are saved to and loaded from configFilePath, and four secret
 * fields are encrypted with DPAPI on the way. The config is read on load, the first show fetches a
 * QR image and checks the version, and editing the facility code reruns the licence lookup.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.XPath;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DieuChinhHoSoMS09
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The box text is replaced by whatever KySoXml returns. The guard below keeps an empty or
        /// blank box from being passed in.
        /// </summary>
        private void btn_KySoXML3_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(richTextBox_XML3DieuChinh_FULL.Text))
            {
                MessageBox.Show("Chưa có nội dung XML3 điều chỉnh để ký số! Vui lòng bấm 'Tạo XML' trước.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The cursor is reset in finally, so it returns to normal even if KySoXml throws.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                richTextBox_XML3DieuChinh_FULL.Text = KySoXml(richTextBox_XML3DieuChinh_FULL.Text);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The button is disabled while the send is awaited, so a second click can't start another
        /// send of the same text. The finally block turns it back on after success, failure or an
        /// exception.
        /// </summary>
        private async void btn_gui_XML2_Click(object sender, EventArgs e)
        {
            string xmlContent = richTextBox_XML2DieuChinh_FULL.Text;
            btn_gui_XML2.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                bool isSuccess = await GuiHoSo09BH_Async(xmlContent);
                if (isSuccess)
                {
                    // A failed send leaves the current tab selected.
                    tabControlMain.SelectedTab = tabPageXML_ALL;
                }
            }
            finally
            {
                btn_gui_XML2.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// This works like the XML2 send but uses the XML3 box and button. There is no blank check
        /// here, so an empty box goes to GuiHoSo09BH_Async as it is.
        /// </summary>
        private async void btn_gui_XML3_Click(object sender, EventArgs e)
        {
            string xmlContent = richTextBox_XML3DieuChinh_FULL.Text;
            btn_gui_XML3.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                bool isSuccess = await GuiHoSo09BH_Async(xmlContent);
                if (isSuccess)
                {
                    tabControlMain.SelectedTab = tabPageXML_ALL;
                }
            }
            finally
            {
                btn_gui_XML3.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies the clicked row's field name and values into the XML2 edit boxes. It also
        /// pre-fills the reason as "Sai " plus the field name, so TenTruong "SO_LUONG" gives "Sai
        /// SO_LUONG".
        /// </summary>
        private void dataGridView_XML2_DieuChinh_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A click on the column-header row reports index -1 and is skipped.
                if (e.RowIndex >= 0)
                {
                    DataGridViewRow row = dataGridView_XML2_DieuChinh.Rows[e.RowIndex];
                    // A null cell becomes an empty string. The one name fills both the original
                    // and the adjusted field-name boxes.
                    string ten = row.Cells["TenTruong"].Value?.ToString() ?? "";
                    txt_TRUONG_TT_GOC_XML2.Text = ten;
                    txt_TRUONG_TT_DIEUCHINH_XML2.Text = ten;

                    txt_TT_GOC_XML2.Text = row.Cells["GiaTriGoc"].Value?.ToString() ?? "";
                    txt_TT_DIEUCHINH_XML2.Text = row.Cells["GiaTriDieuChinh"].Value?.ToString() ?? "";
                    txt_LYDO_DIEUCHINH_XML2.Text = "Sai " + ten;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi lấy dữ liệu dòng: " + ex.Message, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Mirrors the XML2 handler for the XML3 grid and its own set of edit boxes.
        /// </summary>
        private void dataGridView_XML3_DieuChinh_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    DataGridViewRow row = dataGridView_XML3_DieuChinh.Rows[e.RowIndex];
                    string ten = row.Cells["TenTruong"].Value?.ToString() ?? "";
                    txt_TRUONG_TT_GOC_XML3.Text = ten;
                    txt_TRUONG_TT_DIEUCHINH_XML3.Text = ten;

                    txt_TT_GOC_XML3.Text = row.Cells["GiaTriGoc"].Value?.ToString() ?? "";
                    txt_TT_DIEUCHINH_XML3.Text = row.Cells["GiaTriDieuChinh"].Value?.ToString() ?? "";

                    txt_LYDO_DIEUCHINH_XML3.Text = "Sai " + ten;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi lấy dữ liệu dòng: " + ex.Message, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes each settings box, trimmed, as a child of one CONFIG element. TOKEN, PASSWORD,
        /// SIGN_PASS and CLIENT_SECRET pass through ProtectConfigValue, so only the same Windows
        /// user can read them back as plain text.
        /// </summary>
        private void SaveConfigToXml()
        {
            try
            {
                XDocument doc = new XDocument(
                    new XDeclaration("1.0", "utf-8", "yes"),
                    new XElement("CONFIG",
                        new XElement("TOKEN", ProtectConfigValue(txt_token.Text.Trim())),
                        new XElement("USERNAME", txt_username.Text.Trim()),
                        new XElement("PASSWORD", ProtectConfigValue(txt_password.Text.Trim())),
                        new XElement("NGUOILAPBIEU_THUHOI", txt_NGUOILAPBIEU_ThuHoi.Text.Trim()),
                        new XElement("THUTRUONG_DV_THUHOI", txt_THUTRUONG_DV_ThuHoi.Text.Trim()),
                        new XElement("TEN_NHAN_VIEN", txtTenNhanVien.Text.Trim()),
                        new XElement("SIGN_USER", txtUser.Text.Trim()),
                        new XElement("SIGN_PASS", ProtectConfigValue(txtPass.Text.Trim())),
                        new XElement("UUID_TOTP", txtUUid.Text.Trim()),
                        new XElement("SERIAL", txtSerial.Text.Trim()),
                        new XElement("CLIENT_SECRET", ProtectConfigValue(txtClientSecret.Text.Trim())),
                        new XElement("CLIENT_ID", txtClientId.Text.Trim())
                    )
                );
                // Save replaces the whole file, so any element not built above is gone afterwards.
                // LoadConfigFromXml expects exactly these element names.
                doc.Save(configFilePath);
                MessageBox.Show("Đã lưu cấu hình thành công!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi lưu cấu hình: " + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reverse of SaveConfigToXml. A missing file returns silently and keeps the current box
        /// text. A missing element sets its box to an empty string.
        /// </summary>
        private void LoadConfigFromXml()
        {
            try
            {
                if (!File.Exists(configFilePath)) return;
                XDocument doc = XDocument.Load(configFilePath);
                // Settings are read only under a root named CONFIG. Any other root leaves all
                // boxes untouched.
                XElement cfg = doc.Element("CONFIG");
                if (cfg != null)
                {
                    // Protected fields go through UnprotectConfigValue. A value that can't be
                    // decoded or decrypted is shown exactly as stored.
                    txt_token.Text = UnprotectConfigValue(cfg.Element("TOKEN")?.Value ?? "");
                    txt_username.Text = cfg.Element("USERNAME")?.Value ?? "";
                    txt_password.Text = UnprotectConfigValue(cfg.Element("PASSWORD")?.Value ?? "");
                    txt_NGUOILAPBIEU_ThuHoi.Text = cfg.Element("NGUOILAPBIEU_THUHOI")?.Value ?? "";
                    txt_THUTRUONG_DV_ThuHoi.Text = cfg.Element("THUTRUONG_DV_THUHOI")?.Value ?? "";
                    txtTenNhanVien.Text = cfg.Element("TEN_NHAN_VIEN")?.Value ?? "";
                    txtUser.Text = cfg.Element("SIGN_USER")?.Value ?? "";
                    txtPass.Text = UnprotectConfigValue(cfg.Element("SIGN_PASS")?.Value ?? "");
                    txtUUid.Text = cfg.Element("UUID_TOTP")?.Value ?? "";
                    txtSerial.Text = cfg.Element("SERIAL")?.Value ?? "";
                    txtClientSecret.Text = UnprotectConfigValue(cfg.Element("CLIENT_SECRET")?.Value ?? "");
                    txtClientId.Text = cfg.Element("CLIENT_ID")?.Value ?? "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi đọc file cấu hình: " + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Secrets are kept in config.xml encrypted for the current Windows user (DPAPI).
        private static string ProtectConfigValue(string value)
        {
            // Blank input is stored as an empty element instead of being encrypted, so blank
            // secrets stay blank in the file.
            if (string.IsNullOrEmpty(value)) return "";
            // The UTF-8 bytes are encrypted with CurrentUser scope and no extra entropy, then
            // Base64-encoded so the result fits in XML text. Decrypting needs the same Windows
            // user profile.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser));
        }

        // A value saved in plain text by an earlier version is read as it stands.
        private static string UnprotectConfigValue(string value)
        {
            try
            {
                // Steps of ProtectConfigValue in reverse: Base64 decode, decrypt with the same
                // scope and no entropy, then UTF-8 decode.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception)
            {
                // Any Base64 or decryption error returns the raw text. Plain values, or values
                // protected under another user, then load unchanged and don't abort the whole
                // load.
                return value;
            }
        }

        /// <summary>
        /// Filling the boxes here also fires their TextChanged handlers. For example, loading
        /// txt_username sets txt_maTinh_ThuHoi.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            LoadConfigFromXml();
        }

        public async Task check_verAsync()
        {
            string currentVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            label_ver.Text = "Ver: " + currentVersion;
            string latestVersion = await GetLatestVersionAsync();
            // An empty result means the request failed, the reply couldn't be parsed, or success
            // was false.
            if (string.IsNullOrEmpty(latestVersion))
            {
                MessageBox.Show("Lỗi khi kiểm tra thông tin cập nhật", "Lỗi API ixdavo");
                return;
            }

            if (latestVersion != currentVersion)
            {
                DialogResult result = MessageBox.Show("Có phiên bản mới " + latestVersion + " \r\n"
                 + "Hãy truy cập https://ixdavo.example để tải cập nhật", "Cập nhật phần mềm", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (result == DialogResult.OK)
                {
                    // OK opens the download address, built from the VendorUrl app setting, through
                    // the shell so the default handler opens it.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                    {
                        FileName =ConfigurationManager.AppSettings["VendorUrl"] + "Download/DieuChinhHoSoMS09.zip",
                        UseShellExecute = true
                    });
                }
            }
        }

        /// <summary>
        /// Returns the PhienBan field of the server's JSON reply when success is true. Every other
        /// outcome returns an empty string, including timeouts, HTTP errors and invalid JSON.
        /// </summary>
        public static async Task<string> GetLatestVersionAsync()
        {
            try
            {
                // Bắt buộc TLS 1.2 (Win7/XP cần dòng này, Win10 cũng an toàn)
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                // A new client is made for each call and disposed right after the single request.
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(10); // chống treo
                    // VendorUrl comes from the app config and must end with a slash, because paths
                    // are appended to it directly.
                    string url = ConfigurationManager.AppSettings["VendorUrl"] + "API/CheckVer.php?TenPhanMem=DieuChinhHoSoMS09";

                    string response = await client.GetStringAsync(url);
                    // Strips byte-order marks and zero-width spaces from both ends, then
                    // whitespace, so JObject.Parse isn't given a leading invisible character.
                    response = response.Trim('\uFEFF', '\u200B').Trim();

                    JObject json = JObject.Parse(response);
                    bool success = json.Value<bool>("success");

                    if (success)
                    {
                        return json.Value<string>("PhienBan") ?? "";
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown here, not rethrown, and execution falls through to the
                // empty-string return.
                MessageBox.Show(ex.Message, "Lỗi E2354");
            }

            return "";
        }

        /// <summary>
        /// Builds the combined HOSO_DIEUCHINH_GD document, where TT_HOSO holds TT_MAU, TT_XML1 and
        /// TT_DIEUCHINH in that order, and puts it in the combined box. Invalid XML2 or XML3 text
        /// is rethrown with a message naming that box and shown by the outer catch.
        /// </summary>
        private void btn_tao_xml_all_Click(object sender, EventArgs e)
        {
            try
            {
                // If the recovery fields fail validation, nothing is built and the combined box is
                // unchanged.
                if (!ValidateThongTinThuHoi()) return;

                // A new GUID is made on every build, so each rebuild carries a different Id
                // attribute, for example "Id-" followed by 36 GUID characters.
                string id = "Id-" + Guid.NewGuid().ToString();
                
                // 1. Build TT_MAU
                var tt_mau = new XElement("TT_MAU",
                    new XElement("MAU_SO", "09/BH"),
                    new XElement("MA_CSKCB", txt_macskcb_ThuHoi.Text.Trim()),
                    new XElement("NGUOILAPBIEU", txt_NGUOILAPBIEU_ThuHoi.Text.Trim()),
                    new XElement("THUTRUONG_DV", txt_THUTRUONG_DV_ThuHoi.Text.Trim()),
                    new XElement("NGAYTHANGNAM", txt_NGAYTHANGNAM_ThuHoi.Text.Trim())
                );

                // 2. Build TT_HOSO
                var tt_hoso = new XElement("TT_HOSO", new XAttribute("Id", id), tt_mau);

                // 3. Build TT_XML1
                var tt_xml1 = new XElement("TT_XML1",
                    new XElement("XML1_ID", txt_XML1_ID_ThuHoi.Text.Trim()),
                    new XElement("MA_LK", txt_MA_LK_ThuHoi.Text.Trim()),
                    new XElement("MA_BN", txt_MA_BN_ThuHoi.Text.Trim()),
                    new XElement("HO_TEN", txt_HO_TEN_ThuHoi.Text.Trim()),
                    new XElement("MA_THE", txt_MA_THE_ThuHoi.Text.Trim()),
                    new XElement("NGAY_VAO", txt_NGAY_VAO_ThuHoi.Text.Trim()),
                    new XElement("NGAY_RA", txt_NGAY_RA_ThuHoi.Text.Trim()),
                    new XElement("KY_QT", txt_KY_QT_ThuHoi.Text.Trim()),
                    new XElement("TRANGTHAI", "2")
                );
                // Child order in TT_HOSO follows the Add order, with TT_MAU first because it was
                // passed to the constructor.
                tt_hoso.Add(tt_xml1);

                // 4. Build TT_DIEUCHINH
                var tt_dieuchinh = new XElement("TT_DIEUCHINH");

                // 4.1 Extract DS_XML1_DIEUCHINH
                XElement ds_xml1_dc = null;
                // An empty XML1 box, or one with no DS_XML1_DIEUCHINH node, still adds an empty
                // DS_XML1_DIEUCHINH element, so the element is always present.
                if (!string.IsNullOrWhiteSpace(richTextBox_DieuChinhXML1.Text))
                {
                    // The found element still belongs to its parsed document. Adding an element
                    // that already has a parent stores a copy.
                    ds_xml1_dc = ExtractChildNode(richTextBox_DieuChinhXML1.Text, "DS_XML1_DIEUCHINH");
                }
                tt_dieuchinh.Add(ds_xml1_dc ?? new XElement("DS_XML1_DIEUCHINH"));

                // 4.2 Aggregate DSCP_DIEUCHINH from XML2 and XML3
                var dscp_dc = new XElement("DSCP_DIEUCHINH");
                // One counter runs across both sources, so STT carries on from XML2 into XML3.
                // With two XML2 costs and one XML3 cost, they get 1, 2 and 3.
                int stt_counter = 1;

                // XML2
                if (!string.IsNullOrWhiteSpace(richTextBox_DieuChinhXML2.Text))
                {
                    try
                    {
                        var doc2 = XElement.Parse(richTextBox_DieuChinhXML2.Text.Trim());
                        // Descendants finds CHIPHI at any depth below the root, but a root that is
                        // itself CHIPHI is not matched.
                        foreach (var cp in doc2.Descendants("CHIPHI"))
                        {
                            // STT is rewritten on the copy only. A CHIPHI with no STT child is
                            // added unnumbered but still moves the counter on.
                            var clone = new XElement(cp);
                            var sttElem = clone.Element("STT");
                            if (sttElem != null) sttElem.Value = stt_counter.ToString();
                            dscp_dc.Add(clone);
                            stt_counter++;
                        }
                    }
                    catch (Exception ex) { throw new Exception("Nội dung điều chỉnh XML2 không hợp lệ: " + ex.Message, ex); }
                }

                // XML3
                if (!string.IsNullOrWhiteSpace(richTextBox_DieuChinhXML3.Text))
                {
                    try
                    {
                        var doc3 = XElement.Parse(richTextBox_DieuChinhXML3.Text.Trim());
                        foreach (var cp in doc3.Descendants("CHIPHI"))
                        {
                            var clone = new XElement(cp);
                            var sttElem = clone.Element("STT");
                            if (sttElem != null) sttElem.Value = stt_counter.ToString();
                            dscp_dc.Add(clone);
                            stt_counter++;
                        }
                    }
                    catch (Exception ex) { throw new Exception("Nội dung điều chỉnh XML3 không hợp lệ: " + ex.Message, ex); }
                }

                // DSCP_DIEUCHINH is added even when both boxes are empty, leaving an empty list
                // element.
                tt_dieuchinh.Add(dscp_dc);
                tt_hoso.Add(tt_dieuchinh);

                // 5. Build RootElement
                var doc = new XDocument(
                    new XDeclaration("1.0", "utf-8", null),
                    new XElement("HOSO_DIEUCHINH_GD", tt_hoso)
                );

                // XDocument.ToString leaves out the declaration, so one is written by hand in
                // front of the text.
                string xmlDeclaration = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                richTextBox_XML_ALL.Text = xmlDeclaration + Environment.NewLine + doc.ToString();
                MessageBox.Show("Ghép tổng hợp file XML điều chỉnh thành công!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi tạo file XML tổng hợp: " + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Parses the text as a whole document and returns the first element with this name, root
        /// included, or null when none matches. Malformed XML is rethrown with the node name in the
        /// message.
        /// </summary>
        private XElement ExtractChildNode(string xmlText, string targetNodeName)
        {
            try
            {
                var doc = XDocument.Parse(xmlText);
                var elem = doc.Descendants(targetNodeName).FirstOrDefault();
                if (elem != null) return elem;
            }
            catch (Exception ex) { throw new Exception("Nội dung " + targetNodeName + " không hợp lệ: " + ex.Message, ex); }
            return null;
        }

        /// <summary>
        /// Returns the root if it is TT_DIEUCHINH, otherwise the first nested TT_DIEUCHINH. On any
        /// parse error, or when neither exists, it builds a new TT_DIEUCHINH holding one empty
        /// element named defaultDsName.
        /// </summary>
        private XElement ParseDieuChinhNode(string xmlText, string defaultDsName)
        {
            try
            {
                var doc = XDocument.Parse(xmlText);
                if (doc.Root.Name.LocalName == "TT_DIEUCHINH")
                {
                    return doc.Root;
                }
                var tt_dc = doc.Descendants("TT_DIEUCHINH").FirstOrDefault();
                if (tt_dc != null) return tt_dc;
            }
            catch { }
            return new XElement("TT_DIEUCHINH", new XElement(defaultDsName));
        }

        /// <summary>
        /// Same signing flow as XML3, applied to the combined box, whose text is replaced by the
        /// signed result.
        /// </summary>
        private void btn_KySoXML_All_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(richTextBox_XML_ALL.Text))
            {
                MessageBox.Show("Chưa có nội dung XML ALL điều chỉnh để ký số! Vui lòng bấm 'Tạo XML' trước.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            try
            {
                richTextBox_XML_ALL.Text = KySoXml(richTextBox_XML_ALL.Text);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sends the combined box text and re-enables its button afterwards, whatever the outcome.
        /// </summary>
        private async void btn_gui_XML_All_Click(object sender, EventArgs e)
        {
            string xmlContent = richTextBox_XML_ALL.Text;
            btn_gui_XML_All.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                bool isSuccess = await GuiHoSo09BH_Async(xmlContent);
                if (isSuccess)
                {
                    tabControlMain.SelectedTab = tabPageXML_ALL;
                }
            }
            finally
            {
                btn_gui_XML_All.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saves rtbXmlContent's text and names the file from MA_LK: "ABC123" gives
        /// "09_BH_ABC123.xml", and an empty MA_LK falls back to the generic name.
        /// </summary>
        private void btn_luu_xml_dieuchinh_Click(object sender, EventArgs e)
        {
            string txt = rtbXmlContent.Text.Trim();
            string maLk = txt_MA_LK_ThuHoi.Text.Trim();
            string finalName = string.IsNullOrEmpty(maLk) ? "HOSO_DIEUCHINH_GD.xml" : "09_BH_" + maLk + ".xml";
            SaveXmlToFile(txt, finalName);
        }

        /// <summary>
        /// Blank content is refused before the dialog opens. Cancelling the dialog writes nothing
        /// and shows no message.
        /// </summary>
        private void SaveXmlToFile(string xmlContent, string defaultFileName = "HOSO_DIEUCHINH_GD.xml")
        {
            if (string.IsNullOrWhiteSpace(xmlContent))
            {
                MessageBox.Show("Không có nội dung XML để lưu!", "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            using (SaveFileDialog saveDialog = new SaveFileDialog())
            {
                saveDialog.Filter = "XML File (*.xml)|*.xml|All Files (*.*)|*.*";
                saveDialog.Title = "Chọn nơi lưu file XML";
                saveDialog.FileName = defaultFileName;

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Encoding.UTF8 writes a byte-order mark at the start of the file, and an
                        // existing file at that path is overwritten.
                        File.WriteAllText(saveDialog.FileName, xmlContent, Encoding.UTF8);
                        MessageBox.Show("Lưu file XML thành công!\nĐường dẫn: " + saveDialog.FileName, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Lỗi khi lưu file XML: " + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void btn_nap_token_Click(object sender, EventArgs e)
        {
            FindUsbToken();
        }

        /// <summary>
        /// Loads the QR image, then always runs the version check, even after the image failed and
        /// its error was shown.
        /// </summary>
        private async void Form1_Shown(object sender, EventArgs e)
        {
            try
            {
                // The tick count makes each request URL unique, so a cached image isn't reused.
                string url = ConfigurationManager.AppSettings["VendorUrl"] + "qrcode.png?t=" + DateTime.Now.Ticks;

                using (HttpClient client = new HttpClient())
                {
                    byte[] imageBytes = await client.GetByteArrayAsync(url);

                    using (MemoryStream ms = new MemoryStream(imageBytes))
                    {
                        // Image.FromStream needs its stream open for the image's lifetime. Copying
                        // into a new Bitmap detaches the image, so the MemoryStream can be
                        // disposed afterwards.
                        pictureBox_QR.Image = new Bitmap(Image.FromStream(ms));
                        pictureBox_QR.SizeMode = PictureBoxSizeMode.Zoom;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi tải QR: " + ex.Message);
            }
            await check_verAsync();
        }

        /// <summary>
        /// Asks the licence API about the facility code and shows the expiry date and days left.
        /// btnOpenFile is disabled at the start and only enabled again when an unexpired licence is
        /// confirmed.
        /// </summary>
        private async Task LayLicense()
        {
            try
            {
                string macskcb = txt_macskcb_ThuHoi.Text.Trim();
                btnOpenFile.Enabled = false;
                lbl_so_ngay_con_lai.Text = "";

                string url = $"{ConfigurationManager.AppSettings["VendorUrl"]}API/Lisence_DoiChieuMS01.php?macskcb={macskcb}";
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(15);
                    var result = await client.GetStringAsync(url);
                    var rs = JsonConvert.DeserializeObject<LicenseResult>(result);

                    if (rs != null && rs.success == true)
                    {
                        DateTime ngayHet;
                        // If the expiry text doesn't parse as a date, it is shown exactly as
                        // received.
                        if (DateTime.TryParse(rs.ngay_het, out ngayHet))
                        {
                            lbl_ngay_het_han.Text = ngayHet.ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            lbl_ngay_het_han.Text = rs.ngay_het;
                        }

                        // The current date is taken from the Date header of a remote HTTP
                        // response. If the request fails or the header is missing, the local clock
                        // is used.
                        DateTime ngayHienTai;
                        try
                        {
                            using (HttpClient clientTime = new HttpClient())
                            {
                                clientTime.Timeout = TimeSpan.FromSeconds(10);
                                HttpResponseMessage timeResponse = await clientTime.GetAsync("https://www.google.com");
                                ngayHienTai = timeResponse.Headers.Date?.LocalDateTime ?? DateTime.Now;
                            }
                        }
                        catch
                        {
                            ngayHienTai = DateTime.Now;
                        }

                        if (DateTime.TryParse(rs.ngay_het, out ngayHet))
                        {
                            // Only dates are compared: expiry on the 10th with today the 8th gives
                            // 2. Expiry today gives 0, which still counts as valid.
                            int soNgayCon = (ngayHet.Date - ngayHienTai.Date).Days;
                            lbl_so_ngay_con_lai.Text = "Còn: " + soNgayCon + " ngày";

                            if (soNgayCon >= 0)
                            {
                                btnOpenFile.Enabled = true;
                                lbl_so_ngay_con_lai.ForeColor = Color.Green;
                            }
                            else
                            {
                                // An expired licence disables file opening and the three
                                // add-adjustment buttons, then selects the tab at index 5.
                                btnOpenFile.Enabled = false;
                                btn_ThemDieuChinhXML1.Enabled = false;
                                btn_ThemDieuChinhXML2.Enabled = false;
                                btn_ThemDieuChinhXML3.Enabled = false;
                                lbl_so_ngay_con_lai.Text = "Đã hết hạn";
                                lbl_so_ngay_con_lai.ForeColor = Color.Red;
                                MessageBox.Show("License đã hết hạn", "Thông báo");
                                tabControlMain.SelectedIndex = 5;
                            }
                        }
                        else
                        {
                            lbl_so_ngay_con_lai.Text = "Sai định dạng ngày";
                            lbl_so_ngay_con_lai.ForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        lbl_ngay_het_han.Text = "Không có license";
                        lbl_so_ngay_con_lai.Text = "";
                        if (rs != null)
                        {
                            // The missing-code message is skipped, so an empty code box doesn't
                            // pop up a message. Other server messages are shown as they are.
                            if (rs.message != "Thiếu mã CSKCB")
                                MessageBox.Show(rs.message, "Thông báo");
                        }
                        else
                        {
                            MessageBox.Show("API trả về không hợp lệ", "Thông báo");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi kiểm tra Lisence: " + ex.Message + "\r\n" + ex.StackTrace, "Lỗi API");
            }
        }

        /// <summary>
        /// Runs on each text change, so typing a code sends one request per character. Overlapping
        /// calls update the labels in whatever order they finish.
        /// </summary>
        private async void txt_macskcb_ThuHoi_TextChanged(object sender, EventArgs e)
        {
            await LayLicense();
        }

        private void btn_luu_thietlap_Click(object sender, EventArgs e)
        {
            SaveConfigToXml();
        }

        private void txt_username_TextChanged(object sender, EventArgs e)
        {
            // The first two characters of the username become the province code, so "01abc" gives
            // "01". Names shorter than two characters are copied whole.
            txt_maTinh_ThuHoi.Text = txt_username.Text.Length >= 2 ? txt_username.Text.Substring(0, 2) : txt_username.Text;
        }

        private void buttonHuongDan_Click(object sender, EventArgs e)
        {
            // The guide's address is built from VendorUrl and opened through the shell by the
            // default handler.
            string path = ConfigurationManager.AppSettings["VendorUrl"] + "tai_lieu/HuongDan09.pdf";
            try
            {
                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
                psi.FileName = path;
                psi.UseShellExecute = true;
                System.Diagnostics.Process.Start(psi);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Không thể mở đường dẫn: " + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            CapNhat();
        }

        /// <summary>
        /// Writes the executable name to Program.txt in the startup folder, downloads Update.exe if
        /// it is missing, then starts it. A write failure is reported, but the update still goes
        /// on.
        /// </summary>
        private void CapNhat()
        {
            string currentDir = Application.StartupPath;
            try
            {
                string filePath = Path.Combine(currentDir, "Program.txt");
                File.WriteAllText(filePath, "DieuChinhHoSoMS09.exe");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi ghi file: " + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // An Update.exe already present is reused as it is, without downloading again.
            if (!File.Exists(Path.Combine(currentDir, "Update.exe")))
            {
                try
                {
                    using (System.Net.WebClient wc = new System.Net.WebClient())
                    {
                        // WebClient downloads synchronously, so the form stops responding until
                        // the file arrives or the download fails.
                        wc.DownloadFile(new Uri(ConfigurationManager.AppSettings["VendorUrl"] + "UPDATE/Update.exe"), currentDir + "\\Update.exe");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Lỗi: " + ex.Message, "LỖI CẬP NHẬT");
                }
            }

            try
            {
                string updateExe = Path.Combine(Application.StartupPath, "Update.exe");
                if (File.Exists(updateExe))
                {
                    MessageBox.Show("Thực hiện cập nhật phần mềm", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Waits one second and processes pending messages before starting the updater
                    // process.
                    System.Threading.Thread.Sleep(1000);
                    Application.DoEvents();
                    System.Diagnostics.Process.Start(updateExe);
                }
                else
                {
                    MessageBox.Show("Không tìm thấy file Update.exe!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi chạy cập nhật: " + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Changing the card number clears the XML1 ID and every adjustment, combined and result
        /// box, so content built for the previous card can't be signed or sent by mistake.
        /// </summary>
        private void txt_MA_THE_ThuHoi_TextChanged(object sender, EventArgs e)
        {
            txt_XML1_ID_ThuHoi.Text = "";
            richTextBox_DieuChinhXML1.Text = "";
            richTextBox_XML1DieuChinh_FULL.Text = "";
            richTextBox_DieuChinhXML2.Text = "";
            richTextBox_XML2DieuChinh_FULL.Text = "";
            richTextBox_DieuChinhXML3.Text = "";
            richTextBox_XML3DieuChinh_FULL.Text = "";
            richTextBox_XML_ALL.Text = "";
            richTextBox_Ket_Qua.Text = "";
        }
    }
}
