// Stand-in for ComponentOne C1.Win.C1Input (not served by any registry): C1Button, a Windows Forms button
// that also keeps the visual style it is given.
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    public enum VisualStyle { Office2007Blue, Office2007Silver, Office2007Black, Office2010Blue, Office2010Black, Gray }

    public class C1Button : Button
    {
        public VisualStyle VisualStyle { get; set; }

        public VisualStyle VisualStyleBaseStyle { get; set; }
    }

    public class C1PictureBox : PictureBox
    {
    }
}
