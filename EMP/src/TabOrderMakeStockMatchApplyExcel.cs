using CommonData;
using CommonLib;
using C1.Win.C1FlexGrid;
using System.ComponentModel;
using System.Windows.Forms;

namespace EMP
{
	public partial class TabOrderMakeStockMatchApplyExcel : Form
	{
		/// <summary>
		/// Member names are formatted into the exported sheet and file name.
		/// </summary>
		private enum DownType
		{
			실패 = 0,
			성공 = 1
		}

		public string SaveFilePath { get; set; }

		private System.ComponentModel.IContainer components = null;
	}
}
