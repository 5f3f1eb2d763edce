using System.Windows.Forms;

namespace DieuChinhHoSoMS09
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageThongTin = new System.Windows.Forms.TabPage();
            this.tabPageXML1 = new System.Windows.Forms.TabPage();
            this.tabPageXML2 = new System.Windows.Forms.TabPage();
            this.tabPageXML3 = new System.Windows.Forms.TabPage();
            this.tabPageXML_ALL = new System.Windows.Forms.TabPage();
            this.tabPageThietLap = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_macskcb_ThuHoi = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_KY_QT_ThuHoi = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_maTinh_ThuHoi = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_NGUOILAPBIEU_ThuHoi = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_THUTRUONG_DV_ThuHoi = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_NGAYTHANGNAM_ThuHoi = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_XML1_ID_ThuHoi = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_MA_LK_ThuHoi = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_MA_BN_ThuHoi = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_HO_TEN_ThuHoi = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_MA_THE_ThuHoi = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_NGAY_VAO_ThuHoi = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_NGAY_RA_ThuHoi = new System.Windows.Forms.TextBox();
            this.btn_tao_xml_ThuHoi = new System.Windows.Forms.Button();
            this.btn_TaoVaKyXml = new System.Windows.Forms.Button();
            this.btn_GuiThuHoi = new System.Windows.Forms.Button();
            this.btn_luu_xml_dieuchinh = new System.Windows.Forms.Button();
            this.rtbXmlContent = new System.Windows.Forms.RichTextBox();
            this.dataGridView_XML1_DieuChinh = new DataGridView();
            this.TenTruong = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GiaTriGoc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GiaTriDieuChinh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_TRUONG_TT_GOC_XML1 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_TT_GOC_XML1 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txt_TRUONG_TT_DIEUCHINH_XML1 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txt_TT_DIEUCHINH_XML1 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txt_LYDO_DIEUCHINH_XML1 = new System.Windows.Forms.TextBox();
            this.btn_ThemDieuChinhXML1 = new System.Windows.Forms.Button();
            this.btn_tao_xml1 = new System.Windows.Forms.Button();
            this.btn_KySoXML1 = new System.Windows.Forms.Button();
            this.btn_gui_XML1 = new System.Windows.Forms.Button();
            this.richTextBox_DieuChinhXML1 = new System.Windows.Forms.RichTextBox();
            this.richTextBox_XML1DieuChinh_FULL = new System.Windows.Forms.RichTextBox();
            this.dataGridView_XML2_DieuChinh = new DataGridView();
            this.TenTruong_XML2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GiaTriGoc_XML2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GiaTriDieuChinh_XML2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label20 = new System.Windows.Forms.Label();
            this.txt_TRUONG_TT_GOC_XML2 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txt_TT_GOC_XML2 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txt_TRUONG_TT_DIEUCHINH_XML2 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txt_TT_DIEUCHINH_XML2 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txt_LYDO_DIEUCHINH_XML2 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txt_STT_XML_XML2 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txt_NGAY_YL_XML2 = new System.Windows.Forms.TextBox();
            this.btn_ThemDieuChinhXML2 = new System.Windows.Forms.Button();
            this.btn_tao_xml2 = new System.Windows.Forms.Button();
            this.btn_KySoXML2 = new System.Windows.Forms.Button();
            this.btn_gui_XML2 = new System.Windows.Forms.Button();
            this.richTextBox_DieuChinhXML2 = new System.Windows.Forms.RichTextBox();
            this.richTextBox_XML2DieuChinh_FULL = new System.Windows.Forms.RichTextBox();
            this.dataGridView_XML3_DieuChinh = new DataGridView();
            this.TenTruong_XML3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GiaTriGoc_XML3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GiaTriDieuChinh_XML3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label27 = new System.Windows.Forms.Label();
            this.txt_TRUONG_TT_GOC_XML3 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txt_TT_GOC_XML3 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txt_TRUONG_TT_DIEUCHINH_XML3 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txt_TT_DIEUCHINH_XML3 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txt_LYDO_DIEUCHINH_XML3 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txt_STT_XML_XML3 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txt_NGAY_YL_XML3 = new System.Windows.Forms.TextBox();
            this.btn_ThemDieuChinhXML3 = new System.Windows.Forms.Button();
            this.btn_tao_xml3 = new System.Windows.Forms.Button();
            this.btn_KySoXML3 = new System.Windows.Forms.Button();
            this.btn_gui_XML3 = new System.Windows.Forms.Button();
            this.richTextBox_DieuChinhXML3 = new System.Windows.Forms.RichTextBox();
            this.richTextBox_XML3DieuChinh_FULL = new System.Windows.Forms.RichTextBox();
            this.btn_tao_xml_all = new System.Windows.Forms.Button();
            this.btn_KySoXML_All = new System.Windows.Forms.Button();
            this.btn_gui_XML_All = new System.Windows.Forms.Button();
            this.label34 = new System.Windows.Forms.Label();
            this.richTextBox_XML_ALL = new System.Windows.Forms.RichTextBox();
            this.richTextBox_Ket_Qua = new System.Windows.Forms.RichTextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txt_token = new System.Windows.Forms.TextBox();
            this.btn_nap_token = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.txt_username = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txt_password = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtTenNhanVien = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtUUid = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtSerial = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtClientSecret = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.btn_luu_thietlap = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.lbl_ngay_het_han = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.lbl_so_ngay_con_lai = new System.Windows.Forms.Label();
            this.label_ver = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.buttonHuongDan = new System.Windows.Forms.Button();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.pictureBox_QR = new System.Windows.Forms.PictureBox();
            this.tabControlMain.SuspendLayout();
            this.tabPageThongTin.SuspendLayout();
            this.tabPageXML1.SuspendLayout();
            this.tabPageXML2.SuspendLayout();
            this.tabPageXML3.SuspendLayout();
            this.tabPageXML_ALL.SuspendLayout();
            this.tabPageThietLap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_XML1_DieuChinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_XML2_DieuChinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_XML3_DieuChinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_QR)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(1200, 760);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Controls.Add(this.tabPageThongTin);
            this.tabControlMain.Controls.Add(this.tabPageXML1);
            this.tabControlMain.Controls.Add(this.tabPageXML2);
            this.tabControlMain.Controls.Add(this.tabPageXML3);
            this.tabControlMain.Controls.Add(this.tabPageXML_ALL);
            this.tabControlMain.Controls.Add(this.tabPageThietLap);
            // 
            // tabPageThongTin
            // 
            this.tabPageThongTin.Location = new System.Drawing.Point(4, 22);
            this.tabPageThongTin.Name = "tabPageThongTin";
            this.tabPageThongTin.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageThongTin.Size = new System.Drawing.Size(1192, 734);
            this.tabPageThongTin.TabIndex = 0;
            this.tabPageThongTin.Text = "Thông tin hồ sơ";
            this.tabPageThongTin.UseVisualStyleBackColor = true;
            this.tabPageThongTin.Controls.Add(this.label2);
            this.tabPageThongTin.Controls.Add(this.txt_macskcb_ThuHoi);
            this.tabPageThongTin.Controls.Add(this.label3);
            this.tabPageThongTin.Controls.Add(this.txt_KY_QT_ThuHoi);
            this.tabPageThongTin.Controls.Add(this.label4);
            this.tabPageThongTin.Controls.Add(this.txt_maTinh_ThuHoi);
            this.tabPageThongTin.Controls.Add(this.label5);
            this.tabPageThongTin.Controls.Add(this.txt_NGUOILAPBIEU_ThuHoi);
            this.tabPageThongTin.Controls.Add(this.label6);
            this.tabPageThongTin.Controls.Add(this.txt_THUTRUONG_DV_ThuHoi);
            this.tabPageThongTin.Controls.Add(this.label7);
            this.tabPageThongTin.Controls.Add(this.txt_NGAYTHANGNAM_ThuHoi);
            this.tabPageThongTin.Controls.Add(this.label8);
            this.tabPageThongTin.Controls.Add(this.txt_XML1_ID_ThuHoi);
            this.tabPageThongTin.Controls.Add(this.label9);
            this.tabPageThongTin.Controls.Add(this.txt_MA_LK_ThuHoi);
            this.tabPageThongTin.Controls.Add(this.label10);
            this.tabPageThongTin.Controls.Add(this.txt_MA_BN_ThuHoi);
            this.tabPageThongTin.Controls.Add(this.label11);
            this.tabPageThongTin.Controls.Add(this.txt_HO_TEN_ThuHoi);
            this.tabPageThongTin.Controls.Add(this.label12);
            this.tabPageThongTin.Controls.Add(this.txt_MA_THE_ThuHoi);
            this.tabPageThongTin.Controls.Add(this.label13);
            this.tabPageThongTin.Controls.Add(this.txt_NGAY_VAO_ThuHoi);
            this.tabPageThongTin.Controls.Add(this.label14);
            this.tabPageThongTin.Controls.Add(this.txt_NGAY_RA_ThuHoi);
            this.tabPageThongTin.Controls.Add(this.btn_tao_xml_ThuHoi);
            this.tabPageThongTin.Controls.Add(this.btn_TaoVaKyXml);
            this.tabPageThongTin.Controls.Add(this.btn_GuiThuHoi);
            this.tabPageThongTin.Controls.Add(this.btn_luu_xml_dieuchinh);
            this.tabPageThongTin.Controls.Add(this.rtbXmlContent);
            // 
            // tabPageXML1
            // 
            this.tabPageXML1.Location = new System.Drawing.Point(4, 22);
            this.tabPageXML1.Name = "tabPageXML1";
            this.tabPageXML1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageXML1.Size = new System.Drawing.Size(1192, 734);
            this.tabPageXML1.TabIndex = 1;
            this.tabPageXML1.Text = "XML1 điều chỉnh";
            this.tabPageXML1.UseVisualStyleBackColor = true;
            this.tabPageXML1.Controls.Add(this.dataGridView_XML1_DieuChinh);
            this.tabPageXML1.Controls.Add(this.label15);
            this.tabPageXML1.Controls.Add(this.txt_TRUONG_TT_GOC_XML1);
            this.tabPageXML1.Controls.Add(this.label16);
            this.tabPageXML1.Controls.Add(this.txt_TT_GOC_XML1);
            this.tabPageXML1.Controls.Add(this.label17);
            this.tabPageXML1.Controls.Add(this.txt_TRUONG_TT_DIEUCHINH_XML1);
            this.tabPageXML1.Controls.Add(this.label18);
            this.tabPageXML1.Controls.Add(this.txt_TT_DIEUCHINH_XML1);
            this.tabPageXML1.Controls.Add(this.label19);
            this.tabPageXML1.Controls.Add(this.txt_LYDO_DIEUCHINH_XML1);
            this.tabPageXML1.Controls.Add(this.btn_ThemDieuChinhXML1);
            this.tabPageXML1.Controls.Add(this.btn_tao_xml1);
            this.tabPageXML1.Controls.Add(this.btn_KySoXML1);
            this.tabPageXML1.Controls.Add(this.btn_gui_XML1);
            this.tabPageXML1.Controls.Add(this.richTextBox_DieuChinhXML1);
            this.tabPageXML1.Controls.Add(this.richTextBox_XML1DieuChinh_FULL);
            // 
            // tabPageXML2
            // 
            this.tabPageXML2.Location = new System.Drawing.Point(4, 22);
            this.tabPageXML2.Name = "tabPageXML2";
            this.tabPageXML2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageXML2.Size = new System.Drawing.Size(1192, 734);
            this.tabPageXML2.TabIndex = 2;
            this.tabPageXML2.Text = "XML2 điều chỉnh";
            this.tabPageXML2.UseVisualStyleBackColor = true;
            this.tabPageXML2.Controls.Add(this.dataGridView_XML2_DieuChinh);
            this.tabPageXML2.Controls.Add(this.label20);
            this.tabPageXML2.Controls.Add(this.txt_TRUONG_TT_GOC_XML2);
            this.tabPageXML2.Controls.Add(this.label21);
            this.tabPageXML2.Controls.Add(this.txt_TT_GOC_XML2);
            this.tabPageXML2.Controls.Add(this.label22);
            this.tabPageXML2.Controls.Add(this.txt_TRUONG_TT_DIEUCHINH_XML2);
            this.tabPageXML2.Controls.Add(this.label23);
            this.tabPageXML2.Controls.Add(this.txt_TT_DIEUCHINH_XML2);
            this.tabPageXML2.Controls.Add(this.label24);
            this.tabPageXML2.Controls.Add(this.txt_LYDO_DIEUCHINH_XML2);
            this.tabPageXML2.Controls.Add(this.label25);
            this.tabPageXML2.Controls.Add(this.txt_STT_XML_XML2);
            this.tabPageXML2.Controls.Add(this.label26);
            this.tabPageXML2.Controls.Add(this.txt_NGAY_YL_XML2);
            this.tabPageXML2.Controls.Add(this.btn_ThemDieuChinhXML2);
            this.tabPageXML2.Controls.Add(this.btn_tao_xml2);
            this.tabPageXML2.Controls.Add(this.btn_KySoXML2);
            this.tabPageXML2.Controls.Add(this.btn_gui_XML2);
            this.tabPageXML2.Controls.Add(this.richTextBox_DieuChinhXML2);
            this.tabPageXML2.Controls.Add(this.richTextBox_XML2DieuChinh_FULL);
            // 
            // tabPageXML3
            // 
            this.tabPageXML3.Location = new System.Drawing.Point(4, 22);
            this.tabPageXML3.Name = "tabPageXML3";
            this.tabPageXML3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageXML3.Size = new System.Drawing.Size(1192, 734);
            this.tabPageXML3.TabIndex = 3;
            this.tabPageXML3.Text = "XML3 điều chỉnh";
            this.tabPageXML3.UseVisualStyleBackColor = true;
            this.tabPageXML3.Controls.Add(this.dataGridView_XML3_DieuChinh);
            this.tabPageXML3.Controls.Add(this.label27);
            this.tabPageXML3.Controls.Add(this.txt_TRUONG_TT_GOC_XML3);
            this.tabPageXML3.Controls.Add(this.label28);
            this.tabPageXML3.Controls.Add(this.txt_TT_GOC_XML3);
            this.tabPageXML3.Controls.Add(this.label29);
            this.tabPageXML3.Controls.Add(this.txt_TRUONG_TT_DIEUCHINH_XML3);
            this.tabPageXML3.Controls.Add(this.label30);
            this.tabPageXML3.Controls.Add(this.txt_TT_DIEUCHINH_XML3);
            this.tabPageXML3.Controls.Add(this.label31);
            this.tabPageXML3.Controls.Add(this.txt_LYDO_DIEUCHINH_XML3);
            this.tabPageXML3.Controls.Add(this.label32);
            this.tabPageXML3.Controls.Add(this.txt_STT_XML_XML3);
            this.tabPageXML3.Controls.Add(this.label33);
            this.tabPageXML3.Controls.Add(this.txt_NGAY_YL_XML3);
            this.tabPageXML3.Controls.Add(this.btn_ThemDieuChinhXML3);
            this.tabPageXML3.Controls.Add(this.btn_tao_xml3);
            this.tabPageXML3.Controls.Add(this.btn_KySoXML3);
            this.tabPageXML3.Controls.Add(this.btn_gui_XML3);
            this.tabPageXML3.Controls.Add(this.richTextBox_DieuChinhXML3);
            this.tabPageXML3.Controls.Add(this.richTextBox_XML3DieuChinh_FULL);
            // 
            // tabPageXML_ALL
            // 
            this.tabPageXML_ALL.Location = new System.Drawing.Point(4, 22);
            this.tabPageXML_ALL.Name = "tabPageXML_ALL";
            this.tabPageXML_ALL.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageXML_ALL.Size = new System.Drawing.Size(1192, 734);
            this.tabPageXML_ALL.TabIndex = 4;
            this.tabPageXML_ALL.Text = "XML ALL";
            this.tabPageXML_ALL.UseVisualStyleBackColor = true;
            this.tabPageXML_ALL.Controls.Add(this.btn_tao_xml_all);
            this.tabPageXML_ALL.Controls.Add(this.btn_KySoXML_All);
            this.tabPageXML_ALL.Controls.Add(this.btn_gui_XML_All);
            this.tabPageXML_ALL.Controls.Add(this.label34);
            this.tabPageXML_ALL.Controls.Add(this.richTextBox_XML_ALL);
            this.tabPageXML_ALL.Controls.Add(this.richTextBox_Ket_Qua);
            // 
            // tabPageThietLap
            // 
            this.tabPageThietLap.Location = new System.Drawing.Point(4, 22);
            this.tabPageThietLap.Name = "tabPageThietLap";
            this.tabPageThietLap.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageThietLap.Size = new System.Drawing.Size(1192, 734);
            this.tabPageThietLap.TabIndex = 5;
            this.tabPageThietLap.Text = "Thiết lập - Bản quyền";
            this.tabPageThietLap.UseVisualStyleBackColor = true;
            this.tabPageThietLap.Controls.Add(this.label35);
            this.tabPageThietLap.Controls.Add(this.txt_token);
            this.tabPageThietLap.Controls.Add(this.btn_nap_token);
            this.tabPageThietLap.Controls.Add(this.label36);
            this.tabPageThietLap.Controls.Add(this.txt_username);
            this.tabPageThietLap.Controls.Add(this.label37);
            this.tabPageThietLap.Controls.Add(this.txt_password);
            this.tabPageThietLap.Controls.Add(this.label38);
            this.tabPageThietLap.Controls.Add(this.txtTenNhanVien);
            this.tabPageThietLap.Controls.Add(this.label39);
            this.tabPageThietLap.Controls.Add(this.txtUser);
            this.tabPageThietLap.Controls.Add(this.label40);
            this.tabPageThietLap.Controls.Add(this.txtPass);
            this.tabPageThietLap.Controls.Add(this.label41);
            this.tabPageThietLap.Controls.Add(this.txtUUid);
            this.tabPageThietLap.Controls.Add(this.label42);
            this.tabPageThietLap.Controls.Add(this.txtSerial);
            this.tabPageThietLap.Controls.Add(this.label43);
            this.tabPageThietLap.Controls.Add(this.txtClientSecret);
            this.tabPageThietLap.Controls.Add(this.label44);
            this.tabPageThietLap.Controls.Add(this.txtClientId);
            this.tabPageThietLap.Controls.Add(this.btn_luu_thietlap);
            this.tabPageThietLap.Controls.Add(this.label1);
            this.tabPageThietLap.Controls.Add(this.label45);
            this.tabPageThietLap.Controls.Add(this.lbl_ngay_het_han);
            this.tabPageThietLap.Controls.Add(this.label46);
            this.tabPageThietLap.Controls.Add(this.lbl_so_ngay_con_lai);
            this.tabPageThietLap.Controls.Add(this.label_ver);
            this.tabPageThietLap.Controls.Add(this.btnUpdate);
            this.tabPageThietLap.Controls.Add(this.buttonHuongDan);
            this.tabPageThietLap.Controls.Add(this.btnOpenFile);
            this.tabPageThietLap.Controls.Add(this.pictureBox_QR);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 18);
            this.label2.Name = "label2";
            this.label2.TabIndex = 0;
            this.label2.Text = "Mã CSKCB";
            // 
            // txt_macskcb_ThuHoi
            // 
            this.txt_macskcb_ThuHoi.Location = new System.Drawing.Point(155, 15);
            this.txt_macskcb_ThuHoi.Name = "txt_macskcb_ThuHoi";
            this.txt_macskcb_ThuHoi.Size = new System.Drawing.Size(250, 20);
            this.txt_macskcb_ThuHoi.TabIndex = 1;
            this.txt_macskcb_ThuHoi.TextChanged += new System.EventHandler(this.txt_macskcb_ThuHoi_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 48);
            this.label3.Name = "label3";
            this.label3.TabIndex = 2;
            this.label3.Text = "Kỳ quyết toán";
            // 
            // txt_KY_QT_ThuHoi
            // 
            this.txt_KY_QT_ThuHoi.Location = new System.Drawing.Point(155, 45);
            this.txt_KY_QT_ThuHoi.Name = "txt_KY_QT_ThuHoi";
            this.txt_KY_QT_ThuHoi.Size = new System.Drawing.Size(250, 20);
            this.txt_KY_QT_ThuHoi.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 78);
            this.label4.Name = "label4";
            this.label4.TabIndex = 4;
            this.label4.Text = "Mã tỉnh";
            // 
            // txt_maTinh_ThuHoi
            // 
            this.txt_maTinh_ThuHoi.Location = new System.Drawing.Point(155, 75);
            this.txt_maTinh_ThuHoi.Name = "txt_maTinh_ThuHoi";
            this.txt_maTinh_ThuHoi.Size = new System.Drawing.Size(250, 20);
            this.txt_maTinh_ThuHoi.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 108);
            this.label5.Name = "label5";
            this.label5.TabIndex = 6;
            this.label5.Text = "Người lập biểu";
            // 
            // txt_NGUOILAPBIEU_ThuHoi
            // 
            this.txt_NGUOILAPBIEU_ThuHoi.Location = new System.Drawing.Point(155, 105);
            this.txt_NGUOILAPBIEU_ThuHoi.Name = "txt_NGUOILAPBIEU_ThuHoi";
            this.txt_NGUOILAPBIEU_ThuHoi.Size = new System.Drawing.Size(250, 20);
            this.txt_NGUOILAPBIEU_ThuHoi.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 138);
            this.label6.Name = "label6";
            this.label6.TabIndex = 8;
            this.label6.Text = "Thủ trưởng đơn vị";
            // 
            // txt_THUTRUONG_DV_ThuHoi
            // 
            this.txt_THUTRUONG_DV_ThuHoi.Location = new System.Drawing.Point(155, 135);
            this.txt_THUTRUONG_DV_ThuHoi.Name = "txt_THUTRUONG_DV_ThuHoi";
            this.txt_THUTRUONG_DV_ThuHoi.Size = new System.Drawing.Size(250, 20);
            this.txt_THUTRUONG_DV_ThuHoi.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 168);
            this.label7.Name = "label7";
            this.label7.TabIndex = 10;
            this.label7.Text = "Ngày lập (yyyyMMdd)";
            // 
            // txt_NGAYTHANGNAM_ThuHoi
            // 
            this.txt_NGAYTHANGNAM_ThuHoi.Location = new System.Drawing.Point(155, 165);
            this.txt_NGAYTHANGNAM_ThuHoi.Name = "txt_NGAYTHANGNAM_ThuHoi";
            this.txt_NGAYTHANGNAM_ThuHoi.Size = new System.Drawing.Size(250, 20);
            this.txt_NGAYTHANGNAM_ThuHoi.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(440, 18);
            this.label8.Name = "label8";
            this.label8.TabIndex = 12;
            this.label8.Text = "XML1 ID";
            // 
            // txt_XML1_ID_ThuHoi
            // 
            this.txt_XML1_ID_ThuHoi.Location = new System.Drawing.Point(620, 15);
            this.txt_XML1_ID_ThuHoi.Name = "txt_XML1_ID_ThuHoi";
            this.txt_XML1_ID_ThuHoi.Size = new System.Drawing.Size(250, 20);
            this.txt_XML1_ID_ThuHoi.TabIndex = 13;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(440, 48);
            this.label9.Name = "label9";
            this.label9.TabIndex = 14;
            this.label9.Text = "Mã liên kết";
            // 
            // txt_MA_LK_ThuHoi
            // 
            this.txt_MA_LK_ThuHoi.Location = new System.Drawing.Point(620, 45);
            this.txt_MA_LK_ThuHoi.Name = "txt_MA_LK_ThuHoi";
            this.txt_MA_LK_ThuHoi.Size = new System.Drawing.Size(250, 20);
            this.txt_MA_LK_ThuHoi.TabIndex = 15;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(440, 78);
            this.label10.Name = "label10";
            this.label10.TabIndex = 16;
            this.label10.Text = "Mã bệnh nhân";
            // 
            // txt_MA_BN_ThuHoi
            // 
            this.txt_MA_BN_ThuHoi.Location = new System.Drawing.Point(620, 75);
            this.txt_MA_BN_ThuHoi.Name = "txt_MA_BN_ThuHoi";
            this.txt_MA_BN_ThuHoi.Size = new System.Drawing.Size(250, 20);
            this.txt_MA_BN_ThuHoi.TabIndex = 17;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(440, 108);
            this.label11.Name = "label11";
            this.label11.TabIndex = 18;
            this.label11.Text = "Họ tên bệnh nhân";
            // 
            // txt_HO_TEN_ThuHoi
            // 
            this.txt_HO_TEN_ThuHoi.Location = new System.Drawing.Point(620, 105);
            this.txt_HO_TEN_ThuHoi.Name = "txt_HO_TEN_ThuHoi";
            this.txt_HO_TEN_ThuHoi.Size = new System.Drawing.Size(250, 20);
            this.txt_HO_TEN_ThuHoi.TabIndex = 19;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(440, 138);
            this.label12.Name = "label12";
            this.label12.TabIndex = 20;
            this.label12.Text = "Mã thẻ BHYT";
            // 
            // txt_MA_THE_ThuHoi
            // 
            this.txt_MA_THE_ThuHoi.Location = new System.Drawing.Point(620, 135);
            this.txt_MA_THE_ThuHoi.Name = "txt_MA_THE_ThuHoi";
            this.txt_MA_THE_ThuHoi.Size = new System.Drawing.Size(250, 20);
            this.txt_MA_THE_ThuHoi.TabIndex = 21;
            this.txt_MA_THE_ThuHoi.TextChanged += new System.EventHandler(this.txt_MA_THE_ThuHoi_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(440, 168);
            this.label13.Name = "label13";
            this.label13.TabIndex = 22;
            this.label13.Text = "Ngày vào (yyyyMMddHHmm)";
            // 
            // txt_NGAY_VAO_ThuHoi
            // 
            this.txt_NGAY_VAO_ThuHoi.Location = new System.Drawing.Point(620, 165);
            this.txt_NGAY_VAO_ThuHoi.Name = "txt_NGAY_VAO_ThuHoi";
            this.txt_NGAY_VAO_ThuHoi.Size = new System.Drawing.Size(250, 20);
            this.txt_NGAY_VAO_ThuHoi.TabIndex = 23;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(440, 198);
            this.label14.Name = "label14";
            this.label14.TabIndex = 24;
            this.label14.Text = "Ngày ra (yyyyMMddHHmm)";
            // 
            // txt_NGAY_RA_ThuHoi
            // 
            this.txt_NGAY_RA_ThuHoi.Location = new System.Drawing.Point(620, 195);
            this.txt_NGAY_RA_ThuHoi.Name = "txt_NGAY_RA_ThuHoi";
            this.txt_NGAY_RA_ThuHoi.Size = new System.Drawing.Size(250, 20);
            this.txt_NGAY_RA_ThuHoi.TabIndex = 25;
            // 
            // btn_tao_xml_ThuHoi
            // 
            this.btn_tao_xml_ThuHoi.Location = new System.Drawing.Point(15, 230);
            this.btn_tao_xml_ThuHoi.Name = "btn_tao_xml_ThuHoi";
            this.btn_tao_xml_ThuHoi.Size = new System.Drawing.Size(170, 27);
            this.btn_tao_xml_ThuHoi.TabIndex = 26;
            this.btn_tao_xml_ThuHoi.Text = "Tạo && ký XML thu hồi";
            this.btn_tao_xml_ThuHoi.UseVisualStyleBackColor = true;
            this.btn_tao_xml_ThuHoi.Click += new System.EventHandler(this.btn_tao_xml_ThuHoi_Click);
            // 
            // btn_TaoVaKyXml
            // 
            this.btn_TaoVaKyXml.Location = new System.Drawing.Point(195, 230);
            this.btn_TaoVaKyXml.Name = "btn_TaoVaKyXml";
            this.btn_TaoVaKyXml.Size = new System.Drawing.Size(170, 27);
            this.btn_TaoVaKyXml.TabIndex = 27;
            this.btn_TaoVaKyXml.Text = "Ký XML tổng hợp";
            this.btn_TaoVaKyXml.UseVisualStyleBackColor = true;
            this.btn_TaoVaKyXml.Click += new System.EventHandler(this.btn_TaoVaKyXml_Click);
            // 
            // btn_GuiThuHoi
            // 
            this.btn_GuiThuHoi.Location = new System.Drawing.Point(375, 230);
            this.btn_GuiThuHoi.Name = "btn_GuiThuHoi";
            this.btn_GuiThuHoi.Size = new System.Drawing.Size(170, 27);
            this.btn_GuiThuHoi.TabIndex = 28;
            this.btn_GuiThuHoi.Text = "Gửi hồ sơ";
            this.btn_GuiThuHoi.UseVisualStyleBackColor = true;
            this.btn_GuiThuHoi.Click += new System.EventHandler(this.btn_GuiThuHoi_Click);
            // 
            // btn_luu_xml_dieuchinh
            // 
            this.btn_luu_xml_dieuchinh.Location = new System.Drawing.Point(555, 230);
            this.btn_luu_xml_dieuchinh.Name = "btn_luu_xml_dieuchinh";
            this.btn_luu_xml_dieuchinh.Size = new System.Drawing.Size(170, 27);
            this.btn_luu_xml_dieuchinh.TabIndex = 29;
            this.btn_luu_xml_dieuchinh.Text = "Lưu file XML";
            this.btn_luu_xml_dieuchinh.UseVisualStyleBackColor = true;
            this.btn_luu_xml_dieuchinh.Click += new System.EventHandler(this.btn_luu_xml_dieuchinh_Click);
            // 
            // rtbXmlContent
            // 
            this.rtbXmlContent.Font = new System.Drawing.Font("Courier New", 9F);
            this.rtbXmlContent.Location = new System.Drawing.Point(15, 265);
            this.rtbXmlContent.Name = "rtbXmlContent";
            this.rtbXmlContent.Size = new System.Drawing.Size(1160, 455);
            this.rtbXmlContent.TabIndex = 30;
            this.rtbXmlContent.Text = "";
            // 
            // dataGridView_XML1_DieuChinh
            // 
            this.dataGridView_XML1_DieuChinh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_XML1_DieuChinh.Location = new System.Drawing.Point(10, 10);
            this.dataGridView_XML1_DieuChinh.Name = "dataGridView_XML1_DieuChinh";
            this.dataGridView_XML1_DieuChinh.Size = new System.Drawing.Size(570, 245);
            this.dataGridView_XML1_DieuChinh.TabIndex = 0;
            this.dataGridView_XML1_DieuChinh.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_XML1_DieuChinh_RowHeaderMouseClick);
            this.dataGridView_XML1_DieuChinh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TenTruong,
            this.GiaTriGoc,
            this.GiaTriDieuChinh});
            // 
            // TenTruong
            // 
            this.TenTruong.HeaderText = "Tên trường";
            this.TenTruong.Name = "TenTruong";
            this.TenTruong.Width = 170;
            // 
            // GiaTriGoc
            // 
            this.GiaTriGoc.HeaderText = "Giá trị gốc";
            this.GiaTriGoc.Name = "GiaTriGoc";
            this.GiaTriGoc.Width = 170;
            // 
            // GiaTriDieuChinh
            // 
            this.GiaTriDieuChinh.HeaderText = "Giá trị điều chỉnh";
            this.GiaTriDieuChinh.Name = "GiaTriDieuChinh";
            this.GiaTriDieuChinh.Width = 170;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(595, 13);
            this.label15.Name = "label15";
            this.label15.TabIndex = 1;
            this.label15.Text = "Trường TT gốc";
            // 
            // txt_TRUONG_TT_GOC_XML1
            // 
            this.txt_TRUONG_TT_GOC_XML1.Location = new System.Drawing.Point(745, 10);
            this.txt_TRUONG_TT_GOC_XML1.Name = "txt_TRUONG_TT_GOC_XML1";
            this.txt_TRUONG_TT_GOC_XML1.Size = new System.Drawing.Size(420, 20);
            this.txt_TRUONG_TT_GOC_XML1.TabIndex = 2;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(595, 43);
            this.label16.Name = "label16";
            this.label16.TabIndex = 3;
            this.label16.Text = "Giá trị gốc";
            // 
            // txt_TT_GOC_XML1
            // 
            this.txt_TT_GOC_XML1.Location = new System.Drawing.Point(745, 40);
            this.txt_TT_GOC_XML1.Name = "txt_TT_GOC_XML1";
            this.txt_TT_GOC_XML1.Size = new System.Drawing.Size(420, 20);
            this.txt_TT_GOC_XML1.TabIndex = 4;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(595, 73);
            this.label17.Name = "label17";
            this.label17.TabIndex = 5;
            this.label17.Text = "Trường TT điều chỉnh";
            // 
            // txt_TRUONG_TT_DIEUCHINH_XML1
            // 
            this.txt_TRUONG_TT_DIEUCHINH_XML1.Location = new System.Drawing.Point(745, 70);
            this.txt_TRUONG_TT_DIEUCHINH_XML1.Name = "txt_TRUONG_TT_DIEUCHINH_XML1";
            this.txt_TRUONG_TT_DIEUCHINH_XML1.Size = new System.Drawing.Size(420, 20);
            this.txt_TRUONG_TT_DIEUCHINH_XML1.TabIndex = 6;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(595, 103);
            this.label18.Name = "label18";
            this.label18.TabIndex = 7;
            this.label18.Text = "Giá trị điều chỉnh";
            // 
            // txt_TT_DIEUCHINH_XML1
            // 
            this.txt_TT_DIEUCHINH_XML1.Location = new System.Drawing.Point(745, 100);
            this.txt_TT_DIEUCHINH_XML1.Name = "txt_TT_DIEUCHINH_XML1";
            this.txt_TT_DIEUCHINH_XML1.Size = new System.Drawing.Size(420, 20);
            this.txt_TT_DIEUCHINH_XML1.TabIndex = 8;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(595, 133);
            this.label19.Name = "label19";
            this.label19.TabIndex = 9;
            this.label19.Text = "Lý do điều chỉnh";
            // 
            // txt_LYDO_DIEUCHINH_XML1
            // 
            this.txt_LYDO_DIEUCHINH_XML1.Location = new System.Drawing.Point(745, 130);
            this.txt_LYDO_DIEUCHINH_XML1.Name = "txt_LYDO_DIEUCHINH_XML1";
            this.txt_LYDO_DIEUCHINH_XML1.Size = new System.Drawing.Size(420, 20);
            this.txt_LYDO_DIEUCHINH_XML1.TabIndex = 10;
            // 
            // btn_ThemDieuChinhXML1
            // 
            this.btn_ThemDieuChinhXML1.Location = new System.Drawing.Point(10, 265);
            this.btn_ThemDieuChinhXML1.Name = "btn_ThemDieuChinhXML1";
            this.btn_ThemDieuChinhXML1.Size = new System.Drawing.Size(150, 27);
            this.btn_ThemDieuChinhXML1.TabIndex = 11;
            this.btn_ThemDieuChinhXML1.Text = "Thêm điều chỉnh";
            this.btn_ThemDieuChinhXML1.UseVisualStyleBackColor = true;
            this.btn_ThemDieuChinhXML1.Click += new System.EventHandler(this.btn_ThemDieuChinhXML1_Click);
            // 
            // btn_tao_xml1
            // 
            this.btn_tao_xml1.Location = new System.Drawing.Point(170, 265);
            this.btn_tao_xml1.Name = "btn_tao_xml1";
            this.btn_tao_xml1.Size = new System.Drawing.Size(150, 27);
            this.btn_tao_xml1.TabIndex = 12;
            this.btn_tao_xml1.Text = "Tạo XML1";
            this.btn_tao_xml1.UseVisualStyleBackColor = true;
            this.btn_tao_xml1.Click += new System.EventHandler(this.btn_tao_xml1_Click);
            // 
            // btn_KySoXML1
            // 
            this.btn_KySoXML1.Location = new System.Drawing.Point(330, 265);
            this.btn_KySoXML1.Name = "btn_KySoXML1";
            this.btn_KySoXML1.Size = new System.Drawing.Size(150, 27);
            this.btn_KySoXML1.TabIndex = 13;
            this.btn_KySoXML1.Text = "Ký số";
            this.btn_KySoXML1.UseVisualStyleBackColor = true;
            this.btn_KySoXML1.Click += new System.EventHandler(this.btn_KySoXML1_Click);
            // 
            // btn_gui_XML1
            // 
            this.btn_gui_XML1.Location = new System.Drawing.Point(490, 265);
            this.btn_gui_XML1.Name = "btn_gui_XML1";
            this.btn_gui_XML1.Size = new System.Drawing.Size(150, 27);
            this.btn_gui_XML1.TabIndex = 14;
            this.btn_gui_XML1.Text = "Gửi hồ sơ";
            this.btn_gui_XML1.UseVisualStyleBackColor = true;
            this.btn_gui_XML1.Click += new System.EventHandler(this.btn_gui_XML1_Click);
            // 
            // richTextBox_DieuChinhXML1
            // 
            this.richTextBox_DieuChinhXML1.Font = new System.Drawing.Font("Courier New", 9F);
            this.richTextBox_DieuChinhXML1.Location = new System.Drawing.Point(10, 300);
            this.richTextBox_DieuChinhXML1.Name = "richTextBox_DieuChinhXML1";
            this.richTextBox_DieuChinhXML1.Size = new System.Drawing.Size(570, 420);
            this.richTextBox_DieuChinhXML1.TabIndex = 15;
            this.richTextBox_DieuChinhXML1.Text = "";
            // 
            // richTextBox_XML1DieuChinh_FULL
            // 
            this.richTextBox_XML1DieuChinh_FULL.Font = new System.Drawing.Font("Courier New", 9F);
            this.richTextBox_XML1DieuChinh_FULL.Location = new System.Drawing.Point(595, 300);
            this.richTextBox_XML1DieuChinh_FULL.Name = "richTextBox_XML1DieuChinh_FULL";
            this.richTextBox_XML1DieuChinh_FULL.Size = new System.Drawing.Size(580, 420);
            this.richTextBox_XML1DieuChinh_FULL.TabIndex = 16;
            this.richTextBox_XML1DieuChinh_FULL.Text = "";
            // 
            // dataGridView_XML2_DieuChinh
            // 
            this.dataGridView_XML2_DieuChinh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_XML2_DieuChinh.Location = new System.Drawing.Point(10, 10);
            this.dataGridView_XML2_DieuChinh.Name = "dataGridView_XML2_DieuChinh";
            this.dataGridView_XML2_DieuChinh.Size = new System.Drawing.Size(570, 245);
            this.dataGridView_XML2_DieuChinh.TabIndex = 0;
            this.dataGridView_XML2_DieuChinh.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_XML2_DieuChinh_RowHeaderMouseClick);
            this.dataGridView_XML2_DieuChinh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TenTruong_XML2,
            this.GiaTriGoc_XML2,
            this.GiaTriDieuChinh_XML2});
            // 
            // TenTruong_XML2
            // 
            this.TenTruong_XML2.HeaderText = "Tên trường";
            this.TenTruong_XML2.Name = "TenTruong";
            this.TenTruong_XML2.Width = 170;
            // 
            // GiaTriGoc_XML2
            // 
            this.GiaTriGoc_XML2.HeaderText = "Giá trị gốc";
            this.GiaTriGoc_XML2.Name = "GiaTriGoc";
            this.GiaTriGoc_XML2.Width = 170;
            // 
            // GiaTriDieuChinh_XML2
            // 
            this.GiaTriDieuChinh_XML2.HeaderText = "Giá trị điều chỉnh";
            this.GiaTriDieuChinh_XML2.Name = "GiaTriDieuChinh";
            this.GiaTriDieuChinh_XML2.Width = 170;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(595, 13);
            this.label20.Name = "label20";
            this.label20.TabIndex = 1;
            this.label20.Text = "Trường TT gốc";
            // 
            // txt_TRUONG_TT_GOC_XML2
            // 
            this.txt_TRUONG_TT_GOC_XML2.Location = new System.Drawing.Point(745, 10);
            this.txt_TRUONG_TT_GOC_XML2.Name = "txt_TRUONG_TT_GOC_XML2";
            this.txt_TRUONG_TT_GOC_XML2.Size = new System.Drawing.Size(420, 20);
            this.txt_TRUONG_TT_GOC_XML2.TabIndex = 2;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(595, 43);
            this.label21.Name = "label21";
            this.label21.TabIndex = 3;
            this.label21.Text = "Giá trị gốc";
            // 
            // txt_TT_GOC_XML2
            // 
            this.txt_TT_GOC_XML2.Location = new System.Drawing.Point(745, 40);
            this.txt_TT_GOC_XML2.Name = "txt_TT_GOC_XML2";
            this.txt_TT_GOC_XML2.Size = new System.Drawing.Size(420, 20);
            this.txt_TT_GOC_XML2.TabIndex = 4;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(595, 73);
            this.label22.Name = "label22";
            this.label22.TabIndex = 5;
            this.label22.Text = "Trường TT điều chỉnh";
            // 
            // txt_TRUONG_TT_DIEUCHINH_XML2
            // 
            this.txt_TRUONG_TT_DIEUCHINH_XML2.Location = new System.Drawing.Point(745, 70);
            this.txt_TRUONG_TT_DIEUCHINH_XML2.Name = "txt_TRUONG_TT_DIEUCHINH_XML2";
            this.txt_TRUONG_TT_DIEUCHINH_XML2.Size = new System.Drawing.Size(420, 20);
            this.txt_TRUONG_TT_DIEUCHINH_XML2.TabIndex = 6;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(595, 103);
            this.label23.Name = "label23";
            this.label23.TabIndex = 7;
            this.label23.Text = "Giá trị điều chỉnh";
            // 
            // txt_TT_DIEUCHINH_XML2
            // 
            this.txt_TT_DIEUCHINH_XML2.Location = new System.Drawing.Point(745, 100);
            this.txt_TT_DIEUCHINH_XML2.Name = "txt_TT_DIEUCHINH_XML2";
            this.txt_TT_DIEUCHINH_XML2.Size = new System.Drawing.Size(420, 20);
            this.txt_TT_DIEUCHINH_XML2.TabIndex = 8;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(595, 133);
            this.label24.Name = "label24";
            this.label24.TabIndex = 9;
            this.label24.Text = "Lý do điều chỉnh";
            // 
            // txt_LYDO_DIEUCHINH_XML2
            // 
            this.txt_LYDO_DIEUCHINH_XML2.Location = new System.Drawing.Point(745, 130);
            this.txt_LYDO_DIEUCHINH_XML2.Name = "txt_LYDO_DIEUCHINH_XML2";
            this.txt_LYDO_DIEUCHINH_XML2.Size = new System.Drawing.Size(420, 20);
            this.txt_LYDO_DIEUCHINH_XML2.TabIndex = 10;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(595, 163);
            this.label25.Name = "label25";
            this.label25.TabIndex = 11;
            this.label25.Text = "STT dòng XML";
            // 
            // txt_STT_XML_XML2
            // 
            this.txt_STT_XML_XML2.Location = new System.Drawing.Point(745, 160);
            this.txt_STT_XML_XML2.Name = "txt_STT_XML_XML2";
            this.txt_STT_XML_XML2.Size = new System.Drawing.Size(420, 20);
            this.txt_STT_XML_XML2.TabIndex = 12;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(595, 193);
            this.label26.Name = "label26";
            this.label26.TabIndex = 13;
            this.label26.Text = "Ngày y lệnh";
            // 
            // txt_NGAY_YL_XML2
            // 
            this.txt_NGAY_YL_XML2.Location = new System.Drawing.Point(745, 190);
            this.txt_NGAY_YL_XML2.Name = "txt_NGAY_YL_XML2";
            this.txt_NGAY_YL_XML2.Size = new System.Drawing.Size(420, 20);
            this.txt_NGAY_YL_XML2.TabIndex = 14;
            // 
            // btn_ThemDieuChinhXML2
            // 
            this.btn_ThemDieuChinhXML2.Location = new System.Drawing.Point(10, 265);
            this.btn_ThemDieuChinhXML2.Name = "btn_ThemDieuChinhXML2";
            this.btn_ThemDieuChinhXML2.Size = new System.Drawing.Size(150, 27);
            this.btn_ThemDieuChinhXML2.TabIndex = 15;
            this.btn_ThemDieuChinhXML2.Text = "Thêm điều chỉnh";
            this.btn_ThemDieuChinhXML2.UseVisualStyleBackColor = true;
            this.btn_ThemDieuChinhXML2.Click += new System.EventHandler(this.btn_ThemDieuChinhXML2_Click);
            // 
            // btn_tao_xml2
            // 
            this.btn_tao_xml2.Location = new System.Drawing.Point(170, 265);
            this.btn_tao_xml2.Name = "btn_tao_xml2";
            this.btn_tao_xml2.Size = new System.Drawing.Size(150, 27);
            this.btn_tao_xml2.TabIndex = 16;
            this.btn_tao_xml2.Text = "Tạo XML2";
            this.btn_tao_xml2.UseVisualStyleBackColor = true;
            this.btn_tao_xml2.Click += new System.EventHandler(this.btn_tao_xml2_Click);
            // 
            // btn_KySoXML2
            // 
            this.btn_KySoXML2.Location = new System.Drawing.Point(330, 265);
            this.btn_KySoXML2.Name = "btn_KySoXML2";
            this.btn_KySoXML2.Size = new System.Drawing.Size(150, 27);
            this.btn_KySoXML2.TabIndex = 17;
            this.btn_KySoXML2.Text = "Ký số";
            this.btn_KySoXML2.UseVisualStyleBackColor = true;
            this.btn_KySoXML2.Click += new System.EventHandler(this.btn_KySoXML2_Click);
            // 
            // btn_gui_XML2
            // 
            this.btn_gui_XML2.Location = new System.Drawing.Point(490, 265);
            this.btn_gui_XML2.Name = "btn_gui_XML2";
            this.btn_gui_XML2.Size = new System.Drawing.Size(150, 27);
            this.btn_gui_XML2.TabIndex = 18;
            this.btn_gui_XML2.Text = "Gửi hồ sơ";
            this.btn_gui_XML2.UseVisualStyleBackColor = true;
            this.btn_gui_XML2.Click += new System.EventHandler(this.btn_gui_XML2_Click);
            // 
            // richTextBox_DieuChinhXML2
            // 
            this.richTextBox_DieuChinhXML2.Font = new System.Drawing.Font("Courier New", 9F);
            this.richTextBox_DieuChinhXML2.Location = new System.Drawing.Point(10, 300);
            this.richTextBox_DieuChinhXML2.Name = "richTextBox_DieuChinhXML2";
            this.richTextBox_DieuChinhXML2.Size = new System.Drawing.Size(570, 420);
            this.richTextBox_DieuChinhXML2.TabIndex = 19;
            this.richTextBox_DieuChinhXML2.Text = "";
            // 
            // richTextBox_XML2DieuChinh_FULL
            // 
            this.richTextBox_XML2DieuChinh_FULL.Font = new System.Drawing.Font("Courier New", 9F);
            this.richTextBox_XML2DieuChinh_FULL.Location = new System.Drawing.Point(595, 300);
            this.richTextBox_XML2DieuChinh_FULL.Name = "richTextBox_XML2DieuChinh_FULL";
            this.richTextBox_XML2DieuChinh_FULL.Size = new System.Drawing.Size(580, 420);
            this.richTextBox_XML2DieuChinh_FULL.TabIndex = 20;
            this.richTextBox_XML2DieuChinh_FULL.Text = "";
            // 
            // dataGridView_XML3_DieuChinh
            // 
            this.dataGridView_XML3_DieuChinh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_XML3_DieuChinh.Location = new System.Drawing.Point(10, 10);
            this.dataGridView_XML3_DieuChinh.Name = "dataGridView_XML3_DieuChinh";
            this.dataGridView_XML3_DieuChinh.Size = new System.Drawing.Size(570, 245);
            this.dataGridView_XML3_DieuChinh.TabIndex = 0;
            this.dataGridView_XML3_DieuChinh.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_XML3_DieuChinh_RowHeaderMouseClick);
            this.dataGridView_XML3_DieuChinh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TenTruong_XML3,
            this.GiaTriGoc_XML3,
            this.GiaTriDieuChinh_XML3});
            // 
            // TenTruong_XML3
            // 
            this.TenTruong_XML3.HeaderText = "Tên trường";
            this.TenTruong_XML3.Name = "TenTruong";
            this.TenTruong_XML3.Width = 170;
            // 
            // GiaTriGoc_XML3
            // 
            this.GiaTriGoc_XML3.HeaderText = "Giá trị gốc";
            this.GiaTriGoc_XML3.Name = "GiaTriGoc";
            this.GiaTriGoc_XML3.Width = 170;
            // 
            // GiaTriDieuChinh_XML3
            // 
            this.GiaTriDieuChinh_XML3.HeaderText = "Giá trị điều chỉnh";
            this.GiaTriDieuChinh_XML3.Name = "GiaTriDieuChinh";
            this.GiaTriDieuChinh_XML3.Width = 170;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(595, 13);
            this.label27.Name = "label27";
            this.label27.TabIndex = 1;
            this.label27.Text = "Trường TT gốc";
            // 
            // txt_TRUONG_TT_GOC_XML3
            // 
            this.txt_TRUONG_TT_GOC_XML3.Location = new System.Drawing.Point(745, 10);
            this.txt_TRUONG_TT_GOC_XML3.Name = "txt_TRUONG_TT_GOC_XML3";
            this.txt_TRUONG_TT_GOC_XML3.Size = new System.Drawing.Size(420, 20);
            this.txt_TRUONG_TT_GOC_XML3.TabIndex = 2;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(595, 43);
            this.label28.Name = "label28";
            this.label28.TabIndex = 3;
            this.label28.Text = "Giá trị gốc";
            // 
            // txt_TT_GOC_XML3
            // 
            this.txt_TT_GOC_XML3.Location = new System.Drawing.Point(745, 40);
            this.txt_TT_GOC_XML3.Name = "txt_TT_GOC_XML3";
            this.txt_TT_GOC_XML3.Size = new System.Drawing.Size(420, 20);
            this.txt_TT_GOC_XML3.TabIndex = 4;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(595, 73);
            this.label29.Name = "label29";
            this.label29.TabIndex = 5;
            this.label29.Text = "Trường TT điều chỉnh";
            // 
            // txt_TRUONG_TT_DIEUCHINH_XML3
            // 
            this.txt_TRUONG_TT_DIEUCHINH_XML3.Location = new System.Drawing.Point(745, 70);
            this.txt_TRUONG_TT_DIEUCHINH_XML3.Name = "txt_TRUONG_TT_DIEUCHINH_XML3";
            this.txt_TRUONG_TT_DIEUCHINH_XML3.Size = new System.Drawing.Size(420, 20);
            this.txt_TRUONG_TT_DIEUCHINH_XML3.TabIndex = 6;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(595, 103);
            this.label30.Name = "label30";
            this.label30.TabIndex = 7;
            this.label30.Text = "Giá trị điều chỉnh";
            // 
            // txt_TT_DIEUCHINH_XML3
            // 
            this.txt_TT_DIEUCHINH_XML3.Location = new System.Drawing.Point(745, 100);
            this.txt_TT_DIEUCHINH_XML3.Name = "txt_TT_DIEUCHINH_XML3";
            this.txt_TT_DIEUCHINH_XML3.Size = new System.Drawing.Size(420, 20);
            this.txt_TT_DIEUCHINH_XML3.TabIndex = 8;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(595, 133);
            this.label31.Name = "label31";
            this.label31.TabIndex = 9;
            this.label31.Text = "Lý do điều chỉnh";
            // 
            // txt_LYDO_DIEUCHINH_XML3
            // 
            this.txt_LYDO_DIEUCHINH_XML3.Location = new System.Drawing.Point(745, 130);
            this.txt_LYDO_DIEUCHINH_XML3.Name = "txt_LYDO_DIEUCHINH_XML3";
            this.txt_LYDO_DIEUCHINH_XML3.Size = new System.Drawing.Size(420, 20);
            this.txt_LYDO_DIEUCHINH_XML3.TabIndex = 10;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(595, 163);
            this.label32.Name = "label32";
            this.label32.TabIndex = 11;
            this.label32.Text = "STT dòng XML";
            // 
            // txt_STT_XML_XML3
            // 
            this.txt_STT_XML_XML3.Location = new System.Drawing.Point(745, 160);
            this.txt_STT_XML_XML3.Name = "txt_STT_XML_XML3";
            this.txt_STT_XML_XML3.Size = new System.Drawing.Size(420, 20);
            this.txt_STT_XML_XML3.TabIndex = 12;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(595, 193);
            this.label33.Name = "label33";
            this.label33.TabIndex = 13;
            this.label33.Text = "Ngày y lệnh";
            // 
            // txt_NGAY_YL_XML3
            // 
            this.txt_NGAY_YL_XML3.Location = new System.Drawing.Point(745, 190);
            this.txt_NGAY_YL_XML3.Name = "txt_NGAY_YL_XML3";
            this.txt_NGAY_YL_XML3.Size = new System.Drawing.Size(420, 20);
            this.txt_NGAY_YL_XML3.TabIndex = 14;
            // 
            // btn_ThemDieuChinhXML3
            // 
            this.btn_ThemDieuChinhXML3.Location = new System.Drawing.Point(10, 265);
            this.btn_ThemDieuChinhXML3.Name = "btn_ThemDieuChinhXML3";
            this.btn_ThemDieuChinhXML3.Size = new System.Drawing.Size(150, 27);
            this.btn_ThemDieuChinhXML3.TabIndex = 15;
            this.btn_ThemDieuChinhXML3.Text = "Thêm điều chỉnh";
            this.btn_ThemDieuChinhXML3.UseVisualStyleBackColor = true;
            this.btn_ThemDieuChinhXML3.Click += new System.EventHandler(this.btn_ThemDieuChinhXML3_Click);
            // 
            // btn_tao_xml3
            // 
            this.btn_tao_xml3.Location = new System.Drawing.Point(170, 265);
            this.btn_tao_xml3.Name = "btn_tao_xml3";
            this.btn_tao_xml3.Size = new System.Drawing.Size(150, 27);
            this.btn_tao_xml3.TabIndex = 16;
            this.btn_tao_xml3.Text = "Tạo XML3";
            this.btn_tao_xml3.UseVisualStyleBackColor = true;
            this.btn_tao_xml3.Click += new System.EventHandler(this.btn_tao_xml3_Click);
            // 
            // btn_KySoXML3
            // 
            this.btn_KySoXML3.Location = new System.Drawing.Point(330, 265);
            this.btn_KySoXML3.Name = "btn_KySoXML3";
            this.btn_KySoXML3.Size = new System.Drawing.Size(150, 27);
            this.btn_KySoXML3.TabIndex = 17;
            this.btn_KySoXML3.Text = "Ký số";
            this.btn_KySoXML3.UseVisualStyleBackColor = true;
            this.btn_KySoXML3.Click += new System.EventHandler(this.btn_KySoXML3_Click);
            // 
            // btn_gui_XML3
            // 
            this.btn_gui_XML3.Location = new System.Drawing.Point(490, 265);
            this.btn_gui_XML3.Name = "btn_gui_XML3";
            this.btn_gui_XML3.Size = new System.Drawing.Size(150, 27);
            this.btn_gui_XML3.TabIndex = 18;
            this.btn_gui_XML3.Text = "Gửi hồ sơ";
            this.btn_gui_XML3.UseVisualStyleBackColor = true;
            this.btn_gui_XML3.Click += new System.EventHandler(this.btn_gui_XML3_Click);
            // 
            // richTextBox_DieuChinhXML3
            // 
            this.richTextBox_DieuChinhXML3.Font = new System.Drawing.Font("Courier New", 9F);
            this.richTextBox_DieuChinhXML3.Location = new System.Drawing.Point(10, 300);
            this.richTextBox_DieuChinhXML3.Name = "richTextBox_DieuChinhXML3";
            this.richTextBox_DieuChinhXML3.Size = new System.Drawing.Size(570, 420);
            this.richTextBox_DieuChinhXML3.TabIndex = 19;
            this.richTextBox_DieuChinhXML3.Text = "";
            // 
            // richTextBox_XML3DieuChinh_FULL
            // 
            this.richTextBox_XML3DieuChinh_FULL.Font = new System.Drawing.Font("Courier New", 9F);
            this.richTextBox_XML3DieuChinh_FULL.Location = new System.Drawing.Point(595, 300);
            this.richTextBox_XML3DieuChinh_FULL.Name = "richTextBox_XML3DieuChinh_FULL";
            this.richTextBox_XML3DieuChinh_FULL.Size = new System.Drawing.Size(580, 420);
            this.richTextBox_XML3DieuChinh_FULL.TabIndex = 20;
            this.richTextBox_XML3DieuChinh_FULL.Text = "";
            // 
            // btn_tao_xml_all
            // 
            this.btn_tao_xml_all.Location = new System.Drawing.Point(10, 10);
            this.btn_tao_xml_all.Name = "btn_tao_xml_all";
            this.btn_tao_xml_all.Size = new System.Drawing.Size(150, 27);
            this.btn_tao_xml_all.TabIndex = 0;
            this.btn_tao_xml_all.Text = "Tạo XML tổng hợp";
            this.btn_tao_xml_all.UseVisualStyleBackColor = true;
            this.btn_tao_xml_all.Click += new System.EventHandler(this.btn_tao_xml_all_Click);
            // 
            // btn_KySoXML_All
            // 
            this.btn_KySoXML_All.Location = new System.Drawing.Point(170, 10);
            this.btn_KySoXML_All.Name = "btn_KySoXML_All";
            this.btn_KySoXML_All.Size = new System.Drawing.Size(150, 27);
            this.btn_KySoXML_All.TabIndex = 1;
            this.btn_KySoXML_All.Text = "Ký số";
            this.btn_KySoXML_All.UseVisualStyleBackColor = true;
            this.btn_KySoXML_All.Click += new System.EventHandler(this.btn_KySoXML_All_Click);
            // 
            // btn_gui_XML_All
            // 
            this.btn_gui_XML_All.Location = new System.Drawing.Point(330, 10);
            this.btn_gui_XML_All.Name = "btn_gui_XML_All";
            this.btn_gui_XML_All.Size = new System.Drawing.Size(150, 27);
            this.btn_gui_XML_All.TabIndex = 2;
            this.btn_gui_XML_All.Text = "Gửi hồ sơ";
            this.btn_gui_XML_All.UseVisualStyleBackColor = true;
            this.btn_gui_XML_All.Click += new System.EventHandler(this.btn_gui_XML_All_Click);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(720, 18);
            this.label34.Name = "label34";
            this.label34.TabIndex = 3;
            this.label34.Text = "Kết quả gửi hồ sơ";
            // 
            // richTextBox_XML_ALL
            // 
            this.richTextBox_XML_ALL.Font = new System.Drawing.Font("Courier New", 9F);
            this.richTextBox_XML_ALL.Location = new System.Drawing.Point(10, 45);
            this.richTextBox_XML_ALL.Name = "richTextBox_XML_ALL";
            this.richTextBox_XML_ALL.Size = new System.Drawing.Size(700, 675);
            this.richTextBox_XML_ALL.TabIndex = 4;
            this.richTextBox_XML_ALL.Text = "";
            // 
            // richTextBox_Ket_Qua
            // 
            this.richTextBox_Ket_Qua.Font = new System.Drawing.Font("Courier New", 9F);
            this.richTextBox_Ket_Qua.Location = new System.Drawing.Point(720, 45);
            this.richTextBox_Ket_Qua.Name = "richTextBox_Ket_Qua";
            this.richTextBox_Ket_Qua.Size = new System.Drawing.Size(455, 675);
            this.richTextBox_Ket_Qua.TabIndex = 5;
            this.richTextBox_Ket_Qua.Text = "";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(15, 18);
            this.label35.Name = "label35";
            this.label35.TabIndex = 0;
            this.label35.Text = "USB Token (serial)";
            // 
            // txt_token
            // 
            this.txt_token.Location = new System.Drawing.Point(155, 15);
            this.txt_token.Name = "txt_token";
            this.txt_token.Size = new System.Drawing.Size(250, 20);
            this.txt_token.TabIndex = 1;
            // 
            // btn_nap_token
            // 
            this.btn_nap_token.Location = new System.Drawing.Point(410, 13);
            this.btn_nap_token.Name = "btn_nap_token";
            this.btn_nap_token.Size = new System.Drawing.Size(120, 27);
            this.btn_nap_token.TabIndex = 2;
            this.btn_nap_token.Text = "Nạp token";
            this.btn_nap_token.UseVisualStyleBackColor = true;
            this.btn_nap_token.Click += new System.EventHandler(this.btn_nap_token_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(15, 48);
            this.label36.Name = "label36";
            this.label36.TabIndex = 3;
            this.label36.Text = "Tài khoản cổng BHXH";
            // 
            // txt_username
            // 
            this.txt_username.Location = new System.Drawing.Point(155, 45);
            this.txt_username.Name = "txt_username";
            this.txt_username.Size = new System.Drawing.Size(250, 20);
            this.txt_username.TabIndex = 4;
            this.txt_username.TextChanged += new System.EventHandler(this.txt_username_TextChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(15, 78);
            this.label37.Name = "label37";
            this.label37.TabIndex = 5;
            this.label37.Text = "Mật khẩu cổng BHXH";
            // 
            // txt_password
            // 
            this.txt_password.Location = new System.Drawing.Point(155, 75);
            this.txt_password.Name = "txt_password";
            this.txt_password.PasswordChar = '*';
            this.txt_password.Size = new System.Drawing.Size(250, 20);
            this.txt_password.TabIndex = 6;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(15, 108);
            this.label38.Name = "label38";
            this.label38.TabIndex = 7;
            this.label38.Text = "Tên nhân viên";
            // 
            // txtTenNhanVien
            // 
            this.txtTenNhanVien.Location = new System.Drawing.Point(155, 105);
            this.txtTenNhanVien.Name = "txtTenNhanVien";
            this.txtTenNhanVien.Size = new System.Drawing.Size(250, 20);
            this.txtTenNhanVien.TabIndex = 8;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(15, 138);
            this.label39.Name = "label39";
            this.label39.TabIndex = 9;
            this.label39.Text = "Tài khoản ký số";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(155, 135);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(250, 20);
            this.txtUser.TabIndex = 10;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(15, 168);
            this.label40.Name = "label40";
            this.label40.TabIndex = 11;
            this.label40.Text = "Mật khẩu ký số";
            // 
            // txtPass
            // 
            this.txtPass.Location = new System.Drawing.Point(155, 165);
            this.txtPass.Name = "txtPass";
            this.txtPass.PasswordChar = '*';
            this.txtPass.Size = new System.Drawing.Size(250, 20);
            this.txtPass.TabIndex = 12;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(15, 198);
            this.label41.Name = "label41";
            this.label41.TabIndex = 13;
            this.label41.Text = "UUID TOTP";
            // 
            // txtUUid
            // 
            this.txtUUid.Location = new System.Drawing.Point(155, 195);
            this.txtUUid.Name = "txtUUid";
            this.txtUUid.Size = new System.Drawing.Size(250, 20);
            this.txtUUid.TabIndex = 14;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(15, 228);
            this.label42.Name = "label42";
            this.label42.TabIndex = 15;
            this.label42.Text = "Serial";
            // 
            // txtSerial
            // 
            this.txtSerial.Location = new System.Drawing.Point(155, 225);
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Size = new System.Drawing.Size(250, 20);
            this.txtSerial.TabIndex = 16;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(15, 258);
            this.label43.Name = "label43";
            this.label43.TabIndex = 17;
            this.label43.Text = "Client secret";
            // 
            // txtClientSecret
            // 
            this.txtClientSecret.Location = new System.Drawing.Point(155, 255);
            this.txtClientSecret.Name = "txtClientSecret";
            this.txtClientSecret.Size = new System.Drawing.Size(250, 20);
            this.txtClientSecret.TabIndex = 18;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(15, 288);
            this.label44.Name = "label44";
            this.label44.TabIndex = 19;
            this.label44.Text = "Client ID";
            // 
            // txtClientId
            // 
            this.txtClientId.Location = new System.Drawing.Point(155, 285);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(250, 20);
            this.txtClientId.TabIndex = 20;
            // 
            // btn_luu_thietlap
            // 
            this.btn_luu_thietlap.Location = new System.Drawing.Point(155, 320);
            this.btn_luu_thietlap.Name = "btn_luu_thietlap";
            this.btn_luu_thietlap.Size = new System.Drawing.Size(150, 27);
            this.btn_luu_thietlap.TabIndex = 21;
            this.btn_luu_thietlap.Text = "Lưu thiết lập";
            this.btn_luu_thietlap.UseVisualStyleBackColor = true;
            this.btn_luu_thietlap.Click += new System.EventHandler(this.btn_luu_thietlap_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(600, 18);
            this.label1.Name = "label1";
            this.label1.TabIndex = 22;
            this.label1.Text = "Bản quyền phần mềm";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(600, 48);
            this.label45.Name = "label45";
            this.label45.TabIndex = 23;
            this.label45.Text = "Ngày hết hạn:";
            // 
            // lbl_ngay_het_han
            // 
            this.lbl_ngay_het_han.AutoSize = true;
            this.lbl_ngay_het_han.Location = new System.Drawing.Point(720, 48);
            this.lbl_ngay_het_han.Name = "lbl_ngay_het_han";
            this.lbl_ngay_het_han.TabIndex = 24;
            this.lbl_ngay_het_han.Text = "";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(600, 78);
            this.label46.Name = "label46";
            this.label46.TabIndex = 25;
            this.label46.Text = "Số ngày còn lại:";
            // 
            // lbl_so_ngay_con_lai
            // 
            this.lbl_so_ngay_con_lai.AutoSize = true;
            this.lbl_so_ngay_con_lai.Location = new System.Drawing.Point(720, 78);
            this.lbl_so_ngay_con_lai.Name = "lbl_so_ngay_con_lai";
            this.lbl_so_ngay_con_lai.TabIndex = 26;
            this.lbl_so_ngay_con_lai.Text = "";
            // 
            // label_ver
            // 
            this.label_ver.AutoSize = true;
            this.label_ver.Location = new System.Drawing.Point(600, 108);
            this.label_ver.Name = "label_ver";
            this.label_ver.TabIndex = 27;
            this.label_ver.Text = "Ver:";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(600, 135);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(120, 27);
            this.btnUpdate.TabIndex = 28;
            this.btnUpdate.Text = "Cập nhật";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // buttonHuongDan
            // 
            this.buttonHuongDan.Location = new System.Drawing.Point(730, 135);
            this.buttonHuongDan.Name = "buttonHuongDan";
            this.buttonHuongDan.Size = new System.Drawing.Size(120, 27);
            this.buttonHuongDan.TabIndex = 29;
            this.buttonHuongDan.Text = "Hướng dẫn";
            this.buttonHuongDan.UseVisualStyleBackColor = true;
            this.buttonHuongDan.Click += new System.EventHandler(this.buttonHuongDan_Click);
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Location = new System.Drawing.Point(860, 135);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(120, 27);
            this.btnOpenFile.TabIndex = 30;
            this.btnOpenFile.Text = "Mở file";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            // 
            // pictureBox_QR
            // 
            this.pictureBox_QR.Location = new System.Drawing.Point(600, 175);
            this.pictureBox_QR.Name = "pictureBox_QR";
            this.pictureBox_QR.Size = new System.Drawing.Size(220, 220);
            this.pictureBox_QR.TabIndex = 31;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.tabControlMain);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Điều chỉnh hồ sơ mẫu 09/BH";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageThongTin.ResumeLayout(false);
            this.tabPageThongTin.PerformLayout();
            this.tabPageXML1.ResumeLayout(false);
            this.tabPageXML1.PerformLayout();
            this.tabPageXML2.ResumeLayout(false);
            this.tabPageXML2.PerformLayout();
            this.tabPageXML3.ResumeLayout(false);
            this.tabPageXML3.PerformLayout();
            this.tabPageXML_ALL.ResumeLayout(false);
            this.tabPageXML_ALL.PerformLayout();
            this.tabPageThietLap.ResumeLayout(false);
            this.tabPageThietLap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_XML1_DieuChinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_XML2_DieuChinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_XML3_DieuChinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_QR)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageThongTin;
        private System.Windows.Forms.TabPage tabPageXML1;
        private System.Windows.Forms.TabPage tabPageXML2;
        private System.Windows.Forms.TabPage tabPageXML3;
        private System.Windows.Forms.TabPage tabPageXML_ALL;
        private System.Windows.Forms.TabPage tabPageThietLap;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_macskcb_ThuHoi;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_KY_QT_ThuHoi;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_maTinh_ThuHoi;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_NGUOILAPBIEU_ThuHoi;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_THUTRUONG_DV_ThuHoi;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_NGAYTHANGNAM_ThuHoi;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_XML1_ID_ThuHoi;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_MA_LK_ThuHoi;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_MA_BN_ThuHoi;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_HO_TEN_ThuHoi;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txt_MA_THE_ThuHoi;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_NGAY_VAO_ThuHoi;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txt_NGAY_RA_ThuHoi;
        private System.Windows.Forms.Button btn_tao_xml_ThuHoi;
        private System.Windows.Forms.Button btn_TaoVaKyXml;
        private System.Windows.Forms.Button btn_GuiThuHoi;
        private System.Windows.Forms.Button btn_luu_xml_dieuchinh;
        private System.Windows.Forms.RichTextBox rtbXmlContent;
        private DataGridView dataGridView_XML1_DieuChinh;
        private System.Windows.Forms.DataGridViewTextBoxColumn TenTruong;
        private System.Windows.Forms.DataGridViewTextBoxColumn GiaTriGoc;
        private System.Windows.Forms.DataGridViewTextBoxColumn GiaTriDieuChinh;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txt_TRUONG_TT_GOC_XML1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txt_TT_GOC_XML1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txt_TRUONG_TT_DIEUCHINH_XML1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txt_TT_DIEUCHINH_XML1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txt_LYDO_DIEUCHINH_XML1;
        private System.Windows.Forms.Button btn_ThemDieuChinhXML1;
        private System.Windows.Forms.Button btn_tao_xml1;
        private System.Windows.Forms.Button btn_KySoXML1;
        private System.Windows.Forms.Button btn_gui_XML1;
        private System.Windows.Forms.RichTextBox richTextBox_DieuChinhXML1;
        private System.Windows.Forms.RichTextBox richTextBox_XML1DieuChinh_FULL;
        private DataGridView dataGridView_XML2_DieuChinh;
        private System.Windows.Forms.DataGridViewTextBoxColumn TenTruong_XML2;
        private System.Windows.Forms.DataGridViewTextBoxColumn GiaTriGoc_XML2;
        private System.Windows.Forms.DataGridViewTextBoxColumn GiaTriDieuChinh_XML2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txt_TRUONG_TT_GOC_XML2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txt_TT_GOC_XML2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txt_TRUONG_TT_DIEUCHINH_XML2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txt_TT_DIEUCHINH_XML2;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txt_LYDO_DIEUCHINH_XML2;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txt_STT_XML_XML2;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txt_NGAY_YL_XML2;
        private System.Windows.Forms.Button btn_ThemDieuChinhXML2;
        private System.Windows.Forms.Button btn_tao_xml2;
        private System.Windows.Forms.Button btn_KySoXML2;
        private System.Windows.Forms.Button btn_gui_XML2;
        private System.Windows.Forms.RichTextBox richTextBox_DieuChinhXML2;
        private System.Windows.Forms.RichTextBox richTextBox_XML2DieuChinh_FULL;
        private DataGridView dataGridView_XML3_DieuChinh;
        private System.Windows.Forms.DataGridViewTextBoxColumn TenTruong_XML3;
        private System.Windows.Forms.DataGridViewTextBoxColumn GiaTriGoc_XML3;
        private System.Windows.Forms.DataGridViewTextBoxColumn GiaTriDieuChinh_XML3;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txt_TRUONG_TT_GOC_XML3;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txt_TT_GOC_XML3;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txt_TRUONG_TT_DIEUCHINH_XML3;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txt_TT_DIEUCHINH_XML3;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txt_LYDO_DIEUCHINH_XML3;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txt_STT_XML_XML3;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txt_NGAY_YL_XML3;
        private System.Windows.Forms.Button btn_ThemDieuChinhXML3;
        private System.Windows.Forms.Button btn_tao_xml3;
        private System.Windows.Forms.Button btn_KySoXML3;
        private System.Windows.Forms.Button btn_gui_XML3;
        private System.Windows.Forms.RichTextBox richTextBox_DieuChinhXML3;
        private System.Windows.Forms.RichTextBox richTextBox_XML3DieuChinh_FULL;
        private System.Windows.Forms.Button btn_tao_xml_all;
        private System.Windows.Forms.Button btn_KySoXML_All;
        private System.Windows.Forms.Button btn_gui_XML_All;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.RichTextBox richTextBox_XML_ALL;
        private System.Windows.Forms.RichTextBox richTextBox_Ket_Qua;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txt_token;
        private System.Windows.Forms.Button btn_nap_token;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txt_username;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txt_password;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txtTenNhanVien;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtPass;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txtUUid;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txtSerial;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox txtClientSecret;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Button btn_luu_thietlap;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label lbl_ngay_het_han;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label lbl_so_ngay_con_lai;
        private System.Windows.Forms.Label label_ver;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button buttonHuongDan;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.PictureBox pictureBox_QR;
    }
}
