/*
 * Deletes the orders behind a set of grid rows and shows progress in a borderless dialog. When the
 * form is shown, a background worker walks the rows, calls one of two delete routines per order
 * number and reports each step to the UI thread. Numbers whose delete succeeded are then removed
 * from a customer-service table on a separate thread. rows and the parent control must be set
 * before the form is shown, and the form closes itself when the worker finishes.
 */
using C1.Win.C1InputPanel;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static EMP.AppData;
using System.Threading;
using System.ComponentModel;
using C1.Win.C1Ribbon;
using C1.Win.C1FlexGrid;

namespace EMP
{
	public class TabOrderDeleteFrom : Form
	{
		private BeatMysql _m;
		/// <summary>
		/// Creates the connection on first use and reuses it; returns null if construction throws.
		/// </summary>
		BeatMysql m
		{
			get
			{
				try
				{
					if (_m == null) _m = new BeatMysql(User.UserConn, AppData.ShowServerError);
					return _m;
				}
				catch { }
				return null;
			}
		}

		
		public TabOrderDeleteFrom(Control parent)
		{
			this.parent = parent;
			this.InitializeComponent();
			this.ShowInTaskbar = false;
		}

		/// <summary>
		/// Rows to delete; each must have a "number" cell.
		/// </summary>
		public C1.Win.C1FlexGrid.Row[] rows { get; set; }


		/// <summary>
		/// Only its Name is read, to choose the delete routine.
		/// </summary>
		private Control parent;
		
		private void TabProdDeleteFrom_Shown(object sender, EventArgs e)
		{
			this.bg1.RunWorkerAsync();
		}

		private void bg1_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// The first report carries the row count, tagged "MAX", so ProgressChanged sets it
				// as the bar's Maximum instead of a value.
				bg1.ReportProgress(this.rows.Count(), "MAX");
				int i = 0;

				ProdProcess.GetAllProdCodeFromWorking();
				List<string> numbers = new List<string>();
				// The parent grid's name picks both the delete routine and which customer-service
				// table is cleared.
				bool isBeldaroGrid = parent.Name == "tabBeldaroGrid1";

				// Connection used only by the non-Beldaro delete path, closed once the loop ends.
				using (var m2 = new BeatMysql(User.UserConnProd, AppData.ShowServerError))
				{
					// One scratch table shared by every OrderProcess.DeleteOrder call.
					var dt = new DataTable();
					this.rows.ToList().ForEach(delegate (Row o)
					{
						// Counts every row, failed deletes included, so the bar reaches Maximum.
						i++;
						if (isBeldaroGrid ?
							BeldaroProcess.DeleteOrder(m, o["number"].ToString()) :
							OrderProcess.DeleteOrder(m, m2, o["number"].ToString(), dt, "DIRECT"))
						{
							numbers.Add(o["number"].ToString());						
						}
						bg1.ReportProgress(i, "");
					});
					dt.Dispose();
				}
				// Captures numbers after the loop has finished filling it; its errors are
				// swallowed, and the worker does not wait for it.
				Thread t = new Thread(delegate ()
				{
					try
					{
						if (numbers.Count > 0)
						{
							// Runs only when some delete succeeded, since an empty list would
							// produce "in ()", which MySQL rejects. Each number is escaped and
							// quoted, so "A1" and "B2" become 'A1','B2'.
							using (var m3 = new BeatMysql(User.UserConn, AppData.ShowServerError))
								m3.Execute($"delete from {(isBeldaroGrid ? TB_BeldaroCS:TB_OrderCS)} where pnumber in ({"'" + String.Join("','", numbers.Select(n => MySql.Data.MySqlClient.MySqlHelper.EscapeString(n)).ToArray()) + "'"})");
						}
													
					}
					catch { }
				});

				t.SetApartmentState(Program.DefState);
				t.Start();
			}
			catch (Exception ex)
			{
				// An exception anywhere above ends the run here, so the cleanup thread never
				// starts.
				MessageBox.Show(ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void bg1_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// A "MAX" report resets the bar and counter rather than advancing them.
			if (e.UserState as string == "MAX")
			{
				this.progressBar1.Minimum = 0;
				this.progressBar1.Maximum = e.ProgressPercentage;
				this.workCnt.Text = $"{0} / {this.progressBar1.Maximum}";
				return;
			}
			// Errors from setting the bar's value are ignored.
			try
			{
				this.progressBar1.Value = e.ProgressPercentage;
				this.workCnt.Text = $"{this.progressBar1.Value} / {this.progressBar1.Maximum}";
			}
			catch (Exception)
			{

			}
		}

		private void bg1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Closes without waiting for the customer-service delete thread.
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (m != null) m.Dispose();
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent()
		{
			this.bg1 = new BackgroundWorker();
			this.progressBar1 = new InputProgressBar();
			this.c1InputPanel1 = new C1InputPanel();
			this.inputLabel1 = new InputLabel();
			this.workCnt = new InputLabel();
			((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).BeginInit();
			this.SuspendLayout();
			// 
			// bg1
			// 
			this.bg1.WorkerReportsProgress = true;
			this.bg1.DoWork += new DoWorkEventHandler(this.bg1_DoWork);
			this.bg1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bg1_RunWorkerCompleted);
			this.bg1.ProgressChanged += new ProgressChangedEventHandler(this.bg1_ProgressChanged);
			// 
			// c1InputPanel1
			// 
			this.c1InputPanel1.BorderColor = System.Drawing.Color.Black;
			this.c1InputPanel1.BorderThickness = 1;
			this.c1InputPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c1InputPanel1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.c1InputPanel1.Items.Add(this.inputLabel1);
			this.c1InputPanel1.Items.Add(this.workCnt);
			this.c1InputPanel1.Items.Add(this.progressBar1);
			this.c1InputPanel1.Location = new System.Drawing.Point(1, 1);
			this.c1InputPanel1.Name = "c1InputPanel1";
			this.c1InputPanel1.Padding = new System.Windows.Forms.Padding(8);
			this.c1InputPanel1.Size = new System.Drawing.Size(607, 65);
			this.c1InputPanel1.TabIndex = 3;
			// 
			// inputLabel1
			// 
			this.inputLabel1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.inputLabel1.Name = "inputLabel1";
			this.inputLabel1.Text = "주문 삭제 : ";
			// 
			// workCnt
			// 
			this.workCnt.Break = C1.Win.C1InputPanel.BreakType.Row;
			this.workCnt.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.workCnt.Name = "workCnt";
			// 
			// progressBar1
			// 
			this.progressBar1.ElementHeight = 25;
			this.progressBar1.Height = 30;
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Step = 1;
			this.progressBar1.Width = 574;
			// 
			// TabOrderDeleteFrom
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(609, 67);
			this.Controls.Add(this.c1InputPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "TabOrderDeleteFrom";
			this.Padding = new System.Windows.Forms.Padding(1);
			this.Text = "상품 삭제";
			this.Shown += new System.EventHandler(this.TabProdDeleteFrom_Shown);
			((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).EndInit();
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		private BackgroundWorker bg1;
		private C1InputPanel c1InputPanel1;
		private InputLabel inputLabel1;
		private InputLabel workCnt;
		private InputProgressBar progressBar1;
	}
}
