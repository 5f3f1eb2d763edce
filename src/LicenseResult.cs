namespace DieuChinhHoSoMS09
{
    // Kết quả API kiểm tra license (LayLicense)
    public class LicenseResult
    {
        public bool success { get; set; }
        public string ngay_het { get; set; }
        public string message { get; set; }
    }
}
