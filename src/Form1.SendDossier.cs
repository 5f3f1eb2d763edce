/*
 * Sends an XML document to a gateway in two HTTP calls. The first form-posts the username and the
 * hashed password to get a token. The second posts a JSON body that carries the XML as Base64,
 * with the token values added as request headers. Every step and server reply is written through
 * LogMessage, and failures also appear in a message box. The method returns true only when the
 * second call gets a success status. Failed input checks, token failures and exceptions all return
 * false.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace DieuChinhHoSoMS09
{
    public partial class Form1 : Form
    {
        // =====================================================================================
        // LUỒNG TRIỂN KHAI CHÍNH NGẦM GỬI HỒ SƠ MẪU 09 (XML) TỚI HỆ THỐNG GIÁM ĐỊNH BHXH
        // =====================================================================================
        private async Task<bool> GuiHoSo09BH_Async(string xmlContent)
        {
            // Clearing first means that when an input check below fails, its warning is the only
            // line left in the result box.
            richTextBox_Ket_Qua.Clear();
            if (string.IsNullOrWhiteSpace(xmlContent))
            {
                LogMessage("[CẢNH BÁO] Chưa có nội dung XML để gửi!");
                MessageBox.Show("Chưa có nội dung XML để gửi!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Every field is trimmed, so a password with leading or trailing spaces is hashed
            // without them.
            string username = txt_username.Text.Trim();
            string rawPassword = txt_password.Text.Trim();
            string maCSKCB = txt_macskcb_ThuHoi.Text.Trim();
            string kyQT = txt_KY_QT_ThuHoi.Text.Trim();
            string maTinh = txt_maTinh_ThuHoi.Text.Trim();

            // Only these three fields are required; kyQT and maTinh can be sent empty.
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(rawPassword) || string.IsNullOrEmpty(maCSKCB))
            {
                LogMessage("[LỖI] Nhập thiếu Username, Password hoặc Mã CSKCB.");
                MessageBox.Show("Vui lòng nhập đầy đủ Username, Password và Mã CSKCB!", "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Any exception in the steps below ends in the catch and returns false. Examples are a
            // missing GatewayUrl setting (the Uri constructor throws on null), a network error or
            // unreadable JSON.
            try
            {
                LogMessage("=== BẮT ĐẦU TIẾN TRÌNH GỬI HỒ SƠ 09/BH ===");

                // 1. Mã hóa mật khẩu MD5
                string passwordHash = GetMd5Hash(rawPassword);
                // The same hash is later sent in three places: the token form, the JSON body and a
                // header.
                LogMessage("[1/4] Đã mã hóa MD5 Mật khẩu.");

                // 2. Kích hoạt giao thức mạng TLS 1.2 bảo mật cho C#
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                LogMessage($"[2/4] Đang kết nối Cổng BHXH lấy Token (User: {username})...");
                // The using block disposes the client on every exit, including the early returns
                // inside it.
                using (HttpClient client = new HttpClient())
                {
                    // The relative paths below are resolved against this base. If the configured
                    // URL has no trailing slash, its last path segment is replaced rather than
                    // extended.
                    client.BaseAddress = new Uri(ConfigurationManager.AppSettings["GatewayUrl"]);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    var tokenParams = new Dictionary<string, string>
                    {
                        { "username", username },
                        { "password", passwordHash }
                    };
                    var contentToken = new FormUrlEncodedContent(tokenParams);
                    // Unlike the second call, the token request sends form fields, not JSON.
                    var tokenResponse = await client.PostAsync("api/token/take/", contentToken);
                    string tokenJson = await tokenResponse.Content.ReadAsStringAsync();

                    // A non-success status stops here and the raw body is logged; the body is only
                    // parsed on success.
                    if (!tokenResponse.IsSuccessStatusCode)
                    {
                        LogMessage($"[LỖI TOKEN] HTTP Code: {tokenResponse.StatusCode}\n{tokenJson}");
                        MessageBox.Show($"Lấy Token thất bại! Status: {tokenResponse.StatusCode}", "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // The body is parsed dynamically. Comparing maKetQua as a string accepts both
                    // 200 and "200" from the server. A missing field yields null through the ?.
                    // chain instead of throwing.
                    dynamic tokenData = JsonConvert.DeserializeObject(tokenJson);
                    string maKetQua = tokenData?.maKetQua?.ToString();

                    // Xử lý an toàn chống lỗi Exception khi Server trả các mã lỗi dạng chuỗi
                    if (maKetQua != "200" || tokenData?.APIKey == null)
                    {
                        LogMessage("[LỖI TOKEN] Trả về mã lỗi: " + maKetQua + "\nChi tiết: " + tokenJson);
                        string noiDungLoi = GetErrorMessage(maKetQua);
                        MessageBox.Show("Lấy Token thất bại!\n\nMã lỗi: " + maKetQua + "\nChi tiết: " + noiDungLoi, "Lỗi kết nối BHYT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // The check above only ensures that APIKey exists, so either value can still
                    // be null here.
                    string accessToken = tokenData.APIKey.access_token;
                    string tokenId = tokenData.APIKey.id_token;

                    LogMessage("[THÀNH CÔNG] Lấy Token thành công!");

                    // 3. Mã hóa XML UTF-8 sang Base64
                    LogMessage("[3/4] Đang mã hóa chuỗi XML sang Base64...");
                    // The XML goes out as UTF-8 bytes. For example, "<a/>" is 4 bytes, which
                    // becomes 8 Base64 characters (4 × ceil(4/3)).
                    byte[] xmlBytes = Encoding.UTF8.GetBytes(xmlContent);
                    string fileHsBase64 = Convert.ToBase64String(xmlBytes);
                    LogMessage($" -> Độ dài chuỗi XML Base64: {fileHsBase64.Length} ký tự.");

                    // Gói dữ liệu JSON theo Model GuiHoSoDieuChinh09BH trong tài liệu hướng dẫn
                    var bodyGuiXml = new
                    {
                        username = username,
                        password_hash = passwordHash,
                        ma_cskcb = maCSKCB,
                        ma_loai_kcb = 73,
                        ky_qt = kyQT,
                        ma_tinh = maTinh,
                        file_hs = fileHsBase64
                    };

                    // 4. Bắn POST gửi hồ sơ lên Cổng BHXH
                    LogMessage("[4/4] Đang gửi gói tin lên Cổng giám định BHXH...");
                    // A second client is used so the token headers apply only to the submit call.
                    using (HttpClient clientGui = new HttpClient())
                    {
                        clientGui.BaseAddress = new Uri(ConfigurationManager.AppSettings["GatewayUrl"]);
                        clientGui.DefaultRequestHeaders.Accept.Clear();
                        clientGui.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                        // TryAddWithoutValidation skips header format checks, and its bool result
                        // is ignored.
                        clientGui.DefaultRequestHeaders.TryAddWithoutValidation("accessToken", accessToken);
                        clientGui.DefaultRequestHeaders.TryAddWithoutValidation("tokenId", tokenId);
                        clientGui.DefaultRequestHeaders.TryAddWithoutValidation("passwordHash", passwordHash);

                        // JSON keys match the anonymous property names exactly, and ma_loai_kcb is
                        // serialized as a number, not a string.
                        string jsonBody = JsonConvert.SerializeObject(bodyGuiXml);
                        var httpContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");

                        var guiResponse = await clientGui.PostAsync("api/HSDCTT12/GuiHoSoDieuChinh09BH?", httpContent);
                        string guiResultJson = await guiResponse.Content.ReadAsStringAsync();

                        LogMessage($"[PHẢN HỒI BHXH] Status Code: {guiResponse.StatusCode}");
                        LogMessage($"[NỘI DUNG KẾT QUẢ]:\n{guiResultJson}");

                        // Only the HTTP status decides the result. A success status whose JSON
                        // body reports a rejection still returns true, and that body is visible
                        // only in the log.
                        if (guiResponse.IsSuccessStatusCode)
                        {
                            MessageBox.Show("Gửi hồ sơ hoàn tất! Vui lòng kiểm tra nội dung phản hồi trong Log.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return true;
                        }
                        else
                        {
                            MessageBox.Show($"Gửi hồ sơ thất bại! HTTP Status: {guiResponse.StatusCode}", "Lỗi Tiếp Nhận", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The stack trace is logged, but the message box shows only the exception message.
                LogMessage($"[NGOẠI LỆ HỆ THỐNG] {ex.Message}\n{ex.StackTrace}");
                MessageBox.Show($"Lỗi trong quá trình xử lý: {ex.Message}", "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // This runs after every return inside the try, so each run that passed the input
                // checks logs a closing line.
                LogMessage("=== TIẾN TRÌNH HOÀN TẤT ===");
            }
        }
    }
}
