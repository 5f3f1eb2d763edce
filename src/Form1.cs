/*
 * Builds a Form 09/BH adjustment record as XML from the form's text boxes, signs it with a
 * certificate the user picks, and shows the result in rtbXmlContent for sending. The "create XML"
 * button validates the fields, builds the XML and passes the string to KySoXml. Both KySoXml and
 * btn_TaoVaKyXml_Click look for a certificate in txt_token.Tag and call FindUsbToken only when
 * none is stored there. That Tag is the state they share: once a certificate is chosen, later
 * signings reuse it without asking again. The send button awaits GuiHoSo09BH_Async with whatever
 * rtbXmlContent holds.
 */
using System;
using System.Net.Http;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq; // Thư viện xử lý XML
using System.Collections.Generic;

namespace DieuChinhHoSoMS09
{
    public partial class Form1 : Form
    {
        // File cấu hình lưu thiết lập, nằm cạnh chương trình
        private readonly string configFilePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml");

        public Form1()
        {
            InitializeComponent();
        }

        // =========================================================
        // KIỂM TRA DỮ LIỆU
        // =========================================================

        private bool ValidateThongTinThuHoi()
        {
            // Checks twelve required fields in this order. The first field that is empty or only
            // whitespace stops the check with one warning and moves focus to that box. The method
            // returns true only when every field has text; formats such as dates or card numbers
            // are not checked.
            var requiredTextBoxes = new List<(TextBox txt, string title)>
            {
                (txt_NGUOILAPBIEU_ThuHoi, "Người lập biểu"),
                (txt_THUTRUONG_DV_ThuHoi, "Thủ trưởng đơn vị"),
                (txt_XML1_ID_ThuHoi, "XML1 ID"),
                (txt_macskcb_ThuHoi, "Mã CSKCB"),
                (txt_MA_LK_ThuHoi, "Mã liên kết"),
                (txt_MA_BN_ThuHoi, "Mã bệnh nhân"),
                (txt_HO_TEN_ThuHoi, "Họ tên bệnh nhân"),
                (txt_MA_THE_ThuHoi, "Mã thẻ BHYT"),
                (txt_NGAY_VAO_ThuHoi, "Ngày vào"),
                (txt_NGAY_RA_ThuHoi, "Ngày ra"),
                (txt_KY_QT_ThuHoi, "Kỳ quyết toán"),
                (txt_NGAYTHANGNAM_ThuHoi, "Ngày lập")
            };

            foreach (var item in requiredTextBoxes)
            {
                if (string.IsNullOrWhiteSpace(item.txt.Text))
                {
                    MessageBox.Show($"Trường [{item.title}] không được để trống!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    item.txt.Focus();
                    return false;
                }
            }

            return true;
        }

        // =========================================================
        // ĐIỀU CHỈNH THU HỒI BẢO HIỂM
        // =========================================================

        private void btn_tao_xml_ThuHoi_Click(object sender, EventArgs e)
        {
            // Nothing is built or signed unless every required field passed.
            if (!ValidateThongTinThuHoi()) return;

            // A new Id is made on each click. SignXmlDocument reads this attribute back from
            // TT_HOSO to build its second reference, so the attribute must stay on TT_HOSO.
            string hosoId = "Id-" + Guid.NewGuid().ToString();

            // Every value is trimmed, so " ABC " is written as "ABC". MAU_SO and TRANGTHAI are
            // fixed values, and both lists under TT_DIEUCHINH are left empty.
            XDocument xmlDoc = new XDocument(
                new XDeclaration("1.0", "utf-8", "yes"),
                new XElement("HOSO_DIEUCHINH_GD",
                    new XElement("TT_HOSO",
                        new XAttribute("Id", hosoId),
                        new XElement("TT_MAU",
                            new XElement("MAU_SO", "09/BH"),
                            new XElement("MA_CSKCB", txt_macskcb_ThuHoi.Text.Trim()),
                            new XElement("NGUOILAPBIEU", txt_NGUOILAPBIEU_ThuHoi.Text.Trim()),
                            new XElement("THUTRUONG_DV", txt_THUTRUONG_DV_ThuHoi.Text.Trim()),
                            new XElement("NGAYTHANGNAM", txt_NGAYTHANGNAM_ThuHoi.Text.Trim())),

                        new XElement("TT_XML1",
                            new XElement("XML1_ID", txt_XML1_ID_ThuHoi.Text.Trim()),
                            new XElement("MA_LK", txt_MA_LK_ThuHoi.Text.Trim()),
                            new XElement("MA_BN", txt_MA_BN_ThuHoi.Text.Trim()),
                            new XElement("HO_TEN", txt_HO_TEN_ThuHoi.Text.Trim()),
                            new XElement("MA_THE", txt_MA_THE_ThuHoi.Text.Trim()),
                            new XElement("NGAY_VAO", txt_NGAY_VAO_ThuHoi.Text.Trim()),
                            new XElement("NGAY_RA", txt_NGAY_RA_ThuHoi.Text.Trim()),
                            new XElement("KY_QT", txt_KY_QT_ThuHoi.Text.Trim()),
                            new XElement("TRANGTHAI", "1")),

                        new XElement("TT_DIEUCHINH",
                            new XElement("DS_XML1_DIEUCHINH"),
                            new XElement("DSCP_DIEUCHINH"))))
            );

            // XDocument.ToString leaves out the XML declaration, so the string to be signed starts
            // at HOSO_DIEUCHINH_GD.
            string rawXml = xmlDoc.ToString();

            // Ký số và hiển thị
            rtbXmlContent.Text = KySoXml(rawXml);
        }

        // =========================================================
        // CHỮ KÝ SỐ
        // =========================================================

        private void FindUsbToken()
        {
            // Lets the user pick a signing certificate and stores the choice in txt_token: Text
            // gets the serial number and Tag gets the certificate object, which the signing
            // methods read back. When no certificate is found or the dialog returns nothing, both
            // are cleared so an earlier choice is not reused. An exception only shows a message
            // and leaves both as they were.
            try
            {
                // Only the current user's personal store is searched.
                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                
                // Lấy các chữ ký số đang trong hạn sử dụng và có Private Key (có thể ký được)
                X509Certificate2Collection validCerts = store.Certificates.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
                // FindByTimeValid has already dropped expired and not-yet-valid certificates;
                // validOnly false means the chain is not validated. The HasPrivateKey filter keeps
                // only certificates this process can sign with.
                X509Certificate2Collection signingCerts = new X509Certificate2Collection();
                foreach (X509Certificate2 c in validCerts)
                {
                    if (c.HasPrivateKey)
                    {
                        signingCerts.Add(c);
                    }
                }
                // The store is closed here, and the certificate objects gathered in signingCerts
                // are used after that.
                store.Close();

                if (signingCerts.Count == 0)
                {
                    MessageBox.Show("Không tìm thấy USB Token hoặc Chữ ký số hợp lệ (có Private Key)!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txt_token.Clear();
                    txt_token.Tag = null;
                    return;
                }

                // Mở cửa sổ chọn chứng thư số
                X509Certificate2Collection selectedCerts = X509Certificate2UI.SelectFromCollection(
                    signingCerts,
                    "Chọn Chứng thư số",
                    "Vui lòng chọn đúng USB Token / Chứng thư số dùng để ký:",
                    X509SelectionFlag.SingleSelection);

                // An empty result means the dialog was cancelled or nothing was chosen;
                // SingleSelection limits any other result to one certificate.
                if (selectedCerts.Count > 0)
                {
                    X509Certificate2 cert = selectedCerts[0];
                    string commonName = cert.GetNameInfo(X509NameType.SimpleName, false);
                    // Hiển thị Serial Number
                    txt_token.Text = cert.SerialNumber ?? "";
                    // Callers read Tag with "as X509Certificate2", so anything else stored here
                    // counts as no certificate.
                    txt_token.Tag = cert; // Lưu object chứng thư số vào tag
                }
                else
                {
                    txt_token.Clear();
                    txt_token.Tag = null;
                }
            }
            catch (Exception ex)
            {
                // A failure opening the store or showing the dialog ends here. Callers then find
                // Tag unchanged and go on with whatever it already held.
                MessageBox.Show($"Lỗi khi kết nối USB Token: {ex.Message}", "Lỗi Token", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Signs the trimmed text of richTextBox_XML_ALL using the same certificate lookup as
        /// KySoXml. Apart from empty input, which returns early, the result goes to rtbXmlContent
        /// whether it was signed or not.
        /// </summary>
        private void btn_TaoVaKyXml_Click(object sender, EventArgs e)
        {
            string rawXml = richTextBox_XML_ALL.Text.Trim();

            if (string.IsNullOrEmpty(rawXml))
            {
                MessageBox.Show("Chưa có dữ liệu XML để ký!", "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Kiểm tra xem đã chọn USB Token/Chứng thư số chưa
            X509Certificate2 selectedCert = txt_token.Tag as X509Certificate2;
            if (selectedCert == null)
            {
                // Tự động tìm Token nếu chưa chọn
                FindUsbToken();
                // Tag is read again because FindUsbToken reports its choice only there. It stays
                // null if the user cancelled or no certificate was found.
                selectedCert = txt_token.Tag as X509Certificate2;
            }

            if (selectedCert != null)
            {
                try
                {
                    // Gọi hàm ký số XML
                    string signedXml = SignXmlDocument(rawXml, selectedCert);
                    rtbXmlContent.Text = signedXml;
                    MessageBox.Show("Tạo XML và Ký số thành công!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Lỗi khi ký số: {ex.Message}\nHiển thị XML chưa ký.", "Cảnh báo Ký số", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // After a signing error, for example no RSA private key or malformed XML, the
                    // unsigned input is still shown so the text is not lost.
                    rtbXmlContent.Text = rawXml;
                }
            }
            else
            {
                // Without a certificate the input is shown as it is, and only the message tells
                // the user it is unsigned.
                rtbXmlContent.Text = rawXml;
                MessageBox.Show("Tạo XML thành công (Chưa ký số do chưa chọn USB Token)!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // =========================================================
        // GHI NHẬT KÝ
        // =========================================================

        private void LogMessage(string message)
        {
            // Each line is stamped with local time, for example "[14:05:09] text". The caret then
            // moves to the end and the box scrolls so the newest line stays in view.
            string timestamp = DateTime.Now.ToString("HH:mm:ss");
            richTextBox_Ket_Qua.AppendText($"[{timestamp}] {message}\r\n");
            richTextBox_Ket_Qua.SelectionStart = richTextBox_Ket_Qua.Text.Length;
            richTextBox_Ket_Qua.ScrollToCaret();
        }

        /// <summary>
        /// The button stays disabled for the whole await, so a second click cannot start another
        /// send while one is running. The finally block turns the button back on and restores the
        /// cursor even if the send throws.
        /// </summary>
        private async void btn_GuiThuHoi_Click(object sender, EventArgs e)
        {
            string xmlContent = rtbXmlContent.Text;

            // Khóa nút bấm và đổi con trỏ chuột
            btn_GuiThuHoi.Enabled = false;
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Only a true result switches to the XML_ALL tab; false leaves the current tab
                // open.
                bool isSuccess = await GuiHoSo09BH_Async(xmlContent);
                if (isSuccess)
                {
                    // Chuyển sang tab XML_ALL
                    tabControlMain.SelectedTab = tabPageXML_ALL;
                }
            }
            finally
            {
                // Mở lại nút bấm
                btn_GuiThuHoi.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the signed XML when a certificate is available and signing succeeds; otherwise
        /// it returns the input unchanged. A message box reports each outcome. Blank input comes
        /// straight back without asking for a certificate.
        /// </summary>
        private string KySoXml(string rawXml)
        {
            if (string.IsNullOrWhiteSpace(rawXml)) return rawXml;

            // Kiểm tra xem đã chọn USB Token/Chứng thư số chưa
            X509Certificate2 selectedCert = txt_token.Tag as X509Certificate2;
            if (selectedCert == null)
            {
                // The certificate dialog opens only when no certificate was stored earlier, so the
                // same one is reused across calls until FindUsbToken clears it.
                FindUsbToken();
                selectedCert = txt_token.Tag as X509Certificate2;
            }

            if (selectedCert != null)
            {
                try
                {
                    // Gọi hàm ký số XML
                    string signedXml = SignXmlDocument(rawXml, selectedCert);
                    MessageBox.Show("Tạo XML và Ký số thành công!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return signedXml;
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Lỗi khi ký số: {ex.Message}\nHệ thống sẽ trả về XML chưa ký.", "Cảnh báo Ký số", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Any exception from SignXmlDocument falls back to the unsigned input, so the
                    // caller always gets a string.
                    return rawXml;
                }
            }
            else
            {
                MessageBox.Show("Tạo XML thành công (Chưa ký số do chưa tìm thấy USB Token)!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return rawXml;
            }
        }

        /// <summary>
        /// Same flow and messages as KySoXml; the only difference is that it hands the work to
        /// SignXmlDocument2.
        /// </summary>
        private string KySoXml2(string rawXml)
        {
            if (string.IsNullOrWhiteSpace(rawXml)) return rawXml;

            // Kiểm tra xem đã chọn USB Token/Chứng thư số chưa
            X509Certificate2 selectedCert = txt_token.Tag as X509Certificate2;
            if (selectedCert == null)
            {
                FindUsbToken();
                selectedCert = txt_token.Tag as X509Certificate2;
            }

            if (selectedCert != null)
            {
                try
                {
                    // Gọi hàm ký số XML
                    string signedXml = SignXmlDocument2(rawXml, selectedCert);
                    MessageBox.Show("Tạo XML và Ký số thành công!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return signedXml;
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Lỗi khi ký số: {ex.Message}\nHệ thống sẽ trả về XML chưa ký.", "Cảnh báo Ký số", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return rawXml;
                }
            }
            else
            {
                MessageBox.Show("Tạo XML thành công (Chưa ký số do chưa tìm thấy USB Token)!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return rawXml;
            }
        }

        /// <summary>
        /// Produces an XML signature with two SHA-256 references: one to an Object holding the
        /// signing time, and one to TT_HOSO through its Id. The signature is appended inside a new
        /// CHUKYDONVI element at the end of the root, and the whole document is returned as a
        /// string. Blank input or a null certificate throws before any work is done.
        /// </summary>
        private string SignXmlDocument(string xmlContent, X509Certificate2 cert)
        {
            if (string.IsNullOrWhiteSpace(xmlContent)) throw new ArgumentException("Nội dung XML không được để trống.");
            if (cert == null) throw new ArgumentNullException(nameof(cert), "Chưa chọn chứng thư số.");

            XmlDocument doc = new XmlDocument();
            // PreserveWhitespace keeps the text exactly as given, so the digests match what a
            // verifier computes from the returned string.
            doc.PreserveWhitespace = true;
            doc.LoadXml(xmlContent);

            // 1. Lấy thông tin Id của node TT_HOSO để tham chiếu (Reference)
            XmlNode hosoNode = doc.SelectSingleNode("//TT_HOSO");
            // The XPath takes the first TT_HOSO anywhere in the document that has no namespace. A
            // new Id is generated when that element or its Id attribute is absent.
            string hosoIdValue = hosoNode?.Attributes["Id"]?.Value ?? "Id-" + Guid.NewGuid().ToString();

            // 2. Tạo các ID cho chữ ký
            string signatureGuid = Guid.NewGuid().ToString();
            // One GUID feeds three names: the Signature Id, the Object Id ("Object-" + signatureId)
            // and the SignatureProperty Target. They must stay in step.
            string signatureId = "CHUKYDONVI-Id-" + signatureGuid;
            string signedObjectId = "Object-" + signatureId;

            // SignedXml is bound to doc, so each "#Id" reference is resolved against elements of
            // this document.
            SignedXml signedXml = new SignedXml(doc);
            
            // Lấy Private Key từ USB Token
            RSA rsaKey = cert.GetRSAPrivateKey();
            // GetRSAPrivateKey gives null when the certificate has no RSA private key; this turns
            // that case into an exception that the callers report.
            if (rsaKey == null) throw new Exception("Không thể truy cập Private Key của USB Token. Vui lòng kiểm tra lại thiết bị hoặc PIN.");

            signedXml.SigningKey = rsaKey;
            // The signature uses RSA with SHA-256, and both references below use SHA-256 digests
            // with no transforms added.
            signedXml.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";

            // 3. Cấu hình Reference 1: Ký vào node Object
            Reference referenceObject = new Reference($"#{signedObjectId}");
            referenceObject.DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256";
            signedXml.AddReference(referenceObject);

            // 4. Cấu hình Reference 2: Ký vào node TT_HOSO
            Reference referenceHoso = new Reference($"#{hosoIdValue}");
            referenceHoso.DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256";
            // This digest covers TT_HOSO and everything inside it. CHUKYDONVI is appended beside
            // TT_HOSO, not inside it, so adding the signature later does not change this digest.
            signedXml.AddReference(referenceHoso);

            // 5. Cấu hình Thông tin KeyInfo (chứa SubjectName của chứng thư số)
            KeyInfo keyInfo = new KeyInfo();
            KeyInfoX509Data keyInfoData = new KeyInfoX509Data(cert);
            // The certificate itself and its subject name both go into the same X509Data clause of
            // KeyInfo.
            keyInfoData.AddSubjectName(cert.Subject);
            keyInfo.AddClause(keyInfoData);
            signedXml.KeyInfo = keyInfo;

            // 6. Cấu hình SignatureProperties (Thời gian ký)
            System.Security.Cryptography.Xml.DataObject dataObject = new System.Security.Cryptography.Xml.DataObject();
            // This Id is what referenceObject points to; if the two differ, ComputeSignature
            // cannot find the object.
            dataObject.Id = signedObjectId;

            var propsDoc = new XmlDocument();
            var signatureProperty = propsDoc.CreateElement("SignatureProperty");
            // Target names the Signature element's Id, which is set on that element only after
            // signing.
            signatureProperty.SetAttribute("Target", $"#{signatureId}");
            signatureProperty.SetAttribute("Id", $"SignatureProperty-{signatureId}");
            var signingTime = propsDoc.CreateElement("SigningTime");
            // Local time in the "yyyy-MM-ddTHH:mm:ss" pattern with no time-zone offset.
            signingTime.InnerText = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"); 
            signatureProperty.AppendChild(signingTime);

            var signatureProperties = propsDoc.CreateElement("SignatureProperties");
            signatureProperties.AppendChild(signatureProperty);
            // Only the children are handed over, so the object holds SignatureProperty directly
            // and the SignatureProperties wrapper is not written.
            dataObject.Data = signatureProperties.ChildNodes;
            signedXml.AddObject(dataObject);

            // 7. Tính toán chữ ký
            signedXml.ComputeSignature();

            // 8. Đóng gói, gắn thuộc tính ID và chèn vào XML gốc dưới node <CHUKYDONVI>
            XmlElement signatureXml = signedXml.GetXml();
            // Setting Id after ComputeSignature keeps it out of SignedInfo, so it does not change
            // the signature value. It only gives SignatureProperty's Target an element to match.
            signatureXml.SetAttribute("Id", signatureId);

            XmlElement chuKyDonViNode = doc.CreateElement("CHUKYDONVI");
            // ImportNode copies the signature element into doc, because appending a node owned by
            // a different XmlDocument is not allowed.
            chuKyDonViNode.AppendChild(doc.ImportNode(signatureXml, true));
            doc.DocumentElement.AppendChild(chuKyDonViNode);

            // OuterXml adds no indentation of its own; only whitespace already in the input
            // remains.
            return doc.OuterXml;
        }

        /// <summary>
        /// Returns the MD5 digest of the input's ASCII bytes as 32 uppercase hex characters. For
        /// example, bytes 0x0A and 0xFF become "0AFF", two characters per byte.
        /// </summary>
        private string GetMd5Hash(string input)
        {
            // Hàm tính toán mã băm MD5
            using (MD5 md5 = MD5.Create())
            {
                byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);
                // Chuyển mảng byte thành chuỗi Hex (Viết hoa)
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    sb.Append(hashBytes[i].ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
