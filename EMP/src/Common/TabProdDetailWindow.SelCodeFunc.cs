/*
 * Nests in the partial form class a delegate type that takes a code string and its name.
 */
using System.Windows.Forms;

using CommonLib;
using C1.Win.C1FlexGrid;


namespace EMP.Common
{
	public partial class TabProdDetailWindow : C1.Win.C1Ribbon.C1RibbonForm, IPrintable, IGuideOpen
	{
		public delegate void SelCodeFunc(string tcode, string tname);
	}
}
