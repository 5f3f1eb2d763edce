// Stand-in for Windows' certificate picker (X509Certificate2UI), which Mono does not implement.
// It is compiled into the program only where the OS is not Windows; Windows keeps the real dialog.
using System.Security.Cryptography.X509Certificates;

namespace DieuChinhHoSoMS09
{
    internal static class X509Certificate2UI
    {
        // Không có hộp thoại chọn: với SingleSelection trả về chứng thư đầu tiên của danh sách
        public static X509Certificate2Collection SelectFromCollection(X509Certificate2Collection certificates, string title, string message, X509SelectionFlag selectionFlag)
        {
            X509Certificate2Collection selected = new X509Certificate2Collection();
            if (selectionFlag == X509SelectionFlag.MultiSelection) selected.AddRange(certificates);
            else if (certificates.Count > 0) selected.Add(certificates[0]);
            return selected;
        }
    }
}
