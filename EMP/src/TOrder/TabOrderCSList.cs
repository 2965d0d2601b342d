/*
 * Hosts an order CS search ribbon above a grid, with an order preview and a CS panel below it. On
 * load, Init resets the search toolbar and then refreshes the grid directly. Toolbar clicks, the
 * date quick buttons and Enter in the keyword box go through doSearch. doSearch and the toolbar
 * reset share the Loading flag, so that control changes made during a reset or refresh do not
 * start another search. SelectOrder passes the chosen order key to both the preview and the CS
 * panel.
 */
namespace EMP.TOrder
{
	using CommonLib;
	using CommonData;
	using System;
	using System.Windows.Forms;

	using System.Linq;
	using C1.Win.C1Ribbon;
	using System.Data.SqlClient;

	[System.ComponentModel.LicenseProvider(typeof(System.ComponentModel.LicenseProvider))]
	public partial class TabOrderCSList : C1.Win.C1Ribbon.C1RibbonForm
	{
		BeatMysql _m;
		/// <summary>
		/// Creates the connection wrapper on first access and reuses it afterwards; returns null if
		/// construction throws.
		/// </summary>
		private BeatMysql m
		{
			get
			{
				try
				{
					if (_m == null)
						_m = new BeatMysql(AppData.User.UserConn, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
					return _m;
				}
				catch { }
				return null;
			}
		}

		public bool Loading = false;
		public OrderState SearchNowState;
		public DateTime SearchDate { get; set; }
		public bool SearchNowStateAll = true;
		public string[] MultiSearchCodes = new string[0];
		public TabOrderCSList()
		{
			if (this.DesignMode == true) return;
			this.InitializeComponent();

			this.grid = new TabOrderCSListGrid(this);
			this.grid.Parent = this.splitContainer1.Panel1;
			this.grid.Dock = DockStyle.Fill;

			this.tabOrderDetailPreview1 = new TabOrderDetailPreview();
			this.tabOrderDetailPreview1.Parent = this.c1DockingTabPage1;
			this.tabOrderDetailPreview1.Dock = DockStyle.Fill;

			this.tabOrderDetailPreview1.CheckUI(false);

			this.tabOrderCS1 = new TabOrderCS();
			this.tabOrderCS1.Parent = this.splitContainer2.Panel2;
			// Lowercase parent is a member separate from the control's Parent container and holds
			// a reference back to this form.
			this.tabOrderCS1.parent = this;
			this.tabOrderCS1.Dock = DockStyle.Fill;
			this.tabOrderCS1.isOrderCSWindowMode = true;
		}

		private void TabOrderCSList_Load(object sender, EventArgs e)
		{
			AppData.SetFullHeight(this, false, 50);

			// Loading stays true until InitSearchToolBar's finally block clears it, so events
			// raised while the controls are being set do not call doSearch.
			Loading = true;


			this.Init();
		}

		public void Init()
		{
			try
			{

				InitSearchToolBar();

				this.RefreshGrid();
			}
			catch (Exception)
			{
			}
		}

		public void doSearch()
		{
			// Skips the search if one is already running or the toolbar is being reset.
			if (Loading == true) return;

			Loading = true;

			this.RefreshGrid();

			Loading = false;

		}


		public void InitSearchToolBar()
		{
			try
			{
				Loading = true;
				// Selecting index 1 (Tag "USER") raises OrderCSTypeFlag_SelectedIndexChanged,
				// which shows the grid's buttons; that handler's doSearch call returns early
				// because Loading is true here.
				OrderCSTypeFlag.SelectedIndex = 1;


				// Pending codes are used only once: e.g. {"101","205"} becomes the keyword "101
				// 205" with OR search on a.number starting from SearchDate. The array is then
				// emptied, so the next reset uses the defaults.
				if (MultiSearchCodes.Length > 0)
				{
					this.OrderCSKeyword.Text = String.Join(" ", MultiSearchCodes);
					this.OrderCSSearchType.SelectedIndex = 3;
					this.OrderCSSearchFlag.SelectedIndex = 1;
					this.OrderCSSdate.Value = this.SearchDate;
					this.OrderCSEdate.Value = DateTime.Now;

					this.ribbonToggleButton1511.Pressed = false;

					this.MultiSearchCodes = new string[0];
				}
				else
				{
					this.OrderCSKeyword.Text = "";
					this.OrderCSSearchFlag.SelectedIndex = 0;
					this.OrderCSSearchType.SelectedIndex = 0;
					// Matches the pressed two-week toggle, whose Tag is -14.
					this.OrderCSSdate.Value = DateTime.Now.AddDays(-14);
					this.OrderCSEdate.Value = DateTime.Now;

					this.ribbonToggleButton1511.Pressed = true;
				}



				this.OrderCSDateFlag.SelectedIndex = 0;

				// Sets descending pnumber sort and page 1 so that the next refresh starts from the
				// first page.
				this.grid.SetSort("pnumber", System.Windows.Forms.SortOrder.Descending, true);
				this.grid.SetPage(1);
			}
			catch (Exception)
			{
			}
			finally
			{
				Loading = false;
			}
		}


		public void RefreshGrid()
		{
			this.grid.RefreshGrid();
		}

		public void SelectOrder(int CurrentPK, string msg3_ok)
		{
			this.tabOrderDetailPreview1.LoadDataAsync(this.tabOrderCS1, CurrentPK);
			this.tabOrderCS1.LoadDataAsync(CurrentPK, msg3_ok);
		}




		#region Event


		private void OrderCSSearchBT_Click(object sender, EventArgs e)
		{
			if (Loading == false)
				this.doSearch();
		}

		private void OrderCSTypeFlag_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (((RibbonItem)(sender as RibbonComboBox).SelectedItem).Tag.Equals("USER"))
				{
					this.grid.toolStripButton7.Visible = true;

					this.grid.toolStripButton1.Visible = true;
					this.grid.toolStripButton10.Visible = true;
					this.grid.toolStripSeparator1.Visible = true;
				}
				else
				{
					this.grid.toolStripButton1.Visible = false;
					this.grid.toolStripButton10.Visible = false;

					this.grid.toolStripButton7.Visible = false;
					this.grid.toolStripSeparator1.Visible = false;
                }
				this.doSearch();
			}
			catch (Exception)
			{
			}
		}

		#endregion

		#region Button Event

		private void OrderCSSearchInitBT_Click(object sender, EventArgs e)
		{
			this.InitSearchToolBar();
			this.doSearch();
		}


		public void ClickOrderCSDateQBT(object sender, EventArgs e)
		{
			try
			{
				RibbonToggleButton btn = (sender as RibbonToggleButton);

				int dayOffset = 0;
				try
				{
					// The Tag holds a day offset, e.g. "-90" gives a start date 90 days before
					// now. If the Tag cannot be parsed, the offset stays 0, meaning today.
					dayOffset = Convert.ToInt32(btn.Tag);
				}
				catch (Exception ex)
				{
					ex.ToString();
				}


				DateTime start = DateTime.Now.AddDays(dayOffset);
				DateTime end = DateTime.Now;
				this.OrderCSSdate.Value = start;
				this.OrderCSEdate.Value = end;
				this.doSearch();
			}
			catch (Exception)
			{
			}
		}

		private void TabOrderCSList_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.grid.clear();
		}

		private void OrderCSKeyword_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				if (Loading == false)
					this.doSearch();
			}
		}





		#endregion

	}


}
