using CommonData;
using CommonLib;
using EMP.Ext;
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using C1.Win.C1FlexGrid;
using System.Text;
using MySql.Data.MySqlClient;

namespace EMP.VelnoVel.Qoo10
{
	public partial class TabProdSlave : UserControl
	{
		BeatMysql _m = null;
		BeatMysql m { get { return _m ?? (_m = new BeatMysql( AppData.User.UserConnProd , AppData.ShowServerError )); ; } }
		public string CurrentCode { get; set; }
		public string site_code { get; set; }
		public string tableName { get; set; }

		public event EventHandler OnAfterRefresh = ( a , b ) => { };

		public TabProdSlave()
		{
			InitializeComponent();

			grid.InitGrid( "TabProdDetailSlaveGrid" , "code" , false , false , AutoSizeField: "name3" );
			grid.Tree.Column = 2;
			grid.Tree.Style = TreeStyleFlags.Symbols | TreeStyleFlags.Lines
				| TreeStyleFlags.ButtonBar;
			grid.Tree.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			grid.AllowMerging = AllowMergingEnum.Nodes | AllowMergingEnum.Free;
			grid.UseDBClickEdit = false;

			grid.OnAfterRefresh += ( sender , e ) =>
			{
				try
				{
					grid.SetRedraw( false );

					grid.MergedRanges.Clear();

					// Clears the previous group rows first, so a refresh does not stack a second
					// level of nodes.
					grid.Subtotal( AggregateEnum.Clear );
					// Inserts one caption row per site_name at level 0. No aggregate is computed.
					grid.Subtotal( AggregateEnum.None , 0 , "site_name" , "slave_reg_edate" ,  "{0}" );

					grid.SetRedraw( true );

					// None Rows
					grid.Rows.Cast<Row>().Where( o => o.IsNode ).ToList().ForEach( o => { o.AllowEditing = false; } );
				}
				catch ( Exception ) { }

				OnAfterRefresh( this , EventArgs.Empty );
			};

			grid.OnNeedRefresh += ( sender , e ) =>
			{
				LoadDataAsync( this.CurrentCode , site_code , tableName );
			};

			// Hides column 0, and no column stays fixed.
			grid.Cols[0].Width = 0;
			grid.Cols.Fixed = 0;
			BeatGridUtils.SetImageMapProdState( grid , "slave_state" );
			grid.SelectionMode = SelectionModeEnum.Row;
			grid.ExtendLastCol = true;
		}

		/// <summary>
		/// Null and empty pass through unchanged. Other values are escaped for use inside
		/// single-quoted SQL literals.
		/// </summary>
		static string Esc( string value )
		{
			return string.IsNullOrEmpty( value ) ? value : MySqlHelper.EscapeString( value );
		}

		public void LoadDataAsync( string code , string scode , string tableNm )
		{
			// With no code nothing is loaded, and the grid keeps its previous rows.
			if ( string.IsNullOrEmpty( code ) )
				return;

			// Runs on a worker thread, and every exception is swallowed there.
			var th = new Thread( () =>
			{
				try
				{
					this.CurrentCode = code;
					this.site_code = scode;
					this.tableName = tableNm;

					//- 상품코드 존재여부 체크
					int dbRecordCnt = m.SelectCountQuery( string.Format( "select count(code) as cnt from {0} where code ='{1}'" , tableName , Esc( code ) ) );
					// When the code has no row in the given table, the product is read from the
					// shop table instead. The shop columns are then selected by the first field
					// set below.
					string srcTable = tableName;
					if ( dbRecordCnt <= 0 )
					{
						// This assigns a local only, so later reloads through OnNeedRefresh check
						// the given table again.
						srcTable = AppData.TB_Shop;
					}

					//db filter
					string siteTuple = "1";

					string[] siteArray = AppData.User.Malls.Where( o => ( o.Code == "C003" || o.Code == "C010" ) ).Select( o => { return string.Format( "('{0}', '{1}')" , Esc( o.Code ) , Esc( Convert.ToString( o.ID ) ) ); } ).ToArray();
					if ( siteArray.Length > 0 )
					{
						siteTuple = string.Format( "(b.lcode, b.id) IN ({0})" , string.Join( "," , siteArray ) );
					}

					string query = "select {0} from {1} where a.code='{2}' {3}";

					// The left join keeps accounts that have no saved per-site row. Their price,
					// stock and title fall back to the product's own values.
					string tbFrom = string.Format( "{0} as a INNER JOIN {1} as b on (b.autoProd=1 and b.aid='{4}' and {3}) LEFT OUTER JOIN {2} as c on ( a.code = c.code and b.lcode = c.site_code and b.id = c.site_id and b.aid='{4}' )" ,srcTable , AppData.TB_SiteID , AppData.TB_ShopDetailMall , siteTuple , Esc( Convert.ToString( AppData.User.UserID ) )  );
					StringBuilder sbFields = new StringBuilder();
					//- 최초 셀렉트 시엔 쇼핑몰별로 가격을 가져와준다. 이후 from 에 자리가 있으면 무시됨.
					if ( dbRecordCnt <= 0 )
					{
						sbFields.Append( "high_priority b.lcode as site_code, b.getprod_count as site_id_rid, b.id as site_id, b.myname as site_name, a.wdate, a.code, a.name, a.name2, a.bonus, a.model, a.brand, a.maker, a.madein, a.nprice, a.wprice2, a.sprice, a.buy, a.deliv , a.deliv_fee, a.stock" );
						sbFields.Append( ",if( c.site_sprice is not null , c.site_sprice , a.sprice ) as site_sprice" );
						sbFields.Append( ",if( c.site_stock is not null , c.site_stock , a.stock ) as site_stock" );
						// HasProdState parses slave_state as a ProdState name, so this default
						// must stay parseable.
						sbFields.Append( ",if( c.slave_state is null , '판매대기' , c.slave_state ) as slave_state" );
						sbFields.Append( ",c.slave_state_date" );
						sbFields.Append( ",c.slave_wdate" );
						sbFields.Append( ",c.slave_reg_edate" );
						sbFields.Append( ",c.slave_reg_code" );
						sbFields.Append( ",c.slave_reg_code_sub" );
						sbFields.Append( ",c.slave_type" );
						sbFields.Append( ",if( c.name3 is not null , c.name3 , a.name ) as name3" );
						if ( site_code == "C003" )
						{
							sbFields.Append( ",'SGD' as currency" );
						}
						else if ( site_code == "C005" )
						{
							sbFields.Append( ",'USD' as currency" );
						}
						else if ( site_code == "C010" )
						{
							sbFields.Append( ",'JPY' as currency" );
						}
					}
					//- sag DB Field
					else
					{
						if ( site_code == "C003" || site_code == "C010" )
						{
							sbFields.Append( "high_priority b.lcode as site_code, b.getprod_count as site_id_rid, b.id as site_id, b.myname as site_name, a.wdate, a.code, a.prodTitle_1, a.modelTitle_1, a.sellReferencePrice_1, a.sellPrice_1, a.quantity" );
							sbFields.Append( ",if( c.site_sprice is not null , c.site_sprice , a.sellPrice_1 ) as site_sprice " );
							sbFields.Append( ",if( c.site_stock is not null , c.site_stock , a.quantity ) as site_stock" );
							sbFields.Append( ",if( c.slave_state is null , '판매대기' , c.slave_state ) as slave_state" );
							sbFields.Append( ",c.slave_state_date" );
							sbFields.Append( ",c.slave_wdate" );
							sbFields.Append( ",c.slave_reg_edate"  );
							sbFields.Append( ",c.slave_reg_code"  );
							sbFields.Append( ",c.slave_reg_code_sub" );
							sbFields.Append( ",c.slave_type" );
							sbFields.Append( ",if( c.name3 is not null , c.name3 , if(a.prodTitle_1 is not null, a.prodTitle_1, if(a.prodTitle_2 is not null, a.prodTitle_2, if(a.prodTitle_3 is not null, a.prodTitle_3, '')))) as name3" );
							// Rows here can be C003 or C010 accounts, so the currency is picked
							// per row, not from the panel's site_code.
							sbFields.Append( ",if( b.lcode = 'C003', 'SGD', 'JPY') as currency" );
						}
						else if ( site_code == "C005" )
						{
							// GmarketGlobal
							sbFields.Append( "high_priority b.lcode as site_code, b.getprod_count as site_id_rid, b.id as site_id, b.myname as site_name, a.wdate, a.code, a.name, a.sprice, a.stock" );
							sbFields.Append( ",if( c.site_sprice is not null , c.site_sprice , a.sprice ) as site_sprice" );
							sbFields.Append( ",if( c.site_stock is not null , c.site_stock , a.stock ) as site_stock" );
							sbFields.Append( ",if( c.slave_state is null , '판매대기' , c.slave_state ) as slave_state" );
							sbFields.Append( ",c.slave_state_date" );
							sbFields.Append( ",c.slave_wdate" );
							sbFields.Append( ",c.slave_reg_edate" );
							sbFields.Append( ",c.slave_reg_code" );
							sbFields.Append( ",c.slave_reg_code_sub" );
							sbFields.Append( ",c.slave_type" );
							sbFields.Append( ",if( c.name3 is not null , c.name3 , a.name ) as name3" );
							sbFields.Append( ",'USD' as currency" );
						}
					}

					string tbFields = sbFields.ToString();
					string tbOrders = "ORDER BY site_id_rid asc,site_code asc";

					string selectQuery = string.Format( query , tbFields , tbFrom , Esc( code ) , tbOrders );

					// 테이블 갱신
					grid.RefreshGridSync( m , selectQuery , srcTable, "" );
					OnAfterRefresh( this , EventArgs.Empty );
				}
				catch ( Exception ) { }
			} );

			th.SetApartmentState( Program.DefState );
			th.Start();
		}

		public bool SaveData( string code )
		{
			CurrentCode = code;

			if ( string.IsNullOrEmpty( CurrentCode ) )
				return false;

			try
			{
				// Commits the cell being edited and the bound row into the DataTable, so change
				// detection sees the last edit.
				grid.FinishEditing();
				if ( grid.DataSource != null )
				{
					( this.BindingContext[ grid.DataSource , grid.DataMember ] as CurrencyManager ).EndCurrentEdit();
				}

				// Only these columns are written back. Edits to any other column are not saved.
				string[] filter = {
					"name3",
					"site_stock",
					"site_sprice",
					"deliv_fee2",
					"deliv2",
				};
				foreach ( var data in AppData.GetChangedDataTableDic( grid._DataSet.Tables[ 0 ] , TableDefine.GetProdName , filter ) )
				{
					var dataRow = data.Key;
					var dic = data.Value;

					// Each changed row updates the per-site row matched by product code, site code
					// and site id.
					m.Update( AppData.TB_ShopDetailMall , dic , string.Format( "code='{0}' and site_code='{1}' and site_id='{2}'" , Esc( CurrentCode ) , Esc( Convert.ToString( dataRow[ "site_code" ] ) ) , Esc( Convert.ToString( dataRow[ "site_id" ] ) ) ) , false, 1, 500 );
				}

				return true;
			}
			catch ( Exception ex )
			{
				throw new Exception( "사이트별 정보 저장 중 오류가 발생했습니다.\n" + ex.Message );
			}
		}

		public string GetChanges()
		{
			try
			{
				grid.FinishEditing();
				if ( grid.DataSource != null )
				{
					( this.BindingContext[ grid.DataSource , grid.DataMember ] as CurrencyManager ).EndCurrentEdit();
				}

				if ( grid._DataSet.Tables.Count > 0 )
				{
					var result = AppData.GetChangedDataTable( grid._DataSet.Tables[ 0 ] , TableDefine.GetProdName );
					// Only the first changed entry is returned. The result is null when nothing
					// changed or on error.
					return result.Count > 0 ? result.First().Value : null;
				}

				return null;
			}
			catch ( Exception ) { }

			return null;
		}

		public void SetAll( string column , object value )
		{
			try
			{
				// A missing column throws on the first row, and the call then changes nothing.
				grid._DataSet.Tables[ 0 ].AsEnumerable().ToList().ForEach( o =>
				  {
					  o[ column ] = value;
				  } );
			}
			catch ( Exception ) { }
		}

		public void SetSlaveEng( string column , object value )
		{
			try
			{
				// Affects only C003 rows.
				grid._DataSet.Tables[ 0 ].AsEnumerable().Where( o => o[ "site_code" ].ToString() == "C003" ).ToList().ForEach( o =>
				{
					o[ column ] = value;
				} );
			}
			catch ( Exception ) { }
		}

		public void SetSlaveJp( string column , object value )
		{
			try
			{
				// Affects only C010 rows.
				grid._DataSet.Tables[ 0 ].AsEnumerable().Where( o => o[ "site_code" ].ToString() == "C010" ).ToList().ForEach( o =>
				{
					o[ column ] = value;
				} );
			}
			catch ( Exception ) { }
		}

		// slave_state 컬럼의 텍스트 없애기
		void grid_OwnerDrawCell( object sender , OwnerDrawCellEventArgs e )
		{
			var grid = sender as C1FlexGrid;

			try
			{
				if ( e.Row < grid.Rows.Fixed )
					return;

				// Group rows keep their caption, and fixed rows are skipped above.
				if ( grid.Rows[ e.Row ].IsNode )
				{
					return;
				}
				else
				{
					// 상태 텍스트 삭제
					string col = grid.Cols[ e.Col ].Name;
					// For data rows the state is shown by the image map set in the constructor, so
					// its text is blanked.
					if ( col == "slave_state" )
					{
						e.Text = "";
					}
				}
			}
			catch ( Exception ) { }
		}

		public bool HasProdState( params ProdState [] what )
		{
			try
			{
				// A single row whose state is not a ProdState name makes Enum.Parse throw, and the
				// whole check returns false.
				return grid._DataSet.Tables[ 0 ].AsEnumerable().Any( o => ( what.Contains( ( ProdState ) Enum.Parse( typeof( ProdState ) , Convert.ToString( o[ "slave_state" ] ) ) ) ) );
			}
			catch { }
			return false;
		}

		private void panel2_Paint( object sender , PaintEventArgs e )
		{

		}

		protected override void Dispose( bool disposing )
		{
			if ( m != null )
				m.Dispose();
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
