namespace EMP.VelnoVel.Qoo10
{
	partial class TabProdSlave
	{
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( TabProdSlave ) );
			this.panel2 = new System.Windows.Forms.Panel();
			this.grid = new BeatGrid();
			this.panel2.SuspendLayout();
			( ( System.ComponentModel.ISupportInitialize ) ( this.grid ) ).BeginInit();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.Controls.Add( this.grid );
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point( 0 , 0 );
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size( 980 , 290 );
			this.panel2.TabIndex = 16;
			this.panel2.Paint += new System.Windows.Forms.PaintEventHandler( this.panel2_Paint );
			// 
			// grid
			// 
			this.grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grid.BackColor = System.Drawing.Color.Transparent;
			this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
			this.grid.ColumnInfo = resources.GetString( "grid.ColumnInfo" );
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.grid.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Manual;
			this.grid.EditOptions = ( ( C1.Win.C1FlexGrid.EditFlags ) ( ( ( ( ( ( C1.Win.C1FlexGrid.EditFlags.AutoSearch | C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick )
			| C1.Win.C1FlexGrid.EditFlags.MultiCheck )
			| C1.Win.C1FlexGrid.EditFlags.UseNumericEditor )
			| C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys )
			| C1.Win.C1FlexGrid.EditFlags.DelayedCommit ) ) );
			this.grid.Font = new System.Drawing.Font( "돋움" , 9F );
			this.grid.ForeColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( ( byte ) ( 30 ) ) ) ) , ( ( int ) ( ( ( byte ) ( 30 ) ) ) ) , ( ( int ) ( ( ( byte ) ( 30 ) ) ) ) );
			this.grid.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.grid.Location = new System.Drawing.Point( 0 , 0 );
			this.grid.Name = "grid";
			this.grid.PrimaryKeyFieldName = null;
			this.grid.Rows.Count = 13;
			this.grid.Rows.DefaultSize = 20;
			this.grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.grid.Size = new System.Drawing.Size( 980 , 290 );
			this.grid.StyleInfo = resources.GetString( "grid.StyleInfo" );
			this.grid.TabIndex = 14;
			this.grid.visited = ( ( System.Collections.Generic.Dictionary<string , System.Collections.Queue> ) ( resources.GetObject( "grid.visited" ) ) );
			this.grid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler( this.grid_OwnerDrawCell );
			// 
			// TabProdSlave
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 7F , 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add( this.panel2 );
			this.Font = new System.Drawing.Font( "돋움" , 9F );
			this.ForeColor = System.Drawing.Color.Black;
			this.Name = "TabProdSlave";
			this.Size = new System.Drawing.Size( 980 , 290 );
			this.panel2.ResumeLayout( false );
			( ( System.ComponentModel.ISupportInitialize ) ( this.grid ) ).EndInit();
			this.ResumeLayout( false );
		}

		private System.Windows.Forms.Panel panel2;
		private BeatGrid grid;
	}
}
