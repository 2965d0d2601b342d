// Stand-in for ComponentOne C1.C1Schedule (commercial, served by no registry): its binding source, used by the tree
// as a plain list binding source, so it is the Windows Forms BindingSource.
using System.Windows.Forms;

namespace C1.C1Schedule
{
    public class C1BindingSource : BindingSource
    {
    }
}
