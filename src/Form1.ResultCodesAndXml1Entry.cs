/*
 * Sends an adjustment XML to the insurance gateway and builds the XML1 adjustment entries that
 * such a file holds. The send handler takes the XML from rtbXmlContent and makes two HTTP calls:
 * it first gets a token with the MD5-hashed password, then posts a JSON body that carries the XML
 * as Base64 and the token values in headers. Two lookup methods turn result codes into Vietnamese
 * messages. Clicking a grid row header fills the edit text boxes, and the add button appends a
 * numbered TT_XML1_DC entry to the XML kept as text in richTextBox_DieuChinhXML1, so that box
 * carries the state from one click to the next.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

using System.Xml.Serialization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace DieuChinhHoSoMS09
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// This is an async void event handler, so every failure after the input checks is caught
        /// inside it; an exception that escaped would not return to any caller.
        /// </summary>
        private async void btn_GuiThuHoi_Click1(object sender, EventArgs e)
        {
            richTextBox_Ket_Qua.Clear();

            if (string.IsNullOrWhiteSpace(rtbXmlContent.Text))
            {
                LogMessage("[CẢNH BÁO] Chưa có nội dung XML để gửi!");
                MessageBox.Show("Chưa có nội dung XML để gửi!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string username = txt_username.Text.Trim();
            string rawPassword = txt_password.Text.Trim();
            string maCSKCB = txt_macskcb_ThuHoi.Text.Trim();
            string kyQT = txt_KY_QT_ThuHoi.Text.Trim();
            string maTinh = txt_maTinh_ThuHoi.Text.Trim(); // Mã tỉnh nơi gửi hồ sơ

            // Only username, password and CSKCB code are required; the settlement period and
            // province code are sent as typed, even if empty.
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(rawPassword) || string.IsNullOrEmpty(maCSKCB))
            {
                LogMessage("[LỖI] Nhập thiếu Username, Password hoặc Mã CSKCB.");
                MessageBox.Show("Vui lòng nhập đầy đủ Username, Password và Mã CSKCB!", "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;
                LogMessage("=== BẮT ĐẦU TIẾN TRÌNH GỬI HỒ SƠ 09/BH ===");

                // Băm mật khẩu MD5
                string passwordHash = GetMd5Hash(rawPassword);
                LogMessage("[1/4] Đã mã hóa MD5 Mật khẩu.");

                // This sets the process-wide protocol before either HttpClient connects, so it
                // also applies to any later connections in the process.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // ================= BƯỚC 2: LẤY TOKEN =================
                LogMessage($"[2/4] Đang kết nối Cổng BHXH lấy Token (User: {username})...");
                using (HttpClient client = new HttpClient())
                {
                    // If the GatewayUrl setting is missing, new Uri(null) throws, and the outer
                    // catch reports it.
                    client.BaseAddress = new Uri(ConfigurationManager.AppSettings["GatewayUrl"]);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    var tokenParams = new Dictionary<string, string>
                    {
                        { "username", username },
                        { "password", passwordHash }
                    };

                    // The token request is form-url-encoded and carries the MD5 hash, never the
                    // raw password.
                    var contentToken = new FormUrlEncodedContent(tokenParams);
                    var tokenResponse = await client.PostAsync("api/token/take/", contentToken);
                    string tokenJson = await tokenResponse.Content.ReadAsStringAsync();

                    // The HTTP status is checked before parsing, so an error page that is not JSON
                    // is only logged and never deserialized.
                    if (!tokenResponse.IsSuccessStatusCode)
                    {
                        LogMessage($"[LỖI TOKEN] HTTP Code: {tokenResponse.StatusCode}\n{tokenJson}");
                        MessageBox.Show($"Lấy Token thất bại! Status: {tokenResponse.StatusCode}", "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // A dynamic parse with null-conditional access tolerates a missing maKetQua; a
                    // numeric 200 in the JSON still becomes the string "200".
                    dynamic tokenData = JsonConvert.DeserializeObject(tokenJson);
                    string maKetQua = tokenData?.maKetQua?.ToString();

                    // A token counts only when the code is "200" and an APIKey object is present;
                    // anything else stops before the file is sent.
                    if (maKetQua != "200" || tokenData?.APIKey == null)
                    {
                        LogMessage($"[LỖI TOKEN] Trả về mã lỗi: {maKetQua}\nChi tiết: {tokenJson}");
                        MessageBox.Show($"Lấy Token thất bại! Mã kết quả: {maKetQua}", "Lỗi API", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    string accessToken = tokenData.APIKey.access_token;
                    string tokenId = tokenData.APIKey.id_token;
                    LogMessage("[THÀNH CÔNG] Lấy Token thành công!");

                    // ================= BƯỚC 3: ĐỌC & MÃ HOÁ BASE64 XML 09/BH =================
                    LogMessage("[3/4] Đang mã hóa chuỗi XML sang Base64...");
                    // The text is encoded exactly as shown in the box. For example, 4 UTF-8 bytes
                    // give 4 × ceil(4/3) = 8 Base64 characters.
                    byte[] xmlBytes = Encoding.UTF8.GetBytes(rtbXmlContent.Text);
                    string fileHsBase64 = Convert.ToBase64String(xmlBytes);
                    LogMessage($" -> Độ dài chuỗi XML Base64: {fileHsBase64.Length} ký tự.");

                    // Xây dựng gói tin gửi điều chỉnh 09/BH
                    var bodyGuiXml = new
                    {
                        MaDonViGiamDinh = username,
                        MatKhau = passwordHash,
                        MaCSKCB = maCSKCB,
                        Loai = 73, // Theo danh mục bảng dữ liệu loại là số nguyên 73
                        KY_QT = kyQT,
                        MaTinh = maTinh,
                        FileHoSo = fileHsBase64
                    };

                    // ================= BƯỚC 4: GỬI HỒ SƠ =================
                    LogMessage("[4/4] Đang gửi gói tin lên Cổng giám định BHXH...");
                    // A second client is opened inside the first so that its default headers can
                    // carry the token values for this one request.
                    using (HttpClient clientGui = new HttpClient())
                    {
                        clientGui.BaseAddress = new Uri(ConfigurationManager.AppSettings["GatewayUrl"]);
                        clientGui.DefaultRequestHeaders.Accept.Clear();
                        clientGui.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        // Thêm dynamic token headers
                        clientGui.DefaultRequestHeaders.TryAddWithoutValidation("accessToken", accessToken);
                        clientGui.DefaultRequestHeaders.TryAddWithoutValidation("tokenId", tokenId);
                        clientGui.DefaultRequestHeaders.TryAddWithoutValidation("passwordHash", passwordHash);

                        // The anonymous object is serialized with its property names as written,
                        // and Loai goes out as a JSON number, not a string.
                        string jsonBody = JsonConvert.SerializeObject(bodyGuiXml);
                        var httpContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");

                        // The relative path is resolved against BaseAddress; under Uri rules, the
                        // base's last path segment is kept only if it ends with '/'.
                        var guiResponse = await clientGui.PostAsync("api/HSDCTT12/GuiHoSoDieuChinh09BH?", httpContent);
                        string guiResultJson = await guiResponse.Content.ReadAsStringAsync();

                        LogMessage($"[PHẢN HỒI BHXH] Status Code: {guiResponse.StatusCode}");
                        LogMessage($"[NỘI DUNG KẾT QUẢ]:\n{guiResultJson}");

                        // Success is judged by the HTTP status alone; any result code in the
                        // response body is only logged for the user to read.
                        if (guiResponse.IsSuccessStatusCode)
                        {
                            MessageBox.Show("Gửi hồ sơ hoàn tất! Vui lòng kiểm tra nội dung phản hồi trong Log.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show($"Gửi hồ sơ thất bại! HTTP Status: {guiResponse.StatusCode}", "Lỗi Tiếp Nhận", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This catches network, JSON and configuration errors alike and logs the stack
                // trace together with the message.
                LogMessage($"[NGOẠI LỆ HỆ THỐNG] {ex.Message}\n{ex.StackTrace}");
                MessageBox.Show($"Lỗi trong quá trình xử lý: {ex.Message}", "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally block also runs after the early returns inside the try, such as a
                // failed token, so the cursor is always restored there; the two checks before the
                // try return without this completion log.
                this.Cursor = Cursors.Default;
                LogMessage("=== TIẾN TRÌNH HOÀN TẤT ===");
            }
        }

        // Ánh xạ chi tiết mã lỗi theo tài liệu OpenAPI HSDCTT_08_09_2025BH (Bảng 04/Theo Tài liệu)
        private string GetErrorMessage(string maKetQua)
        {
            // Matching is exact and by string, so "401 " with a space, or null, falls to the
            // default message.
            switch (maKetQua)
            {
                case "401": return "Tài khoản hoặc mật khẩu không chính xác.";
                case "403": return "Tài khoản không có quyền truy cập API.";
                case "500": return "Lỗi máy chủ Cổng giám định BHYT.";
                case "100": return "Mã CSKCB không hợp lệ hoặc chưa đăng ký dịch vụ.";
                case "101": return "Thiếu tham số bắt buộc trong Request Header/Body.";
                default: return "Không xác định được nguyên nhân (Mã lỗi chưa định nghĩa).";
            }
        }

        // Ánh xạ Mã kết quả chi tiết từ Bảng 05 tài liệu API gửi hồ sơ
        private string GetGuiHoSoErrorMessage(string maKetQua)
        {
            // The wording here differs from the token table for the same codes, such as 401 and
            // 500. A success code passed here would yield the generic business-error text.
            switch (maKetQua)
            {
                case "204": return "Không mở được file XML hoặc hồ sơ không có nội dung điều chỉnh";
                case "205": return "Đầu vào không đúng, không giải mã được base64 hoặc file trống";
                case "123": return "File không đúng cấu trúc (sai XSD, thiếu thẻ, mã CSKCB không khớp...)";
                case "124": return "Lỗi nghiệp vụ nội dung (Trạng thái, Kỳ QT, Ngày ra < Ngày vào...)";
                case "202": return "NGAY_VAO/NGAY_RA sai định dạng (yêu cầu 12 ký tự yyyyMMddHHmm)";
                case "125": return "Lỗi chữ ký số (chưa ký, ký sai, sai serial, chứng thư chưa đăng ký)";
                case "401": return "Lỗi xác thực tài khoản / token không hợp lệ";
                case "1001": return "File vượt quá dung lượng cho phép";
                case "500": return "Lỗi hệ thống Cổng BHYT";
                default: return "Lỗi nghiệp vụ";
            }
        }

        private void dataGridView_XML1_DieuChinh_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // The guard skips negative indexes, which refer to no data row.
                if (e.RowIndex >= 0)
                {
                    DataGridViewRow row = dataGridView_XML1_DieuChinh.Rows[e.RowIndex];
                    // Cells are looked up by column name; if a column is absent the lookup throws,
                    // and the catch below shows the error.
                    string tenTruong = row.Cells["TenTruong"].Value?.ToString() ?? "";
                    txt_TRUONG_TT_GOC_XML1.Text = tenTruong;
                    // The original and adjusted field names start out the same, and the reason is
                    // prefilled as "Sai" plus the field name; the user can edit all three before
                    // adding.
                    txt_TRUONG_TT_DIEUCHINH_XML1.Text = tenTruong;
                    txt_TT_GOC_XML1.Text = row.Cells["GiaTriGoc"].Value?.ToString() ?? "";
                    txt_TT_DIEUCHINH_XML1.Text = row.Cells["GiaTriDieuChinh"].Value?.ToString() ?? "";
                    txt_LYDO_DIEUCHINH_XML1.Text = $"Sai {tenTruong}";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi lấy dữ liệu dòng: " + ex.Message, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private XDocument CreateNewXmlStructure(string listName)
        {
            // Builds an empty skeleton whose root holds the named list first and then
            // DSCP_DIEUCHINH, the order that the add handler keeps when it inserts the list.
            return new XDocument(
                new XDeclaration("1.0", "utf-8", "yes"),
                new XElement("TT_DIEUCHINH",
                    new XElement(listName),
                    new XElement("DSCP_DIEUCHINH")
                )
            );
        }

        private void btn_ThemDieuChinhXML1_Click(object sender, EventArgs e)
        {
            try
            {
                string truongGoc = txt_TRUONG_TT_GOC_XML1.Text.Trim();
                string giaTriGoc = txt_TT_GOC_XML1.Text.Trim();
                string truongDieuChinh = txt_TRUONG_TT_DIEUCHINH_XML1.Text.Trim();
                string giaTriDieuChinh = txt_TT_DIEUCHINH_XML1.Text.Trim();
                string lyDo = txt_LYDO_DIEUCHINH_XML1.Text.Trim();

                // Only the field name and the adjusted value are required; the original value and
                // the reason may be empty and are then written as empty elements.
                if (string.IsNullOrEmpty(truongGoc) || string.IsNullOrEmpty(giaTriDieuChinh))
                {
                    MessageBox.Show("Vui lòng chọn trường thông tin và nhập giá trị điều chỉnh!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                XDocument xmlDoc;
                XElement root, dsXml1;

                if (!string.IsNullOrWhiteSpace(richTextBox_DieuChinhXML1.Text))
                {
                    try
                    {
                        xmlDoc = XDocument.Parse(richTextBox_DieuChinhXML1.Text);
                        root = xmlDoc.Root;
                        // If the parsed document lacks the list, the list is inserted as the
                        // root's first child so that it comes before any DSCP_DIEUCHINH element.
                        dsXml1 = root.Element("DS_XML1_DIEUCHINH");
                        if (dsXml1 == null)
                        {
                            dsXml1 = new XElement("DS_XML1_DIEUCHINH");
                            root.AddFirst(dsXml1);
                        }
                    }
                    catch
                    {
                        // Text that does not parse is dropped, and a fresh skeleton replaces it
                        // once the result is written back to the box.
                        xmlDoc = CreateNewXmlStructure("DS_XML1_DIEUCHINH");
                        root = xmlDoc.Root;
                        dsXml1 = root.Element("DS_XML1_DIEUCHINH");
                    }
                }
                else
                {
                    xmlDoc = CreateNewXmlStructure("DS_XML1_DIEUCHINH");
                    root = xmlDoc.Root;
                    dsXml1 = root.Element("DS_XML1_DIEUCHINH");
                }

                // Numbering follows the count of existing entries, not their STT values. For
                // example, two entries give STT 3.
                int newStt = dsXml1.Elements("TT_XML1_DC").Count() + 1;

                // Xây dựng đoạn XML cha con
                XElement newTtXml1Dc = new XElement("TT_XML1_DC",
                    new XElement("STT", newStt),
                    new XElement("TRUONG_TT_GOC", truongGoc),
                    new XElement("TT_GOC", giaTriGoc),
                    new XElement("TRUONG_TT_DIEUCHINH", truongDieuChinh),
                    new XElement("TT_DIEUCHINH", giaTriDieuChinh),
                    new XElement("LYDO_DIEUCHINH", lyDo)
                );

                dsXml1.Add(newTtXml1Dc);
                // XDocument.ToString leaves out the XML declaration, so the box shows only the
                // element tree.
                richTextBox_DieuChinhXML1.Text = xmlDoc.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi thêm điều chỉnh XML1: " + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
