/*
 * Gives the grid control an explicit static constructor that does nothing.
 */
using System.Windows.Forms;

namespace EMP.TOrder
{
    public partial class TabOrderGrid : UserControl, IPrintable, ISelectable, IPrintableOrderStock
    {
        static TabOrderGrid()
        {
        }
    }
}
