using System.Windows.Forms;

using CommonLib.Utility;
using CommonLib;
using EMPControls.Dialogs;
using C1.Win.C1FlexGrid;
using CommonData.ViewModels;
using CommonData.Managers;
using EMP.Common.EF.NonDB;
using CommonData.Utilities;
using CommonData.Extensions;
using EMPControls.Aops.Attributes;
using EMPControls.Dialogs.Interfaces;
using DRAWER = CommonLib.Utility.Drawer.Drawer;


namespace EMP.Common
{
	public partial class TabProdDetailWindow : C1.Win.C1Ribbon.C1RibbonForm, IPrintable, IGuideOpen
	{
		/// <summary>
		/// Callback that hands back a selected code and its name; the name comes second, so keep
		/// that order when calling it.
		/// </summary>
		public delegate void SelCodeFunc(string tcode, string tname);
	}
}
