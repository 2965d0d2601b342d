// Stand-in for ComponentOne C1.Win.C1Sizer (not served by any registry): C1Sizer as a plain Windows Forms container panel.
using System.Windows.Forms;

namespace C1.Win.C1Sizer
{
    public class C1Sizer : Panel
    {
    }
}
