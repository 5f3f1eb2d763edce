// Stand-in for the row-header click of Windows' DataGridView: Mono's DataGridView never raises
// RowHeaderMouseClick, so this one raises it from the mouse click on a row header. It is compiled
// into the program only where the OS is not Windows; Windows keeps its own DataGridView.
using System.Windows.Forms;

namespace DieuChinhHoSoMS09
{
    internal class DataGridView : System.Windows.Forms.DataGridView
    {
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.RowHeader)
                OnRowHeaderMouseClick(new DataGridViewCellMouseEventArgs(-1, hit.RowIndex, e.X, e.Y, e));
        }
    }
}
