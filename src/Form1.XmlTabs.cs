/*
 * Builds, signs and sends adjustment records in one XML layout from a Windows Forms window. Each
 * of the three builders (XML1, XML2, XML3) reads the shared header and patient textboxes and wraps
 * them, together with a TT_DIEUCHINH block taken from an editor box, into a HOSO_DIEUCHINH_GD
 * document. It writes that document into a matching output box. The two add-buttons append
 * numbered CHIPHI entries to the XML2 or XML3 editor box, and the builders read those entries back
 * later. The signing buttons replace an output box's text with the result of KySoXml and refuse to
 * run until a builder has filled that box. SignXmlDocument2 with CreateSigningTimeObject produces
 * an RSA-SHA256 signature with a signing-time object and places it under CHUKYDONVI.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Linq;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace DieuChinhHoSoMS09
{
    public partial class Form1 : Form
    {
        // ==========================================
        // BUTTON: Tạo XML1 Điều chỉnh
        // ==========================================
        private void btn_tao_xml1_Click(object sender, EventArgs e)
        {
            // The whole build sits inside one try, so a parse error in the editor box or any other
            // failure ends with an error message box instead of an unhandled exception.
            try
            {
                // When the shared header check fails, nothing is built and the output box keeps
                // its previous text.
                if (!ValidateThongTinThuHoi()) return;

                // A new GUID on each click gives every build a new TT_HOSO Id, for example "Id-"
                // followed by the 36-character GUID text. SignXmlDocument2 later references this
                // element as "#" plus the same value.
                string id = "Id-" + Guid.NewGuid().ToString();
                string mau_so = "09/BH";
                string ma_cskcb = txt_macskcb_ThuHoi.Text.Trim();
                string nguoilapbieu = txt_NGUOILAPBIEU_ThuHoi.Text.Trim();
                string thutruong_dv = txt_THUTRUONG_DV_ThuHoi.Text.Trim();
                string ngaythangnam = txt_NGAYTHANGNAM_ThuHoi.Text.Trim();

                string xml1_id = txt_XML1_ID_ThuHoi.Text.Trim();
                string ma_lk = txt_MA_LK_ThuHoi.Text.Trim();
                string ma_bn = txt_MA_BN_ThuHoi.Text.Trim();
                string ho_ten = txt_HO_TEN_ThuHoi.Text.Trim();
                string ma_the = txt_MA_THE_ThuHoi.Text.Trim();
                string ngay_vao = txt_NGAY_VAO_ThuHoi.Text.Trim();
                string ngay_ra = txt_NGAY_RA_ThuHoi.Text.Trim();
                string ky_qt = txt_KY_QT_ThuHoi.Text.Trim();
                // The constant "2" goes into TT_XML1/TRANGTHAI, and all three builders use the
                // same value.
                string trangthai = "2";

                // Thu thập chi tiết điều chỉnh XML1 từ RichTextBoxes (dùng điều chỉnh trực tiếp, không bắt buộc)
                XElement xmlElement = null;

                // The editor box is optional. Blank or whitespace-only text selects the empty
                // skeleton below instead of parsing.
                if (!string.IsNullOrWhiteSpace(richTextBox_DieuChinhXML1.Text))
                {
                    // Parse errors here are not caught locally and fall through to the outer
                    // handler as a build failure, as in the XML2/XML3 builders.
                    XDocument doc = XDocument.Parse(richTextBox_DieuChinhXML1.Text);
                    // Two shapes are accepted: a document whose root is TT_DIEUCHINH, or any
                    // document with a TT_DIEUCHINH somewhere below its root.
                    if (doc.Root.Name.LocalName == "TT_DIEUCHINH")
                    {
                        xmlElement = doc.Root;
                    }
                    else
                    {
                        // If no TT_DIEUCHINH exists anywhere, xmlElement stays null. LINQ to XML
                        // ignores null content, so TT_HOSO is then built without any TT_DIEUCHINH
                        // block. The XML2 and XML3 builders fall back to a skeleton in that case
                        // instead.
                        xmlElement = doc.Descendants("TT_DIEUCHINH").FirstOrDefault();
                    }
                }
                else
                {
                    // The default block holds an empty DS_XML1_DIEUCHINH list and an empty
                    // DSCP_DIEUCHINH list.
                    xmlElement = new XElement("TT_DIEUCHINH",
                        new XElement("DS_XML1_DIEUCHINH"),
                        new XElement("DSCP_DIEUCHINH")
                    );
                }

                // Tạo mẫu XML XML1 điều chỉnh
                XDocument doc1 = new XDocument(
                    new XDeclaration("1.0", "utf-8", null),
                    new XElement("HOSO_DIEUCHINH_GD",
                        new XElement("TT_HOSO",
                            new XAttribute("Id", id),
                            new XElement("TT_MAU",
                                new XElement("MAU_SO", mau_so),
                                new XElement("MA_CSKCB", ma_cskcb),
                                new XElement("NGUOILAPBIEU", nguoilapbieu),
                                new XElement("THUTRUONG_DV", thutruong_dv),
                                new XElement("NGAYTHANGNAM", ngaythangnam)
                            ),
                            new XElement("TT_XML1",
                                new XElement("XML1_ID", xml1_id),
                                new XElement("MA_LK", ma_lk),
                                new XElement("MA_BN", ma_bn),
                                new XElement("HO_TEN", ho_ten),
                                new XElement("MA_THE", ma_the),
                                new XElement("NGAY_VAO", ngay_vao),
                                new XElement("NGAY_RA", ngay_ra),
                                new XElement("KY_QT", ky_qt),
                                new XElement("TRANGTHAI", trangthai)
                            ),
                            xmlElement
                        )
                    )
                );

                // XDocument.ToString leaves out the declaration even though an XDeclaration was
                // given, so the header is prepended by hand. The box then holds the complete text
                // that the signing button reads.
                string xmlHeader = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                richTextBox_XML1DieuChinh_FULL.Text = xmlHeader + System.Environment.NewLine + doc1.ToString();

                MessageBox.Show("Tạo hồ sơ XML1 điều chỉnh thành công!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi ghép và tạo file XML1: " + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // ==========================================
        // BUTTON: Ký số XML1 Điều chỉnh
        // ==========================================
        private void btn_KySoXML1_Click(object sender, EventArgs e)
        {
            // This guard stops signing when no XML1 record has been built yet.
            if (string.IsNullOrWhiteSpace(richTextBox_XML1DieuChinh_FULL.Text))
            {
                MessageBox.Show("Chưa có nội dung XML1 điều chỉnh để ký số! Vui lòng bấm 'Tạo XML' trước.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The wait cursor is reset in finally even if KySoXml throws. Any exception itself is
            // not caught in this handler.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The box is overwritten with whatever KySoXml returns, so pressing the button
                // again passes the already-processed text back into KySoXml.
                richTextBox_XML1DieuChinh_FULL.Text = KySoXml(richTextBox_XML1DieuChinh_FULL.Text);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        // ==========================================
        // BUTTON: Gửi XML1 Điều chỉnh LÊN PHẦN MỀM BẢO HIỂM
        // ==========================================
        private async void btn_gui_XML1_Click(object sender, EventArgs e)
        {
            // The box text is taken as it stands, whether or not it was built or signed. This
            // handler does not check it before sending.
            string xmlContent = richTextBox_XML1DieuChinh_FULL.Text;

            // The button stays disabled during the await, so a second click cannot start another
            // send while the first is pending. The finally block re-enables it after success,
            // failure or an exception.
            btn_gui_XML1.Enabled = false;
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // GuiHoSo09BH_Async reports the outcome as a bool, and only true moves the user to
                // the XML ALL tab.
                bool isSuccess = await GuiHoSo09BH_Async(xmlContent);
                if (isSuccess)
                {
                    // Chuyển tới tab XML ALL nếu có thành công
                    tabControlMain.SelectedTab = tabPageXML_ALL;
                }
            }
            finally
            {
                btn_gui_XML1.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Appends one CHIPHI entry to DSCP_DIEUCHINH inside the XML2 editor box and writes the
        /// whole block back to that box. Repeated clicks therefore accumulate entries, which
        /// btn_tao_xml2_Click later embeds in the full record.
        /// </summary>
        private void btn_ThemDieuChinhXML2_Click(object sender, EventArgs e)
        {
            try
            {
                string truong_goc = txt_TRUONG_TT_GOC_XML2.Text.Trim();
                string tt_goc = txt_TT_GOC_XML2.Text.Trim();
                string truong_dc = txt_TRUONG_TT_DIEUCHINH_XML2.Text.Trim();
                string tt_dc = txt_TT_DIEUCHINH_XML2.Text.Trim();
                string lydo_dc = txt_LYDO_DIEUCHINH_XML2.Text.Trim();

                // Values for other required XML2 elements
                string sobang_xml = "2";
                // ID_CP is always written as an empty element.
                string id_cp = "";
                string stt_xml = txt_STT_XML_XML2?.Text.Trim() ?? "";
                string ngay_yl = txt_NGAY_YL_XML2?.Text.Trim() ?? "";
                string trangthai = "2";
                // This reads the same textbox as lydo_dc, so the LYDO and LYDO_DIEUCHINH elements
                // carry identical text.
                string lydo_cudc = txt_LYDO_DIEUCHINH_XML2?.Text.Trim() ?? "";
                string tuchoi = "0";

                // Only the original field name and the new value are required. The original value,
                // new field name and reason may be empty.
                if (string.IsNullOrEmpty(truong_goc) || string.IsNullOrEmpty(tt_dc))
                {
                    MessageBox.Show("Vui lòng chọn trường thông tin và nhập giá trị điều chỉnh!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Lấy XElement của TT_DIEUCHINH từ textbox và thêm thẻ <CHIPHI>
                XDocument doc;
                XElement root;
                XElement dscpElement;
                
                // Existing editor text is parsed first so new entries are added after earlier
                // ones. If the text cannot be parsed, the inner catch starts a fresh structure,
                // and the unparseable text is gone once the box is rewritten.
                if (!string.IsNullOrWhiteSpace(richTextBox_DieuChinhXML2.Text))
                {
                    try
                    {
                        doc = XDocument.Parse(richTextBox_DieuChinhXML2.Text);
                        root = doc.Root; // This is <TT_DIEUCHINH>
                        // DSCP_DIEUCHINH is looked up only as a direct child of the root. If it is
                        // missing, it is created and appended to the root.
                        dscpElement = root.Element("DSCP_DIEUCHINH");
                        if (dscpElement == null)
                        {
                            dscpElement = new XElement("DSCP_DIEUCHINH");
                            root.Add(dscpElement);
                        }
                    }
                    catch
                    {
                        // The next line reads DSCP_DIEUCHINH straight from the new root with no
                        // null check, so this structure must contain it. Otherwise the Count call
                        // below throws and the outer handler shows the error.
                        doc = CreateNewXmlStructure("DSCP_DIEUCHINH");
                        root = doc.Root;
                        dscpElement = root.Element("DSCP_DIEUCHINH");
                    }
                }
                else
                {
                    doc = CreateNewXmlStructure("DSCP_DIEUCHINH");
                    root = doc.Root;
                    dscpElement = root.Element("DSCP_DIEUCHINH");
                }

                // Numbering continues from the current count. With two CHIPHI entries already
                // present, the new entry gets STT 3. An entry removed by hand from the middle
                // leaves a gap or a duplicate number.
                int stt = dscpElement.Elements("CHIPHI").Count() + 1;

                XElement chiPhiElement = new XElement("CHIPHI",
                    new XElement("STT", stt),
                    new XElement("SOBANG_XML", sobang_xml),
                    new XElement("ID_CP", id_cp),
                    new XElement("STT_XML", stt_xml),
                    new XElement("NGAY_YL", ngay_yl),
                    new XElement("TRANGTHAI", trangthai),
                    new XElement("TRUONG_TT_GOC", truong_goc),
                    new XElement("TT_GOC", tt_goc),
                    new XElement("LYDO", lydo_cudc),
                    new XElement("TUCHOI", tuchoi),
                    new XElement("TRUONG_TT_DIEUCHINH", truong_dc),
                    new XElement("TT_DIEUCHINH", tt_dc),
                    new XElement("LYDO_DIEUCHINH", lydo_dc)
                );

                dscpElement.Add(chiPhiElement);
                // XDocument.ToString writes no declaration. The builder re-parses this text and
                // accepts a root named TT_DIEUCHINH.
                richTextBox_DieuChinhXML2.Text = doc.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi thêm điều chỉnh chi phí XML2: " + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Does the same job as the XML2 add-button, but reads the XML3 textboxes and editor box
        /// and writes SOBANG_XML "3".
        /// </summary>
        private void btn_ThemDieuChinhXML3_Click(object sender, EventArgs e)
        {
            try
            {
                string truong_goc = txt_TRUONG_TT_GOC_XML3.Text.Trim();
                string tt_goc = txt_TT_GOC_XML3.Text.Trim();
                string truong_dc = txt_TRUONG_TT_DIEUCHINH_XML3.Text.Trim();
                string tt_dc = txt_TT_DIEUCHINH_XML3.Text.Trim();
                string lydo_dc = txt_LYDO_DIEUCHINH_XML3.Text.Trim();

                // Values for other required XML3 elements
                string sobang_xml = "3";
                string id_cp = "";
                string stt_xml = txt_STT_XML_XML3?.Text.Trim() ?? "";
                string ngay_yl = txt_NGAY_YL_XML3?.Text.Trim() ?? "";
                string trangthai = "2";
                // As in the XML2 handler, this uses the same textbox as lydo_dc, so LYDO repeats
                // LYDO_DIEUCHINH.
                string lydo_cudc = txt_LYDO_DIEUCHINH_XML3?.Text.Trim() ?? "";
                string tuchoi = "0";

                if (string.IsNullOrEmpty(truong_goc) || string.IsNullOrEmpty(tt_dc))
                {
                    MessageBox.Show("Vui lòng chọn trường thông tin và nhập giá trị điều chỉnh!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Lấy XElement của TT_DIEUCHINH từ textbox và thêm thẻ <CHIPHI>
                XDocument doc;
                XElement root;
                XElement dscpElement;
                
                // Unparseable editor text is replaced by a fresh structure here too, so its
                // previous content is not kept.
                if (!string.IsNullOrWhiteSpace(richTextBox_DieuChinhXML3.Text))
                {
                    try
                    {
                        doc = XDocument.Parse(richTextBox_DieuChinhXML3.Text);
                        root = doc.Root; // This is <TT_DIEUCHINH>
                        dscpElement = root.Element("DSCP_DIEUCHINH");
                        if (dscpElement == null)
                        {
                            dscpElement = new XElement("DSCP_DIEUCHINH");
                            root.Add(dscpElement);
                        }
                    }
                    catch
                    {
                        doc = CreateNewXmlStructure("DSCP_DIEUCHINH");
                        root = doc.Root;
                        dscpElement = root.Element("DSCP_DIEUCHINH");
                    }
                }
                else
                {
                    doc = CreateNewXmlStructure("DSCP_DIEUCHINH");
                    root = doc.Root;
                    dscpElement = root.Element("DSCP_DIEUCHINH");
                }

                // Example: an editor box holding no CHIPHI gives STT 1. A box holding four gives
                // STT 5.
                int stt = dscpElement.Elements("CHIPHI").Count() + 1;

                XElement chiPhiElement = new XElement("CHIPHI",
                    new XElement("STT", stt),
                    new XElement("SOBANG_XML", sobang_xml),
                    new XElement("ID_CP", id_cp),
                    new XElement("STT_XML", stt_xml),
                    new XElement("NGAY_YL", ngay_yl),
                    new XElement("TRANGTHAI", trangthai),
                    new XElement("TRUONG_TT_GOC", truong_goc),
                    new XElement("TT_GOC", tt_goc),
                    new XElement("LYDO", lydo_cudc),
                    new XElement("TUCHOI", tuchoi),
                    new XElement("TRUONG_TT_DIEUCHINH", truong_dc),
                    new XElement("TT_DIEUCHINH", tt_dc),
                    new XElement("LYDO_DIEUCHINH", lydo_dc)
                );

                dscpElement.Add(chiPhiElement);
                // The updated block goes back into the XML3 editor box, where btn_tao_xml3_Click
                // picks it up.
                richTextBox_DieuChinhXML3.Text = doc.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi thêm điều chỉnh chi phí XML3: " + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the full XML2 record from the same header fields as XML1. It differs in three
        /// ways: the text is trimmed before parsing, empty DSCP_DIEUCHINH elements are removed, and
        /// the skeleton is used whenever no TT_DIEUCHINH is found.
        /// </summary>
        private void btn_tao_xml2_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateThongTinThuHoi()) return;

                string id = "Id-" + Guid.NewGuid().ToString();
                string mau_so = "09/BH";
                string ma_cskcb = txt_macskcb_ThuHoi.Text.Trim();
                string nguoilapbieu = txt_NGUOILAPBIEU_ThuHoi.Text.Trim();
                string thutruong_dv = txt_THUTRUONG_DV_ThuHoi.Text.Trim();
                string ngaythangnam = txt_NGAYTHANGNAM_ThuHoi.Text.Trim();

                string xml1_id = txt_XML1_ID_ThuHoi.Text.Trim();
                string ma_lk = txt_MA_LK_ThuHoi.Text.Trim();
                string ma_bn = txt_MA_BN_ThuHoi.Text.Trim();
                string ho_ten = txt_HO_TEN_ThuHoi.Text.Trim();
                string ma_the = txt_MA_THE_ThuHoi.Text.Trim();
                string ngay_vao = txt_NGAY_VAO_ThuHoi.Text.Trim();
                string ngay_ra = txt_NGAY_RA_ThuHoi.Text.Trim();
                string ky_qt = txt_KY_QT_ThuHoi.Text.Trim();
                string trangthai = "2";

                // Thu thập chi tiết điều chỉnh XML2 từ RichTextBoxes (dùng điều chỉnh trực tiếp, không bắt buộc)
                XElement xmlElement = null;

                if (!string.IsNullOrWhiteSpace(richTextBox_DieuChinhXML2.Text))
                {
                    // Unparseable text aborts the build instead of leaving the adjustments out.
                    // Trimmed first so leading blank lines before the declaration do not make
                    // Parse fail.
                    XDocument doc = XDocument.Parse(richTextBox_DieuChinhXML2.Text.Trim());
                    // Root is checked for null before its name is read. If it is neither
                    // TT_DIEUCHINH nor contains one, xmlElement stays null and the skeleton below
                    // is used.
                    if (doc.Root != null && doc.Root.Name.LocalName == "TT_DIEUCHINH")
                    {
                        xmlElement = doc.Root;
                    }
                    else if (doc.Root != null)
                    {
                        xmlElement = doc.Descendants("TT_DIEUCHINH").FirstOrDefault();
                    }

                    // Dọn dẹp các thẻ <DSCP_DIEUCHINH /> rỗng do trình soạn thảo tự động tạo thừa
                    if (xmlElement != null)
                    {
                        // ToList takes a snapshot first, because removing elements while the lazy
                        // Elements query is still being enumerated would disturb the iteration.
                        // Example: an empty DSCP_DIEUCHINH element is removed, while one holding a
                        // CHIPHI child is kept.
                        var emptyNodes = xmlElement.Elements("DSCP_DIEUCHINH")
                                                   .Where(x => !x.HasElements && string.IsNullOrWhiteSpace(x.Value))
                                                   .ToList();
                        foreach (var node in emptyNodes)
                        {
                            node.Remove();
                        }
                    }
                }

                // This one fallback covers both a blank editor box and parsed text with no
                // TT_DIEUCHINH in it.
                if (xmlElement == null)
                {
                    xmlElement = new XElement("TT_DIEUCHINH",
                        new XElement("DS_XML2_DIEUCHINH"),
                        new XElement("DSCP_DIEUCHINH")
                    );
                }

                // Tạo mẫu XML XML2 điều chỉnh hoàn trả/bổ sung
                XDocument doc2 = new XDocument(
                    new XDeclaration("1.0", "utf-8", null),
                    new XElement("HOSO_DIEUCHINH_GD",
                        new XElement("TT_HOSO",
                            new XAttribute("Id", id),
                            new XElement("TT_MAU",
                                new XElement("MAU_SO", mau_so),
                                new XElement("MA_CSKCB", ma_cskcb),
                                new XElement("NGUOILAPBIEU", nguoilapbieu),
                                new XElement("THUTRUONG_DV", thutruong_dv),
                                new XElement("NGAYTHANGNAM", ngaythangnam)
                            ),
                            new XElement("TT_XML1",
                                new XElement("XML1_ID", xml1_id),
                                new XElement("MA_LK", ma_lk),
                                new XElement("MA_BN", ma_bn),
                                new XElement("HO_TEN", ho_ten),
                                new XElement("MA_THE", ma_the),
                                new XElement("NGAY_VAO", ngay_vao),
                                new XElement("NGAY_RA", ngay_ra),
                                new XElement("KY_QT", ky_qt),
                                new XElement("TRANGTHAI", trangthai)
                            ),
                            xmlElement
                        )
                    )
                );

                // Unlike the XML1 and XML3 builders, no declaration line is prepended here, so
                // this box holds the document without an XML header.
                richTextBox_XML2DieuChinh_FULL.Text = doc2.ToString();
                MessageBox.Show("Tạo hồ sơ XML2 điều chỉnh thành công!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi ghép và tạo file XML2: " + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the full XML3 record in the same way as the XML2 builder, but reads the XML3
        /// editor box and uses a DS_XML3_DIEUCHINH skeleton list.
        /// </summary>
        private void btn_tao_xml3_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateThongTinThuHoi()) return;

                string id = "Id-" + Guid.NewGuid().ToString();
                string mau_so = "09/BH";
                string ma_cskcb = txt_macskcb_ThuHoi.Text.Trim();
                string nguoilapbieu = txt_NGUOILAPBIEU_ThuHoi.Text.Trim();
                string thutruong_dv = txt_THUTRUONG_DV_ThuHoi.Text.Trim();
                string ngaythangnam = txt_NGAYTHANGNAM_ThuHoi.Text.Trim();

                string xml1_id = txt_XML1_ID_ThuHoi.Text.Trim();
                string ma_lk = txt_MA_LK_ThuHoi.Text.Trim();
                string ma_bn = txt_MA_BN_ThuHoi.Text.Trim();
                string ho_ten = txt_HO_TEN_ThuHoi.Text.Trim();
                string ma_the = txt_MA_THE_ThuHoi.Text.Trim();
                string ngay_vao = txt_NGAY_VAO_ThuHoi.Text.Trim();
                string ngay_ra = txt_NGAY_RA_ThuHoi.Text.Trim();
                string ky_qt = txt_KY_QT_ThuHoi.Text.Trim();
                string trangthai = "2";

                // Thu thập chi tiết điều chỉnh XML3 từ RichTextBoxes (dùng điều chỉnh trực tiếp, không bắt buộc)
                XElement xmlElement = null;

                if (!string.IsNullOrWhiteSpace(richTextBox_DieuChinhXML3.Text))
                {
                    // A parse error propagates to the outer catch and aborts the build, leaving
                    // the output box unchanged.
                    XDocument doc = XDocument.Parse(richTextBox_DieuChinhXML3.Text.Trim());
                    if (doc.Root != null && doc.Root.Name.LocalName == "TT_DIEUCHINH")
                    {
                        xmlElement = doc.Root;
                    }
                    else if (doc.Root != null)
                    {
                        xmlElement = doc.Descendants("TT_DIEUCHINH").FirstOrDefault();
                    }

                    // Dọn dẹp các thẻ <DSCP_DIEUCHINH /> rỗng do trình soạn thảo tự động tạo thừa
                    if (xmlElement != null)
                    {
                        // The list is materialised before any node is removed, for the same reason
                        // as in the XML2 builder.
                        var emptyNodes = xmlElement.Elements("DSCP_DIEUCHINH")
                                                   .Where(x => !x.HasElements && string.IsNullOrWhiteSpace(x.Value))
                                                   .ToList();
                        foreach (var node in emptyNodes)
                        {
                            node.Remove();
                        }
                    }
                }

                if (xmlElement == null)
                {
                    xmlElement = new XElement("TT_DIEUCHINH",
                        new XElement("DS_XML3_DIEUCHINH"),
                        new XElement("DSCP_DIEUCHINH")
                    );
                }

                // Tạo mẫu XML XML3 điều chỉnh thuốc, DVKT, VTYT hoàn trả/bổ sung
                XDocument doc3 = new XDocument(
                    new XDeclaration("1.0", "utf-8", null),
                    new XElement("HOSO_DIEUCHINH_GD",
                        new XElement("TT_HOSO",
                            new XAttribute("Id", id),
                            new XElement("TT_MAU",
                                new XElement("MAU_SO", mau_so),
                                new XElement("MA_CSKCB", ma_cskcb),
                                new XElement("NGUOILAPBIEU", nguoilapbieu),
                                new XElement("THUTRUONG_DV", thutruong_dv),
                                new XElement("NGAYTHANGNAM", ngaythangnam)
                            ),
                            new XElement("TT_XML1",
                                new XElement("XML1_ID", xml1_id),
                                new XElement("MA_LK", ma_lk),
                                new XElement("MA_BN", ma_bn),
                                new XElement("HO_TEN", ho_ten),
                                new XElement("MA_THE", ma_the),
                                new XElement("NGAY_VAO", ngay_vao),
                                new XElement("NGAY_RA", ngay_ra),
                                new XElement("KY_QT", ky_qt),
                                new XElement("TRANGTHAI", trangthai)
                            ),
                            xmlElement
                        )
                    )
                );

                // The declaration is prepended by hand because XDocument.ToString omits it.
                string xmlHeader = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                richTextBox_XML3DieuChinh_FULL.Text = xmlHeader + System.Environment.NewLine + doc3.ToString();

                MessageBox.Show("Tạo hồ sơ XML3 điều chỉnh thành công!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi ghép và tạo file XML3: " + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // ==========================================
        // CÁC HÀM KÝ SỐ HỒ SƠ (SIGNATURE)
        // ==========================================
        // Chữ ký CHUKYDONVI-<Id> được gắn vào thẻ <CHUKYDONVI> và gồm 2 tham chiếu:
        // 1. Tham chiếu trực tiếp đến Id thẻ <TT_HOSO>.
        // 2. Tham chiếu đến đối tượng Object-CHUKYDONVI-<Id> chứa SignatureProperty với <SigningTime>.
        public string SignXmlDocument2(string rawXml, X509Certificate2 cert)
        {
            // PreserveWhitespace keeps the loaded formatting, so the digest is computed over the
            // same whitespace that OuterXml returns at the end. A verifier reading the returned
            // text then sees the same nodes.
            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = true; 
            doc.LoadXml(rawXml);

            // The first TT_HOSO anywhere in the document is signed. Any further TT_HOSO elements
            // are not referenced.
            XmlElement hosoElement = doc.SelectSingleNode("//TT_HOSO") as XmlElement;
            if (hosoElement == null) throw new Exception("Không tìm thấy thẻ TT_HOSO trong XML.");

            // The Id attribute is the anchor for the first reference. Without it there is nothing
            // to point "#" at, so the method throws before any signing work.
            string id = hosoElement.GetAttribute("Id");
            if (string.IsNullOrEmpty(id)) throw new Exception("Thẻ TT_HOSO thiếu thuộc tính Id.");

            SignedXml signedXml = new SignedXml(doc);
            // The certificate must carry an RSA private key. The public part travels in KeyInfo
            // below.
            signedXml.SigningKey = cert.GetRSAPrivateKey();

            // --- REFERENCE 1 ---
            Reference reference1 = new Reference();
            reference1.Uri = "#" + id;

            // The enveloped-signature transform drops the Signature element from the digested
            // content, so placing the signature inside the referenced element does not change its
            // own digest. C14N then normalises the content before hashing with SHA-256.
            reference1.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            reference1.AddTransform(new XmlDsigC14NTransform());
            reference1.DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256";
            signedXml.AddReference(reference1);

            // --- REFERENCE 2: đối tượng SigningTime ---
            string objectId = "Object-CHUKYDONVI-" + id;
            // The signing-time object must be added before ComputeSignature so that its digest for
            // the second reference can be computed.
            signedXml.AddObject(CreateSigningTimeObject(objectId));

            Reference reference2 = new Reference();
            // This reference has no transforms. It covers the Object element with the matching Id
            // that AddObject puts into the Signature.
            reference2.Uri = "#" + objectId; 
            reference2.DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256";
            signedXml.AddReference(reference2);

            // --- SIGNATURE CONFIG ---
            signedXml.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
            // RSA-SHA256 signs the SignedInfo after it has been canonicalised with inclusive C14N
            // 1.0 without comments.
            signedXml.SignedInfo.CanonicalizationMethod = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315";

            // --- KEY INFO ---
            KeyInfo keyInfo = new KeyInfo();
            // Embedding the certificate lets a receiver verify the signature without obtaining the
            // key separately.
            keyInfo.AddClause(new KeyInfoX509Data(cert));
            signedXml.KeyInfo = keyInfo;

            // --- COMPUTE ---
            signedXml.ComputeSignature();

            XmlElement xmlDigitalSignature = signedXml.GetXml();
            // The Id is set after signing, because the Signature element itself lies outside both
            // references. It must equal the Target written by CreateSigningTimeObject: for Id
            // "Id-abc", both are "CHUKYDONVI-Id-abc".
            xmlDigitalSignature.SetAttribute("Id", "CHUKYDONVI-" + id);

            // --- APPEND TO CHUKYDONVI ---
            XmlNode chuKyDonViNode = doc.SelectSingleNode("//CHUKYDONVI");
            // An existing CHUKYDONVI anywhere in the document is reused. Otherwise one is created
            // as the last child of the document element, next to TT_HOSO.
            if (chuKyDonViNode == null)
            {
                chuKyDonViNode = doc.CreateElement("CHUKYDONVI");
                doc.DocumentElement.AppendChild(chuKyDonViNode);
            }
            // GetXml returns an element owned by another XmlDocument. ImportNode copies it into
            // doc, since AppendChild rejects nodes from a different owner document.
            chuKyDonViNode.AppendChild(doc.ImportNode(xmlDigitalSignature, true));

            // OuterXml keeps the preserved whitespace and any declaration present in rawXml.
            return doc.OuterXml;
        }

        /// <summary>
        /// Wraps a SigningTime inside SignatureProperties into a DataObject with the given Id. The
        /// property's Target and Id are derived by stripping the "Object-CHUKYDONVI-" prefix back
        /// off objectId.
        /// </summary>
        private System.Security.Cryptography.Xml.DataObject CreateSigningTimeObject(string objectId)
        {
            XmlDocument docProp = new XmlDocument();
            XmlElement signingTime = docProp.CreateElement("SigningTime");
            // The signing time is taken in UTC when the object is built, to whole seconds, with a
            // literal T separator and Z suffix.
            signingTime.InnerText = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");

            XmlElement oneSignatureProp = docProp.CreateElement("SignatureProperty");
            // Example: objectId "Object-CHUKYDONVI-Id-abc" gives Target "#CHUKYDONVI-Id-abc" and
            // Id "SignatureProperty-Id-abc". The Target matches the Signature Id set in
            // SignXmlDocument2.
            oneSignatureProp.SetAttribute("Target", "#CHUKYDONVI-" + objectId.Replace("Object-CHUKYDONVI-", ""));
            oneSignatureProp.SetAttribute("Id", "SignatureProperty-" + objectId.Replace("Object-CHUKYDONVI-", ""));
            oneSignatureProp.AppendChild(signingTime);

            XmlElement signatureProps = docProp.CreateElement("SignatureProperties");
            signatureProps.AppendChild(oneSignatureProp);

            System.Security.Cryptography.Xml.DataObject obj = new System.Security.Cryptography.Xml.DataObject();
            obj.Id = objectId;
            // DataObject.Data takes an XmlNodeList. SelectNodes(".") yields a list holding only
            // the SignatureProperties element itself.
            obj.Data = signatureProps.SelectNodes(".");

            return obj;
        }

        // ==========================================
        // BUTTON: Ký số XML2 Điều chỉnh
        // ==========================================
        private void btn_KySoXML2_Click(object sender, EventArgs e)
        {
            // Signing needs a built XML2 record in the output box, so an empty or whitespace-only
            // box is rejected.
            if (string.IsNullOrWhiteSpace(richTextBox_XML2DieuChinh_FULL.Text))
            {
                MessageBox.Show("Chưa có nội dung XML2 điều chỉnh để ký số! Vui lòng bấm 'Tạo XML' trước.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The signed result replaces the unsigned text in the same box, as in the XML1
                // signing handler. An exception from KySoXml is not caught here, but the finally
                // block still resets the cursor.
                richTextBox_XML2DieuChinh_FULL.Text = KySoXml(richTextBox_XML2DieuChinh_FULL.Text);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
    }
}
