/*
 * Static helpers for C1FlexGrid screens: styling, zoom, hover and click behaviour, and turning
 * checked or selected rows into key arrays and work payloads. SetCommonGridStyle rebuilds a grid's
 * style table, adds named styles that other helpers and callers refer to by name, and attaches the
 * mouse and owner-draw handlers; it also sets the shared AE03 flag that grid_OwnerDrawCell reads.
 * ZoomSizeInit records base column widths and font sizes into caller-owned dictionaries on a
 * background thread, and OnZoomModeChanged later scales from those bases. The key readers all go
 * through GetPKOne, which can redirect tree node rows to a child row, and the payload builders
 * package those keys as DProdWorkingData or DOrderWorkingData for drag-and-drop and batch actions.
 * Most methods swallow exceptions and return an empty or default result instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonData;
using CommonLib;
using C1.Win.C1FlexGrid;
using C1.Win.C1InputPanel;
using EMP.Ext;

namespace EMP
{
	/// <summary>
	/// All members are static, so AE03 and the handlers attached here are shared by every grid
	/// styled through this class.
	/// </summary>
	internal class BeatGridUtils
	{
		/// <summary>
		/// Signature matching AddGridRow, so that method can be passed where a row-adding callback
		/// is expected.
		/// </summary>
		public delegate void AddGridRowFunc(C1FlexGrid grid, int row, bool IsNode, int level);

		/// <summary>
		/// Signature matching SetGridCell, so that method can be passed where a cell-filling
		/// callback is expected.
		/// </summary>
		public delegate void SetGridCellFunc(C1FlexGrid grid, int row, DataRow item, object gridColumn, string dataColumn, string defaultValue, string CellStyleName);

		/// <summary>
		/// Result of AppData.CheckUserPower("AE03", false) from the most recent SetCommonGridStyle
		/// call on any grid; grid_OwnerDrawCell grays the tool_qedit column when it is false.
		/// </summary>
		private static bool AE03;

		public static void SetCommonGridStyle(C1FlexGrid grid, bool Editable)
		{
			try
			{
				// BeginInit is paired with EndInit in the finally block, so the grid leaves init
				// mode even when a style step throws.
				grid.BeginInit();
				AE03 = AppData.CheckUserPower("AE03", false);
				Font font = new Font("돋움", 9f);
				// ColumnInfo is captured before the style reset and assigned back at once, so the
				// column layout held in that string survives Clear(ClearFlags.Style) and
				// Styles.Clear().
				string columnInfo = grid.ColumnInfo;
				grid.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Custom;
				// Clearing cell styles and the style collection means the named styles added below
				// start from an empty collection on each call.
				grid.Clear(ClearFlags.Style);
				grid.Styles.Clear();
				grid.ColumnInfo = columnInfo;
				grid.UseCompatibleTextRendering = false;
				grid.Font = font;
				CellStyle normalStyle = grid.Styles.Normal;
				// Data cells are left-centred with a light border and no word wrap; Alternate
				// gives every other row a faint background.
				normalStyle.TextAlign = TextAlignEnum.LeftCenter;
				normalStyle.Border.Color = Color.FromArgb(219, 220, 224);
				normalStyle.ForeColor = Color.FromArgb(30, 30, 30);
				normalStyle.WordWrap = false;
				grid.Styles.Alternate.BackColor = Color.FromArgb(246, 247, 249);
				CellStyle fixedStyle = grid.Styles.Fixed;
				// Header cells are centred and use an 8pt font, one point smaller than the 9pt
				// body font set on the grid.
				fixedStyle.TextAlign = TextAlignEnum.CenterCenter;
				fixedStyle.WordWrap = false;
				fixedStyle.BackColor = Color.FromArgb(187, 190, 193);
				fixedStyle.Border.Color = Color.FromArgb(125, 135, 146);
				fixedStyle.ForeColor = Color.FromArgb(25, 25, 26);
				Font styleFont = fixedStyle.Font;
				fixedStyle.Font = new Font("돋움", 8f);
				// Clearing the selected-row and selected-column header styles keeps headers
				// looking the same when a selection touches them.
				grid.Styles[CellStyleEnum.SelectedRowHeader].Clear();
				grid.Styles[CellStyleEnum.SelectedColumnHeader].Clear();
				// Subtotal0 rows get black text on light gray and no trimming; Subtotal1 rows only
				// get blue text.
				CellStyle subtotal0Style = grid.Styles[CellStyleEnum.Subtotal0];
				subtotal0Style.Clear();
				subtotal0Style.ForeColor = Color.Black;
				subtotal0Style.BackColor = Color.LightGray;
				subtotal0Style.StringFormat.Trimming = StringTrimming.None;
				CellStyle subtotal1Style = grid.Styles[CellStyleEnum.Subtotal1];
				subtotal1Style.Clear();
				subtotal1Style.ForeColor = Color.Blue;
				CellStyle focusStyle = grid.Styles[CellStyleEnum.Focus];
				focusStyle.Clear();
				focusStyle.BackColor = Color.FromArgb(128, 195, 247);
				focusStyle.ForeColor = Color.Black;
				CellStyle highlightStyle = grid.Styles[CellStyleEnum.Highlight];
				highlightStyle.Clear();
				highlightStyle.BackColor = Color.FromArgb(145, 202, 247);
				highlightStyle.ForeColor = Color.Black;
				highlightStyle.Border.Style = BorderStyleEnum.Flat;
				CellStyle emptyAreaStyle = grid.Styles[CellStyleEnum.EmptyArea];
				emptyAreaStyle.Border.Style = BorderStyleEnum.Dotted;
				emptyAreaStyle.BackColor = SystemColors.Window;
				emptyAreaStyle.Clear();
				grid.Styles[CellStyleEnum.Frozen].Clear();
				// Every style added from here on is looked up by name elsewhere: OwnerDrawCell
				// uses NewLink, OldLink, Gray2 and Gray3, BoldDateToday uses BoldDate, and callers
				// pass names to SetCellStyleToRow and SetGridCell.
				CellStyle modifiedStyle = grid.Styles.Add("Modified");
				modifiedStyle.BackColor = Color.LightGoldenrodYellow;
				modifiedStyle.ForeColor = Color.Purple;
				modifiedStyle.Border.Direction = BorderDirEnum.Both;
				modifiedStyle.Border.Style = BorderStyleEnum.Double;
				modifiedStyle.Border.Color = Color.Purple;
				// Same look as Modified, plus an N2 number format and a string data type.
				CellStyle modified2Style = grid.Styles.Add("Modified2");
				modified2Style.BackColor = Color.LightGoldenrodYellow;
				modified2Style.ForeColor = Color.Purple;
				modified2Style.Border.Direction = BorderDirEnum.Both;
				modified2Style.Border.Style = BorderStyleEnum.Double;
				modified2Style.Border.Color = Color.Purple;
				modified2Style.Format = "N2";
				modified2Style.DataType = typeof(string);
				CellStyle deletedStyle = grid.Styles.Add("Deleted");
				deletedStyle.BackColor = Color.HotPink;
				styleFont = deletedStyle.Font;
				// The underline variant is built from the style's current font, so it keeps that
				// font's family and size.
				deletedStyle.Font = new Font(styleFont, FontStyle.Underline);
				CellStyle checkedStyle = grid.Styles.Add("Checked");
				checkedStyle.BackColor = Color.Beige;
				styleFont = checkedStyle.Font;
				checkedStyle.Font = new Font(styleFont, FontStyle.Underline);
				grid.Styles.Add("AutoCopy").BackColor = Color.MistyRose;
				grid.Styles.Add("grouping").BackColor = Color.FromArgb(187, 230, 194);
				grid.Styles.Add("DragFocus").BackColor = Color.Bisque;
				CellStyle boldStyle = grid.Styles.Add("Bold");
				boldStyle.ForeColor = Color.OrangeRed;
				styleFont = boldStyle.Font;
				boldStyle.Font = new Font(styleFont, FontStyle.Underline);
				CellStyle newLinkStyle = grid.Styles.Add("NewLink");
				styleFont = newLinkStyle.Font;
				newLinkStyle.Font = new Font(styleFont, FontStyle.Regular);
				newLinkStyle.ForeColor = Color.Blue;
				CellStyle oldLinkStyle = grid.Styles.Add("OldLink");
				styleFont = oldLinkStyle.Font;
				oldLinkStyle.Font = new Font(styleFont, FontStyle.Regular);
				oldLinkStyle.ForeColor = Color.FromArgb(181, 13, 184);
				CellStyle blueStyle = grid.Styles.Add("Blue");
				blueStyle.ForeColor = Color.Blue;
				styleFont = blueStyle.Font;
				blueStyle.Font = new Font(styleFont, FontStyle.Bold);
				grid.Styles.Add("Gray").ForeColor = Color.Gray;
				grid.Styles.Add("Gray2").ForeColor = Color.Gray;
				CellStyle gray3Style = grid.Styles.Add("Gray3");
				styleFont = gray3Style.Font;
				gray3Style.Font = new Font(styleFont, FontStyle.Regular);
				gray3Style.ForeColor = Color.Gray;
				gray3Style.TextAlign = TextAlignEnum.CenterCenter;
				CellStyle redStyle = grid.Styles.Add("Red");
				redStyle.ForeColor = Color.Red;
				styleFont = redStyle.Font;
				redStyle.Font = new Font(styleFont, FontStyle.Bold);
				CellStyle blackStyle = grid.Styles.Add("Black");
				blackStyle.ForeColor = Color.FromArgb(30, 30, 30);
				styleFont = blackStyle.Font;
				blackStyle.Font = new Font(styleFont, FontStyle.Regular);
				CellStyle blackBoldStyle = grid.Styles.Add("BlackBold");
				blackBoldStyle.ForeColor = Color.Black;
				styleFont = blackBoldStyle.Font;
				blackBoldStyle.Font = new Font(styleFont, FontStyle.Bold);
				CellStyle red2Style = grid.Styles.Add("Red2");
				red2Style.ForeColor = Color.Black;
				styleFont = red2Style.Font;
				red2Style.Font = new Font(styleFont, FontStyle.Bold);
				// BoldDate only sets a red fore color; BoldDateToday applies it to cells holding
				// today's date.
				grid.Styles.Add("BoldDate").ForeColor = Color.Red;
				grid.Styles.Add("RedNormal").ForeColor = Color.Red;
				// Styles named after state texts; any of these names can be passed as
				// CellStyleName to SetCellStyleToRow or SetGridCell to color a row or cell.
				grid.Styles.Add("상품 미매칭").ForeColor = Color.LightGray;
				grid.Styles.Add("옵션 미매칭").ForeColor = Color.LightGray;
				grid.Styles.Add("재고미확인").ForeColor = Color.Salmon;
				grid.Styles.Add("재고부족").ForeColor = Color.Tomato;
				grid.Styles.Add("발송가능").ForeColor = Color.OliveDrab;
				grid.Styles.Add("출고완료").ForeColor = Color.DeepSkyBlue;
				grid.Styles.Add("주문취소").ForeColor = Color.DimGray;
				grid.Styles.Add("대체발송가능").ForeColor = Color.OliveDrab;
				grid.Styles.Add("보류").ForeColor = Color.DarkGray;
				// Combines red text with a pale yellow background, unlike the single-color state
				// styles above it.
				CellStyle scanHighlightStyle = grid.Styles.Add("스캔출고용강조");
				scanHighlightStyle.ForeColor = Color.Red;
				scanHighlightStyle.BackColor = Color.LemonChiffon;
				grid.Styles.Add("Blue1").ForeColor = Color.Blue;
				// CountBold pairs red text with a double red border and a bold font; CountBoldBlue
				// below uses the same border in blue but keeps the regular font.
				CellStyle countBoldStyle = grid.Styles.Add("CountBold");
				countBoldStyle.ForeColor = Color.Red;
				countBoldStyle.Border.Direction = BorderDirEnum.Both;
				countBoldStyle.Border.Style = BorderStyleEnum.Double;
				countBoldStyle.Border.Color = Color.Red;
				styleFont = countBoldStyle.Font;
				countBoldStyle.Font = new Font(styleFont, FontStyle.Bold);
				CellStyle countBoldBlueStyle = grid.Styles.Add("CountBoldBlue");
				countBoldBlueStyle.ForeColor = Color.Blue;
				countBoldBlueStyle.Border.Direction = BorderDirEnum.Both;
				countBoldBlueStyle.Border.Style = BorderStyleEnum.Double;
				countBoldBlueStyle.Border.Color = Color.Blue;
				// The four claim_state styles each pair a fore color with a lighter background of
				// the same hue and use the 8pt header font.
				CellStyle claimState1Style = grid.Styles.Add("claim_state_1");
				claimState1Style.ForeColor = Color.FromArgb(123, 93, 165);
				claimState1Style.BackColor = Color.FromArgb(198, 186, 219);
				styleFont = claimState1Style.Font;
				claimState1Style.Font = new Font("돋움", 8f);
				CellStyle claimState2Style = grid.Styles.Add("claim_state_2");
				claimState2Style.ForeColor = Color.FromArgb(0, 138, 185);
				claimState2Style.BackColor = Color.FromArgb(182, 213, 230);
				styleFont = claimState2Style.Font;
				claimState2Style.Font = new Font("돋움", 8f);
				CellStyle claimState3Style = grid.Styles.Add("claim_state_3");
				claimState3Style.ForeColor = Color.FromArgb(66, 155, 61);
				claimState3Style.BackColor = Color.FromArgb(212, 233, 202);
				styleFont = claimState3Style.Font;
				claimState3Style.Font = new Font("돋움", 8f);
				CellStyle claimState4Style = grid.Styles.Add("claim_state_4");
				claimState4Style.ForeColor = Color.FromArgb(220, 18, 94);
				claimState4Style.BackColor = Color.FromArgb(242, 196, 200);
				styleFont = claimState4Style.Font;
				claimState4Style.Font = new Font("돋움", 8f);
				styleFont = null;
				// Only editable grids get the edit flags and the CellChanged subscription.
				if (Editable)
				{
					grid.EditOptions = (EditFlags.CycleOnDoubleClick | EditFlags.MultiCheck | EditFlags.UseMnemonic | EditFlags.EditOnRequest);
					grid.EditOptions &= ~EditFlags.DelayedCommit;
					grid.CellChanged += grid_CellChanged;
				}
				// These handlers are added with +=, so each call to this method on the same grid
				// adds one more subscription.
				grid.MouseMove += grid_MouseMove;
				grid.MouseDown += grid_MouseDown;
				// OwnerDraw mode is needed for the grid to raise OwnerDrawCell, which
				// grid_OwnerDrawCell uses to pick link and gray styles.
				grid.DrawMode = DrawModeEnum.OwnerDraw;
				grid.OwnerDrawCell += grid_OwnerDrawCell;
				grid.AllowDragging = AllowDraggingEnum.None;
			}
			catch
			{
			}
			finally
			{
				grid.EndInit();
			}
		}

		/// <summary>
		/// Captures the unscaled column widths keyed by column name and font sizes keyed by style
		/// name into the caller's dictionaries, for OnZoomModeChanged to scale from. The work runs
		/// on a new thread and this method returns at once, so the dictionaries are complete only
		/// after that thread finishes.
		/// </summary>
		public static void ZoomSizeInit(C1FlexGrid grid, Dictionary<string, double> _colWidths, Dictionary<string, double> _fontSize)
		{
			Thread thread = new Thread((ThreadStart)delegate
			{
				try
				{
					// The dictionaries are emptied first, so entries for columns or styles that no
					// longer exist do not linger.
					_colWidths.Clear();
					_fontSize.Clear();
				}
				catch
				{
				}
				try
				{
					Enumerable.Cast<Column>(grid.Cols).ToList().ForEach(delegate(Column o)
					{
						try
						{
							// Keyed by column name; two columns sharing a name leave only the
							// later width, and a failure on one column does not stop the others.
							_colWidths[o.Name] = o.Width;
						}
						catch
						{
						}
					});
				}
				catch
				{
				}
				try
				{
					Enumerable.Cast<CellStyle>(grid.Styles).ToList().ForEach(delegate(CellStyle o)
					{
						try
						{
							// Keyed by style name; a style whose font cannot be read is skipped.
							_fontSize[o.Name] = o.Font.Size;
						}
						catch
						{
						}
					});
				}
				catch
				{
				}
				try
				{
					if (AppData.User.pct != 1.0)
					{
						AppData.User.pct = AppData.User.pct;
					}
				}
				catch
				{
				}
			});
			// The thread's apartment state comes from Program.DefState and is set before Start,
			// since it cannot be changed once the thread runs.
			thread.SetApartmentState(Program.DefState);
			thread.Start();
		}

		/// <summary>
		/// Rescales visible columns and every style font from the bases saved by ZoomSizeInit, so
		/// repeated calls do not compound. Example: a column saved at 120 with pct 1.25 becomes
		/// 150, and a 9pt style at pct 1.1 becomes 9.9pt.
		/// </summary>
		public static void OnZoomModeChanged(C1FlexGrid grid, Dictionary<string, double> _colWidths, Dictionary<string, double> _fontSize, double pct)
		{
			// Redraw is off for the whole rescale and turned back on in finally, so the grid
			// repaints once at the end.
			SetRedraw(grid, Redraw: false);
			try
			{
				double scaled = 0.0;
				// Hidden columns and columns of width 0 are left out, so zooming never makes them
				// visible.
				Enumerable.Cast<Column>(grid.Cols).Where((Column o) => o.Visible && o.Width > 0).ToList()
					.ForEach(delegate(Column o)
					{
						try
						{
							// A column with no saved width throws KeyNotFoundException, which is
							// caught for that column alone, so it keeps its current width. The
							// cast to int truncates: 101 × 1.25 = 126.25 becomes 126.
							scaled = _colWidths[o.Name] * pct;
							grid.Cols[o.Name].Width = (int)scaled;
						}
						catch
						{
						}
					});
				Enumerable.Cast<CellStyle>(grid.Styles).ToList().ForEach(delegate(CellStyle o)
				{
					try
					{
						scaled = _fontSize[o.Name] * pct;
						// A new Font is built with the same family and style and only the size
						// scaled; a style with no saved size is skipped.
						grid.Styles[o.Name].Font = new Font(o.Font.FontFamily, (float)scaled, o.Font.Style);
					}
					catch
					{
					}
				});
				// The exact type name is compared, so only a grid whose runtime type is BeatGrid
				// gets GridResized, not a subclass of it.
				if (grid.GetType().Name.Equals("BeatGrid"))
				{
					((BeatGrid)grid).GridResized();
				}
			}
			catch
			{
			}
			finally
			{
				SetRedraw(grid, Redraw: true);
			}
		}

		private static void grid_CellChanged(object sender, RowColEventArgs e)
		{
		}

		/// <summary>
		/// For columns whose name p ends in "date", shortens the displayed date text in an
		/// OwnerDrawCell event. Only e.Text and e.Style change; the cell's stored value stays the
		/// same.
		/// </summary>
		public static void BoldDateToday(string p, OwnerDrawCellEventArgs e, C1FlexGrid _flex)
		{
			if (!p.EndsWith("date"))
			{
				return;
			}
			try
			{
				// Text containing today's date: when it also has a space (date plus time), the
				// date part is removed and the rest trimmed, so only the time shows; either way
				// the BoldDate style is applied.
				if (e.Text.Contains(Program.TodayString))
				{
					e.Text = (e.Text.Contains(" ") ? e.Text.Replace(Program.TodayString, "").Trim() : e.Text);
					e.Style = _flex.Styles["BoldDate"];
				}
				else if (e.Text.StartsWith(Program.TodayYear) && e.Text.Contains(" "))
				{
					// Text from the current year with a time part loses its first five characters.
					// Substring(5) cuts exactly five characters, whatever the length of TodayYear.
					e.Text = e.Text.Substring(5);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Chooses a style for tool_ columns in BeatGrid data rows: hyperlinks show as visited or
		/// new, and tool buttons gray out when their row lacks the data they need. Only e.Style is
		/// changed, and e.Handled is left as it is, so the grid still draws the cell with the
		/// chosen style.
		/// </summary>
		private static void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
		{
			try
			{
				BeatGrid beatGrid = sender as BeatGrid;
				// Grids that are not BeatGrid (or are null) get no custom styling here.
				if (beatGrid == null)
				{
					e.Handled = false;
					return;
				}
				// The column test uses e.Col > Cols.Fixed (strictly greater), so the first column
				// after the fixed ones is never restyled here, even when its name contains tool_.
				if (beatGrid.Cols[e.Col].Name.Contains("tool_") && e.Row >= beatGrid.Rows.Fixed && e.Col > beatGrid.Cols.Fixed)
				{
					if (beatGrid[e.Row, e.Col] is GridHyperlink)
					{
						string name = beatGrid.Cols[e.Col].Name;
						// visited[name] holds the visitedKey values of this column's links that
						// grid_MouseDown has recorded; a row whose key is in it draws as OldLink,
						// otherwise as NewLink.
						e.Style = beatGrid.Styles[beatGrid.visited[name].Contains(beatGrid[e.Row, beatGrid.visitedKey]) ? "OldLink" : "NewLink"];
					}
					string cellValue = string.Empty;
					switch (beatGrid.Cols[e.Col].Name)
					{
					// tool_setView grays out when slave_set_data is null, empty or "0".
					case "tool_setView":
						if (beatGrid[e.Row, "slave_set_data"] != null)
						{
							cellValue = beatGrid[e.Row, "slave_set_data"].ToString();
						}
						if (string.IsNullOrEmpty(cellValue) || cellValue == "0")
						{
							e.Style = beatGrid.Styles["Gray2"];
						}
						break;
					// tool_qedit grays out when slave_reg_code is empty, when the row is a tree
					// node, or when the AE03 permission was false at the last styling.
					case "tool_qedit":
						if (beatGrid[e.Row, "slave_reg_code"] != null)
						{
							cellValue = beatGrid[e.Row, "slave_reg_code"].ToString();
						}
						if (string.IsNullOrEmpty(cellValue) || beatGrid.Rows[e.Row].IsNode)
						{
							e.Style = beatGrid.Styles["Gray2"];
						}
						if (!AE03)
						{
							e.Style = beatGrid.Styles["Gray2"];
						}
						break;
					}
					// In the grid named gridgry, a row styled Gray3 forces Gray3 on its tool_
					// cells, overriding any style chosen above.
					if (beatGrid.Name == "gridgry" && beatGrid.Rows[e.Row] != null && beatGrid.Rows[e.Row].Style.Name == "Gray3")
					{
						e.Style = beatGrid.Styles["Gray3"];
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Opens a hyperlink on click and records it as visited for that column. It acts only when
		/// the cursor is already Hand, which grid_MouseMove sets while the pointer is over a link
		/// or tool button.
		/// </summary>
		private static void grid_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				BeatGrid beatGrid = sender as BeatGrid;
				if (beatGrid == null)
				{
					return;
				}
				if (beatGrid.Cursor == Cursors.Hand)
				{
					HitTestInfo hitTestInfo = beatGrid.HitTest(e.X, e.Y);
					if (hitTestInfo.Type == HitTestTypeEnum.Cell)
					{
						GridHyperlink gridHyperlink = beatGrid[hitTestInfo.Row, hitTestInfo.Column] as GridHyperlink;
						if (gridHyperlink != null)
						{
							// Activate runs before the visited bookkeeping, so the link opens even
							// when recording the key fails afterwards.
							gridHyperlink.Activate();
							string name = beatGrid.Cols[hitTestInfo.Column].Name;
							// Each key is stored once per column; the collection is capped at 100
							// by dropping the oldest entry. Example: recording the 101st distinct
							// key removes the first one, which then draws as a new link again.
							if (!beatGrid.visited[name].Contains(beatGrid[hitTestInfo.Row, beatGrid.visitedKey]))
							{
								beatGrid.visited[name].Enqueue(beatGrid[hitTestInfo.Row, beatGrid.visitedKey]);
								if (beatGrid.visited[name].Count > 100)
								{
									beatGrid.visited[name].Dequeue();
								}
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Switches the cursor to Hand while the pointer is over a clickable part of a data cell: a
		/// GridHyperlink cell, the icon area of use_mode in non-node rows, or the image of a
		/// GridImageButton in tool_detail, tool_source or tool_preview. The Hand cursor is what
		/// grid_MouseDown checks.
		/// </summary>
		private static void grid_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				C1FlexGrid c1FlexGrid = sender as C1FlexGrid;
				HitTestInfo hitTestInfo = c1FlexGrid.HitTest(e.X, e.Y);
				// Row headers and fixed cells return before the cursor is touched.
				if (hitTestInfo.Type == HitTestTypeEnum.RowHeader)
				{
					return;
				}
				bool showHand = false;
				if (hitTestInfo.Type == HitTestTypeEnum.Cell)
				{
					if (c1FlexGrid.Rows.Fixed > hitTestInfo.Row || c1FlexGrid.Cols.Fixed > hitTestInfo.Column)
					{
						return;
					}
					if (c1FlexGrid[hitTestInfo.Row, hitTestInfo.Column] is GridHyperlink)
					{
						using (c1FlexGrid.CreateGraphics())
						{
							Rectangle cellRect = c1FlexGrid.GetCellRect(hitTestInfo.Row, hitTestInfo.Column, false);
							int width = c1FlexGrid.Cols[hitTestInfo.Column].Width;
							// The pointer's distance from the cell's left edge is compared with
							// the column width.
							if (e.X - cellRect.Left <= width)
							{
								showHand = true;
							}
						}
					}
					if (c1FlexGrid.Cols[hitTestInfo.Column].Name.Equals("tool_detail") || c1FlexGrid.Cols[hitTestInfo.Column].Name.Equals("tool_source") || c1FlexGrid.Cols[hitTestInfo.Column].Name.Equals("use_mode") || c1FlexGrid.Cols[hitTestInfo.Column].Name.Equals("tool_preview"))
					{
						string name = c1FlexGrid.Cols[hitTestInfo.Column].Name;
						// Only use_mode reaches this branch; the other three column names go to
						// the image-button branch below.
						if (!(name == "tool_detail") && !(name == "tool_source") && !(name == "tool_preview"))
						{
							if (name == "use_mode" && !c1FlexGrid.Rows[hitTestInfo.Row].IsNode)
							{
								using (c1FlexGrid.CreateGraphics())
								{
									Rectangle useModeRect = c1FlexGrid.GetCellRect(hitTestInfo.Row, hitTestInfo.Column, false);
									// The use_mode icon counts as hit when the pointer is between
									// 5 and 27 pixels from the cell's left edge.
									int iconRight = 27;
									if (e.X - useModeRect.Left >= 5 && e.X - useModeRect.Left <= iconRight)
									{
										showHand = true;
									}
								}
							}
						}
						else if (c1FlexGrid[hitTestInfo.Row, hitTestInfo.Column] is GridImageButton gridImageButton)
						{
							using (c1FlexGrid.CreateGraphics())
							{
								Rectangle buttonRect = c1FlexGrid.GetCellRect(hitTestInfo.Row, hitTestInfo.Column, false);
								int imageWidth = gridImageButton.ToImage().Width;
								// The button counts as hit between 5 pixels and the image width
								// from the left edge. Example: a 16-pixel image reacts at offsets
								// 5 to 16, so an offset of 3 or 20 does not show the hand.
								if (e.X - buttonRect.Left >= 5 && e.X - buttonRect.Left <= imageWidth)
								{
									showHand = true;
								}
							}
						}
					}
				}
				if (!c1FlexGrid.UseWaitCursor)
				{
					// This method only ever sets Hand; when showHand is false the current cursor
					// is kept, and nothing here sets it back. The cursor is not touched while
					// UseWaitCursor is on.
					c1FlexGrid.Cursor = ((!showHand) ? c1FlexGrid.Cursor : Cursors.Hand);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Applies a named style to a whole row, and to its fixed cells as well when withFixedCell
		/// is true. The work runs in a delegate handed to InvokeExt.InvokeAsync; an unknown style
		/// name or a bad row index leaves the row unchanged.
		/// </summary>
		public static void SetCellStyleToRow(C1FlexGrid grid, int row, string CellStyleName, bool withFixedCell)
		{
			InvokeExt.InvokeAsync(grid, delegate
			{
				try
				{
					if (!grid.Styles.Contains(CellStyleName))
					{
						return;
					}
					grid.Rows[row].Style = grid.Styles[CellStyleName];
					if (withFixedCell)
					{
						grid.Rows[row].StyleFixed = grid.Styles[CellStyleName];
					}
				}
				catch (Exception)
				{
				}
			});
		}

		/// <summary>
		/// Rows.Add appends at the end, so row must be the new row's index for IsNode and Level to
		/// land on it. Example: with Rows.Count 4 before the call, pass row 4.
		/// </summary>
		public static void AddGridRow(C1FlexGrid grid, int row, bool IsNode, int level)
		{
			try
			{
				grid.Rows.Add();
				grid.Rows[row].IsNode = IsNode;
				grid.Rows[row].Node.Level = level;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes item[dataColumn] as text into the cell chosen by gridColumn, which may be a
		/// column name (a string) or a column index (any other type, converted with
		/// Convert.ToInt32). When the lookup or conversion fails, defaultValue is written instead,
		/// if it is not empty.
		/// </summary>
		public static void SetGridCell(C1FlexGrid grid, int row, DataRow item, object gridColumn, string dataColumn, string defaultValue, string CellStyleName)
		{
			try
			{
				// A named column that is not in the grid returns at once, without writing the
				// default value.
				if (gridColumn.GetType().ToString().Contains("String") && !string.IsNullOrEmpty(Convert.ToString(gridColumn)) && !grid.Cols.Contains(Convert.ToString(gridColumn)))
				{
					return;
				}
				try
				{
					int colIndex = -1;
					colIndex = ((!gridColumn.GetType().ToString().Contains("String")) ? grid.Cols[Convert.ToInt32(gridColumn)].Index : grid.Cols[Convert.ToString(gridColumn)].Index);
					if (colIndex > -1)
					{
						if (!string.IsNullOrEmpty(CellStyleName))
						{
							// The style is applied before the value is written, so a failure in
							// reading item[dataColumn] still leaves the style on the cell.
							grid.SetCellStyle(row, colIndex, CellStyleName);
						}
						// A dataColumn missing from item throws here and sends control to the
						// default. Example: gridColumn "price" with no "price" field in item and
						// defaultValue "0" writes "0".
						grid.Rows[row][colIndex] = Convert.ToString(item[dataColumn]);
					}
					else
					{
						// An index of -1 is also sent to the default-value path by this throw.
						throw new Exception();
					}
				}
				catch (Exception)
				{
					try
					{
						if (!string.IsNullOrEmpty(defaultValue))
						{
							if (gridColumn.GetType().ToString().Contains("String"))
							{
								grid.Rows[row][Convert.ToString(gridColumn)] = defaultValue;
							}
							else
							{
								// A numeric gridColumn out of range fails here as well, and that
								// failure is swallowed, so the cell keeps its old content.
								grid.Rows[row][Convert.ToInt32(gridColumn)] = defaultValue;
							}
						}
					}
					catch (Exception)
					{
					}
				}
			}
			catch (Exception)
			{
			}
		}

		public static void SetGridAutoComplete(C1FlexGrid grid)
		{
		}

		/// <summary>
		/// Fills the grid's TextBox editor with the first matching value from the same column and
		/// selects the added part. It works only while the caret is at the end of the text.
		/// </summary>
		public static void _GridAutoComplete(C1FlexGrid grid)
		{
			try
			{
				if (!(grid.Editor is TextBox textBox))
				{
					return;
				}
				string text = textBox.Text;
				int length = text.Length;
				if (textBox.SelectionStart < length)
				{
					return;
				}
				// Arguments are: search from the first data row in the current column,
				// case-insensitive, partial match, no wrap. A match on the row being edited is
				// ignored.
				int matchRow = grid.FindRow(text, grid.Rows.Fixed, grid.Col, false, false, false);
				if (matchRow > -1 && matchRow != grid.Row)
				{
					string dataDisplay = grid.GetDataDisplay(matchRow, grid.Col);
					if (textBox.Text != dataDisplay)
					{
						textBox.Text = dataDisplay;
					}
					// Example: typed "ab" (length 2) matching "abcd" sets the text to "abcd" and
					// selects "cd", so further typing replaces the suggestion.
					textBox.Select(length, dataDisplay.Length - length);
				}
			}
			catch (Exception)
			{
			}
		}

		public static void SetGridRowDuplicateError(C1FlexGrid grid, string msg)
		{
		}

		/// <summary>
		/// Maps each ProdState name to its "Prod" icon, so a cell whose text equals a state name
		/// shows that icon. Unlike the OrderState, CSState and WorkState maps, ImageAndText is true
		/// here, so the text is shown next to the icon.
		/// </summary>
		public static void SetImageMapProdState(C1FlexGrid grid, string field)
		{
			try
			{
				_ = Program.mf;
				Hashtable hashtable = new Hashtable();
				string[] names = Enum.GetNames(typeof(ProdState));
				foreach (string stateName in names)
				{
					// A state without an icon is left out of the map; its cells show text only.
					try
					{
						hashtable[stateName] = IconDefine.Instance.GetIcon("Prod", stateName);
					}
					catch (Exception)
					{
					}
				}
				grid.Cols[field].ImageAndText = true;
				grid.Cols[field].ImageMap = hashtable;
				grid.Cols[field].ImageAlign = ImageAlignEnum.CenterCenter;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same pattern for OrderState with "Order" icons, but ImageAndText is false, so matching
		/// cells show only the icon.
		/// </summary>
		public static void SetImageMapOrderState(C1FlexGrid grid, string field)
		{
			try
			{
				_ = Program.mf;
				Hashtable hashtable = new Hashtable();
				string[] names = Enum.GetNames(typeof(OrderState));
				foreach (string stateName in names)
				{
					try
					{
						hashtable[stateName] = IconDefine.Instance.GetIcon("Order", stateName);
					}
					catch (Exception)
					{
					}
				}
				grid.Cols[field].ImageAndText = false;
				grid.Cols[field].ImageMap = hashtable;
				grid.Cols[field].ImageAlign = ImageAlignEnum.CenterCenter;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// CSState names mapped to "CS" icons, image only.
		/// </summary>
		public static void SetImageMapCSState(C1FlexGrid grid, string field)
		{
			try
			{
				Hashtable hashtable = new Hashtable();
				string[] names = Enum.GetNames(typeof(CSState));
				foreach (string stateName in names)
				{
					try
					{
						hashtable[stateName] = IconDefine.Instance.GetIcon("CS", stateName);
					}
					catch (Exception)
					{
					}
				}
				grid.Cols[field].ImageAndText = false;
				grid.Cols[field].ImageMap = hashtable;
				grid.Cols[field].ImageAlign = ImageAlignEnum.CenterCenter;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// ProdGallery names mapped to "Gallery" icons, image only.
		/// </summary>
		public static void SetImageMapSiteLogo(C1FlexGrid grid, string field)
		{
			try
			{
				Hashtable hashtable = new Hashtable();
				string[] names = Enum.GetNames(typeof(ProdGallery));
				foreach (string galleryName in names)
				{
					try
					{
						hashtable[galleryName] = IconDefine.Instance.GetIcon("Gallery", galleryName);
					}
					catch (Exception)
					{
					}
				}
				grid.Cols[field].ImageAndText = false;
				grid.Cols[field].ImageMap = hashtable;
				grid.Cols[field].ImageAlign = ImageAlignEnum.CenterCenter;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Two-value map: cell values "0" and "1" show the use0 and use1 images from Icons27. A
		/// transparent fore color hides the digit, and the image stays visible because ImageAndText
		/// is true.
		/// </summary>
		public static void SetImageMapUseMode(C1FlexGrid grid, string field)
		{
			try
			{
				Hashtable hashtable = new Hashtable();
				hashtable["0"] = Program.mf.Icons27.Images["use0"];
				hashtable["1"] = Program.mf.Icons27.Images["use1"];
				grid.Cols[field].ImageAndText = true;
				grid.Cols[field].Style.ForeColor = Color.Transparent;
				grid.Cols[field].ImageMap = hashtable;
				grid.Cols[field].ImageAlign = ImageAlignEnum.CenterCenter;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same "0"/"1" pattern as SetImageMapUseMode, using the star0 and star1 images from Icons.
		/// The white, black, outskirts and airpost variants below differ only in the image names.
		/// </summary>
		public static void SetImageMapStar(C1FlexGrid grid, string field)
		{
			try
			{
				Hashtable hashtable = new Hashtable();
				hashtable["0"] = Program.mf.Icons.Images["star0"];
				hashtable["1"] = Program.mf.Icons.Images["star1"];
				grid.Cols[field].ImageAndText = true;
				grid.Cols[field].Style.ForeColor = Color.Transparent;
				grid.Cols[field].ImageMap = hashtable;
				grid.Cols[field].ImageAlign = ImageAlignEnum.CenterCenter;
			}
			catch (Exception)
			{
			}
		}

		public static void SetImageMapWhite(C1FlexGrid grid, string field)
		{
			try
			{
				Hashtable hashtable = new Hashtable();
				hashtable["0"] = Program.mf.Icons.Images["white0"];
				hashtable["1"] = Program.mf.Icons.Images["white1"];
				grid.Cols[field].ImageAndText = true;
				grid.Cols[field].Style.ForeColor = Color.Transparent;
				grid.Cols[field].ImageMap = hashtable;
				grid.Cols[field].ImageAlign = ImageAlignEnum.CenterCenter;
			}
			catch (Exception)
			{
			}
		}

		public static void SetImageMapBlack(C1FlexGrid grid, string field)
		{
			try
			{
				Hashtable hashtable = new Hashtable();
				hashtable["0"] = Program.mf.Icons.Images["black0"];
				hashtable["1"] = Program.mf.Icons.Images["black1"];
				grid.Cols[field].ImageAndText = true;
				grid.Cols[field].Style.ForeColor = Color.Transparent;
				grid.Cols[field].ImageMap = hashtable;
				grid.Cols[field].ImageAlign = ImageAlignEnum.CenterCenter;
			}
			catch (Exception)
			{
			}
		}

		public static void SetImageMapOutskirts(C1FlexGrid grid, string field)
		{
			try
			{
				Hashtable hashtable = new Hashtable();
				hashtable["0"] = Program.mf.Icons.Images["outskirts0"];
				hashtable["1"] = Program.mf.Icons.Images["outskirts1"];
				grid.Cols[field].ImageAndText = true;
				grid.Cols[field].Style.ForeColor = Color.Transparent;
				grid.Cols[field].ImageMap = hashtable;
				grid.Cols[field].ImageAlign = ImageAlignEnum.CenterCenter;
			}
			catch (Exception)
			{
			}
		}

		public static void SetImageMapAirpost(C1FlexGrid grid, string field)
		{
			try
			{
				Hashtable hashtable = new Hashtable();
				hashtable["0"] = Program.mf.Icons.Images["airpost0"];
				hashtable["1"] = Program.mf.Icons.Images["airpost1"];
				grid.Cols[field].ImageAndText = true;
				grid.Cols[field].Style.ForeColor = Color.Transparent;
				grid.Cols[field].ImageMap = hashtable;
				grid.Cols[field].ImageAlign = ImageAlignEnum.CenterCenter;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Values "1" and "2" both show star1 and "0" has no image. Unlike the other two-value
		/// maps, ImageAlign is not set.
		/// </summary>
		public static void SetImageMapEmergency(C1FlexGrid grid, string field)
		{
			try
			{
				Hashtable hashtable = new Hashtable();
				hashtable["1"] = Program.mf.Icons.Images["star1"];
				hashtable["2"] = Program.mf.Icons.Images["star1"];
				grid.Cols[field].ImageAndText = true;
				grid.Cols[field].Style.ForeColor = Color.Transparent;
				grid.Cols[field].ImageMap = hashtable;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Image names are built from the column name. Example: field "abc" maps "0" to image
		/// "abc0" and "1" to image "abc1".
		/// </summary>
		public static void SetImageMapToggle(C1FlexGrid grid, string field)
		{
			try
			{
				Hashtable hashtable = new Hashtable();
				hashtable["0"] = Program.mf.Icons.Images[string.Format("{0}0", field)];
				hashtable["1"] = Program.mf.Icons.Images[string.Format("{0}1", field)];
				grid.Cols[field].ImageAndText = true;
				grid.Cols[field].Style.ForeColor = Color.Transparent;
				grid.Cols[field].ImageMap = hashtable;
				grid.Cols[field].ImageAlign = ImageAlignEnum.CenterCenter;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// ProcessState names mapped to "Work" icons, image only.
		/// </summary>
		public static void SetImageMapWorkState(C1FlexGrid grid, string field)
		{
			try
			{
				_ = Program.mf;
				Hashtable hashtable = new Hashtable();
				string[] names = Enum.GetNames(typeof(ProcessState));
				foreach (string stateName in names)
				{
					try
					{
						hashtable[stateName] = IconDefine.Instance.GetIcon("Work", stateName);
					}
					catch (Exception)
					{
					}
				}
				grid.Cols[field].ImageAndText = false;
				grid.Cols[field].ImageMap = hashtable;
				grid.Cols[field].ImageAlign = ImageAlignEnum.CenterCenter;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Returns the indices of rows whose CheckColumn cell is checked, in descending order
		/// because the loop runs bottom-up. Example: rows 2 and 5 checked gives [5, 2]. Only row 0
		/// is skipped, not every fixed row; a missing column returns an empty array.
		/// </summary>
		public static int[] GetChecked(C1FlexGrid _flex, string CheckColumn)
		{
			try
			{
				List<int> list = new List<int>();
				int index = _flex.Cols[CheckColumn].Index;
				for (int rowIndex = _flex.Rows.Count - 1; rowIndex > 0; rowIndex--)
				{
					Row row = _flex.Rows[rowIndex];
					if (row.Index != 0 && _flex.GetCellCheck(row.Index, index) == CheckEnum.Checked)
					{
						list.Add(row.Index);
					}
				}
				return list.ToArray();
			}
			catch (Exception)
			{
				return new int[0];
			}
		}

		/// <summary>
		/// Removes every row whose column-1 checkbox is checked. The loop runs bottom-up so that
		/// each removal only shifts rows already visited.
		/// </summary>
		public static void GridDeleteRow(C1FlexGrid _flex)
		{
			SetRedraw(_flex, Redraw: false);
			try
			{
				for (int rowIndex = _flex.Rows.Count - 1; rowIndex > 0; rowIndex--)
				{
					Row row = _flex.Rows[rowIndex];
					if (row.Index != 0 && _flex.GetCellCheck(row.Index, 1) == CheckEnum.Checked)
					{
						_flex.RemoveItem(row.Index);
					}
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				SetRedraw(_flex, Redraw: true);
			}
		}

		/// <summary>
		/// Removes all rows except row 0, bottom-up, with redraw off until the end.
		/// </summary>
		public static void GridDeleteRowAll(C1FlexGrid _flex)
		{
			SetRedraw(_flex, Redraw: false);
			try
			{
				for (int rowIndex = _flex.Rows.Count - 1; rowIndex > 0; rowIndex--)
				{
					Row row = _flex.Rows[rowIndex];
					if (row.Index != 0)
					{
						_flex.RemoveItem(row.Index);
					}
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				SetRedraw(_flex, Redraw: true);
			}
		}

		/// <summary>
		/// Removes rows whose fieldNm cell equals value. object.Equals compares the cell object
		/// itself, so a cell holding the number 5 does not match the string "5".
		/// </summary>
		public static void GridDeleteRowAppoint(C1FlexGrid _flex, string fieldNm, string value)
		{
			SetRedraw(_flex, Redraw: false);
			try
			{
				for (int rowIndex = _flex.Rows.Count - 1; rowIndex > 0; rowIndex--)
				{
					Row row = _flex.Rows[rowIndex];
					// A row whose cell is null does not match and is kept.
					if (row.Index != 0 && object.Equals(row[fieldNm], value))
					{
						_flex.RemoveItem(row.Index);
					}
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				SetRedraw(_flex, Redraw: true);
			}
		}

		/// <summary>
		/// Hands the DataSet to BeatMysql.DoUpdate; an empty TableName falls back to the first
		/// table's name. The grid argument is not used, and any exception returns false.
		/// </summary>
		public static bool UpdateDBGrid(C1FlexGrid _flex, BeatMysql m, DataSet ds, string TableName)
		{
			try
			{
				if (string.IsNullOrEmpty(TableName))
				{
					TableName = ds.Tables[0].TableName;
				}
				return m.DoUpdate(ds, TableName);
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// r.DataIndex picks the data-source row behind the grid row, so tb has to be the table
		/// bound to that grid.
		/// </summary>
		public static void GridSetRowError(DataTable tb, Row r, string errmsg)
		{
			try
			{
				tb.Rows[r.DataIndex].RowError = errmsg;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Sets the text box's ImeMode to Alpha.
		/// </summary>
		public static void InputPanelNoHangul(InputTextBox box)
		{
			try
			{
				box.TextBox.ImeMode = ImeMode.Alpha;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Finds the grid row under a drag position given in screen coordinates, which is why the
		/// point is converted to client coordinates first. A hit on header row 0 is moved to row 1,
		/// and any exception returns row 0.
		/// </summary>
		public static Row GetGridDragOverRow(C1FlexGrid flex, DragEventArgs e)
		{
			try
			{
				Point point = flex.PointToClient(new Point(e.X, e.Y));
				int rowIndex = flex.HitTest(point.X, point.Y).Row;
				if (rowIndex < 0)
				{
					rowIndex = flex.Rows.Count;
				}
				if (rowIndex < 1)
				{
					rowIndex = 1;
				}
				return flex.Rows[rowIndex];
			}
			catch (Exception)
			{
			}
			return flex.Rows[0];
		}

		/// <summary>
		/// Accepts a product drag only when the payload has a non-empty codes array. The effect is
		/// reset to None first, so every rejected path leaves the drop refused.
		/// </summary>
		public static bool CheckDragging(DragEventArgs e)
		{
			try
			{
				e.Effect = DragDropEffects.None;
				List<string[]> dragData = GetDragData(e);
				if (dragData.Count == 0)
				{
					return false;
				}
				// dragData[1] is the codes array from GetDragData; a null codes array throws and
				// is caught as false.
				if (dragData[1].Length == 0)
				{
					return false;
				}
				e.Effect = DragDropEffects.Copy;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Same check for a given payload type: "order" reads DOrderWorkingData and any other value
		/// reads DProdWorkingData.
		/// </summary>
		public static bool CheckDragging(DragEventArgs e, string type)
		{
			try
			{
				e.Effect = DragDropEffects.None;
				string[] dragData = GetDragData(e, type);
				if (dragData == null || dragData.Length == 0)
				{
					return false;
				}
				e.Effect = DragDropEffects.Copy;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Returns [ [dummy1 as text], codes ] for a DProdWorkingData payload, or an empty list
		/// when there is none. Callers rely on codes being at index 1.
		/// </summary>
		public static List<string[]> GetDragData(DragEventArgs e)
		{
			try
			{
				if (!(e.Data.GetData(typeof(DProdWorkingData)) is DProdWorkingData dProdWorkingData))
				{
					return new List<string[]>();
				}
				return new List<string[]>
				{
					new string[1] { Convert.ToString(dProdWorkingData.dummy1) },
					dProdWorkingData.codes
				};
			}
			catch (Exception)
			{
				return new List<string[]>();
			}
		}

		/// <summary>
		/// Like GetDragData plus dummy2 cast to string[] at index 2, which GetDSetData fills with
		/// tid values; a dummy2 of another type makes the cast throw and an empty list is returned.
		/// </summary>
		public static List<string[]> GetDragData2(DragEventArgs e)
		{
			try
			{
				if (!(e.Data.GetData(typeof(DProdWorkingData)) is DProdWorkingData dProdWorkingData))
				{
					return new List<string[]>();
				}
				return new List<string[]>
				{
					new string[1] { Convert.ToString(dProdWorkingData.dummy1) },
					dProdWorkingData.codes,
					(string[])dProdWorkingData.dummy2
				};
			}
			catch (Exception)
			{
				return new List<string[]>();
			}
		}

		/// <summary>
		/// Returns only the codes array of an order or product payload, depending on type, or an
		/// empty array when the payload is absent.
		/// </summary>
		public static string[] GetDragData(DragEventArgs e, string type)
		{
			try
			{
				if (type == "order")
				{
					object data = e.Data.GetData(typeof(DOrderWorkingData));
					return (!(data is DOrderWorkingData dOrderWorkingData)) ? new string[0] : dOrderWorkingData.codes;
				}
				object data2 = e.Data.GetData(typeof(DProdWorkingData));
				return (!(data2 is DProdWorkingData dProdWorkingData)) ? new string[0] : dProdWorkingData.codes;
			}
			catch (Exception)
			{
				return new string[0];
			}
		}

		/// <summary>
		/// Returns null when the drag carries no DProdWorkingData; this method has no exception
		/// handling of its own.
		/// </summary>
		public static DProdWorkingData GetDragDataWithState(DragEventArgs e)
		{
			return e.Data.GetData(typeof(DProdWorkingData)) as DProdWorkingData;
		}

		/// <summary>
		/// True only when the target state is in the payload's allowStates and codes is not empty.
		/// Example: a payload built from DRAFT allows PROCESSED and CLOSED, so a drop onto READY
		/// returns false. A missing payload or null allowStates falls to the catch and returns
		/// false.
		/// </summary>
		public static bool CheckDragDataWithState(DragEventArgs e, ProdState myState)
		{
			try
			{
				DProdWorkingData dragDataWithState = GetDragDataWithState(e);
				if (dragDataWithState.allowStates.ToArray().Contains(myState) && dragDataWithState.codes.Length != 0)
				{
					return true;
				}
			}
			catch (Exception)
			{
			}
			return false;
		}

		/// <summary>
		/// Collects distinct, non-empty keys from column through GetPKOne, starting at the first
		/// data row and keeping first-seen order. When OnlySelected is true, a row counts only if
		/// its cell in that column is selected.
		/// </summary>
		public static string[] GetGridPksToArray(C1FlexGrid _flex, string column, bool OnlySelected)
		{
			List<string> list = new List<string>();
			try
			{
				int index = _flex.Cols[column].Index;
				for (int i = _flex.Rows.Fixed; i <= _flex.Rows.Count - 1; i++)
				{
					if (OnlySelected && !_flex.IsCellSelected(i, index))
					{
						continue;
					}
					// GetPKOne may read the key from a child row when row i is a tree node, so a
					// selected node row yields its child's key.
					string pKOne = GetPKOne(_flex, i, column);
					if (!list.Contains(pKOne) && !string.IsNullOrEmpty(pKOne))
					{
						list.Add(pKOne);
					}
				}
			}
			catch (Exception)
			{
			}
			return list.ToArray();
		}

		/// <summary>
		/// Counts data rows whose cell in column is selected, one per row, without removing
		/// duplicate keys. The count goes up only when OnlySelected is true, so passing false
		/// always returns 0.
		/// </summary>
		public static int GetGridSelectCnt(C1FlexGrid _flex, string column, bool OnlySelected)
		{
			int result = 0;
			try
			{
				int index = _flex.Cols[column].Index;
				for (int i = _flex.Rows.Fixed; i <= _flex.Rows.Count - 1; i++)
				{
					if (OnlySelected && _flex.IsCellSelected(i, index))
					{
						result++;
					}
				}
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// Same key collection, but a row counts when its CheckBoxColumn cell is checked instead of
		/// selected.
		/// </summary>
		public static string[] GetGridPksToArray(C1FlexGrid _flex, string PrimaryColumn, string CheckBoxColumn)
		{
			List<string> list = new List<string>();
			try
			{
				int index = _flex.Cols[CheckBoxColumn].Index;
				for (int i = _flex.Rows.Fixed; i <= _flex.Rows.Count - 1; i++)
				{
					if (_flex.GetCellCheck(i, index) == CheckEnum.Checked)
					{
						string pKOne = GetPKOne(_flex, i, PrimaryColumn);
						if (!list.Contains(pKOne) && !string.IsNullOrEmpty(pKOne))
						{
							list.Add(pKOne);
						}
					}
				}
			}
			catch (Exception)
			{
			}
			return list.ToArray();
		}

		/// <summary>
		/// One array per row, holding the distinct keys of the listed columns whose cells are
		/// selected in that row; rows with none are left out. Duplicates are removed only within a
		/// row.
		/// </summary>
		public static List<string[]> GetGridPksToArray(C1FlexGrid _flex, string[] Columns, bool OnlySelected)
		{
			List<string[]> list = new List<string[]>();
			try
			{
				for (int i = _flex.Rows.Fixed; i <= _flex.Rows.Count - 1; i++)
				{
					List<string> rowKeys = new List<string>();
					// With OnlySelected false every row is skipped, so the result is empty.
					if (!OnlySelected)
					{
						continue;
					}
					foreach (string column in Columns)
					{
						int index = _flex.Cols[column].Index;
						if (_flex.IsCellSelected(i, index))
						{
							string pKOne = GetPKOne(_flex, i, column);
							if (!rowKeys.Contains(pKOne) && !string.IsNullOrEmpty(pKOne))
							{
								rowKeys.Add(pKOne);
							}
						}
					}
					if (rowKeys.Count > 0)
					{
						list.Add(rowKeys.ToArray());
					}
				}
			}
			catch (Exception)
			{
			}
			return list;
		}

		/// <summary>
		/// Returns the row that holds the data for rowIndex: in grids tagged "stock", two rows
		/// below a level-0 node and one row below a level-1 node; otherwise the next row when
		/// site_code is null, or the row itself. Out-of-range indices return null.
		/// </summary>
		private static Row GetPKOneRow(C1FlexGrid _flex, int rowIndex)
		{
			try
			{
				if (rowIndex < 0 || rowIndex > _flex.Rows.Count - 1)
				{
					return null;
				}
				if (_flex.Tag != null && _flex.Tag.Equals("stock"))
				{
					if (_flex.Rows[rowIndex].IsNode && _flex.Rows[rowIndex].Node.Level == 0)
					{
						// The stock node cases return before the site_code test, so that test does
						// not apply to them.
						return _flex.Rows[rowIndex + 2];
					}
					if (_flex.Rows[rowIndex].IsNode && _flex.Rows[rowIndex].Node.Level == 1)
					{
						return _flex.Rows[rowIndex + 1];
					}
				}
				if (_flex.Rows[rowIndex]["site_code"] == null)
				{
					return _flex.Rows[rowIndex + 1];
				}
			}
			catch
			{
			}
			// An exception, such as a missing site_code column or a redirect past the last row,
			// ends up here and returns the row at rowIndex.
			return _flex.Rows[rowIndex];
		}

		/// <summary>
		/// Reads column for a row, redirecting tree node rows to the data row below them. Example:
		/// with Tree.MaximumLevel 1, a level-0 node at row 10 reads row 12, falling back to row
		/// 10's own value when that is empty.
		/// </summary>
		public static string GetPKOne(C1FlexGrid _flex, int rowIndex, string column)
		{
			string key = "";
			try
			{
				if (_flex.Rows[rowIndex].IsNode && _flex.Rows[rowIndex].Node.Level == 0)
				{
					key = Convert.ToString(_flex.Rows[rowIndex + 1 + _flex.Tree.MaximumLevel][column]);
					if (key == "")
					{
						key = Convert.ToString(_flex.Rows[rowIndex][column]);
					}
				}
				else if (_flex.Rows[rowIndex].IsNode && _flex.Rows[rowIndex].Node.Level == 1)
				{
					key = Convert.ToString(_flex.Rows[rowIndex + 1][column]);
				}
				else
				{
					key = Convert.ToString(_flex.Rows[rowIndex][column]);
				}
				// A null site_code overrides the earlier choice and reads the next row. When the
				// site_code column is missing, the lookup throws and the key chosen above is
				// returned.
				if (_flex.Rows[rowIndex]["site_code"] == null)
				{
					key = Convert.ToString(_flex.Rows[rowIndex + 1][column]);
				}
			}
			catch (Exception)
			{
			}
			return key;
		}

		/// <summary>
		/// This walks the node's subtree depth first and collects keyColumn from every row.
		/// Siblings are visited only by the parent's loop.
		/// </summary>
		public static string[] GetGridPksFromNode(Node nd, string keyColumn, bool FirstTime)
		{
			List<string> list = new List<string>();
			try
			{
				// The root's own key comes first, then each child subtree in sibling order.
				// Example: root A with children B (which has child C) and D gives [A, B, C, D].
				list.Add(Convert.ToString(nd.Row[keyColumn]));
				if (nd.Children > 0)
				{
					Node node = nd;
					nd = nd.GetNode(NodeTypeEnum.FirstChild);
					// The loop runs node.Children times and stops adding once NextSibling returns
					// null.
					for (int i = 0; i < node.Children; i++)
					{
						if (nd != null)
						{
							list.AddRange(GetGridPksFromNode(nd, keyColumn, FirstTime: false));
							nd = nd.GetNode(NodeTypeEnum.NextSibling);
						}
					}
				}
				else
				{
					if (FirstTime)
					{
						return list.ToArray();
					}
				}
			}
			catch (Exception)
			{
			}
			return list.ToArray();
		}

		/// <summary>
		/// Builds a product drag payload whose allowStates lists the target states a drop may move
		/// the products to, chosen from the source state. Codes come from the codes argument or
		/// else from the selected primary-key cells; sku_codes comes from the selected sku_code
		/// cells.
		/// </summary>
		public static DProdWorkingData GetDProdWoringData(BeatGrid flex, ProdState myState, string[] codes)
		{
			DProdWorkingData dProdWorkingData = new DProdWorkingData();
			dProdWorkingData.fromState = myState;
			string[] skuCodes = null;
			try
			{
				switch (myState)
				{
				// Draft, sale-out, ready and prohibited products may go to PROCESSED or CLOSED.
				case ProdState.DRAFT:
				case ProdState.SALEOUT:
				case ProdState.READY:
				case ProdState.PROHIBIT:
					dProdWorkingData.allowStates = new ProdState[2]
					{
						ProdState.PROCESSED,
						ProdState.CLOSED
					};
					break;
				// Products in a processed, selling, sold-out, second prohibited or unpublished
				// state may go back to READY or PROHIBIT.
				case ProdState.PROCESSED:
				case ProdState.SELLING:
				case ProdState.SOLDOUT:
				case ProdState.PROHIBIT2:
				case ProdState.UNPUBLISH:
					dProdWorkingData.allowStates = new ProdState[2]
					{
						ProdState.READY,
						ProdState.PROHIBIT
					};
					break;
				case ProdState.CLOSED:
					dProdWorkingData.allowStates = new ProdState[1];
					break;
				// REGISTERED allows all four targets used above.
				case ProdState.REGISTERED:
					dProdWorkingData.allowStates = new ProdState[4]
					{
						ProdState.PROCESSED,
						ProdState.CLOSED,
						ProdState.READY,
						ProdState.PROHIBIT
					};
					break;
				// Any other state gets an empty allowStates, so CheckDragDataWithState rejects
				// every drop.
				default:
					dProdWorkingData.allowStates = new ProdState[0];
					break;
				}
			}
			catch
			{
			}
			dProdWorkingData.codes = ((codes != null) ? codes : GetGridPksToArray(flex, flex.PrimaryKeyFieldName, OnlySelected: true));
			dProdWorkingData.sku_codes = skuCodes ?? GetGridPksToArray(flex, "sku_code", OnlySelected: true);
			// A grid tagged "set" marks the payload with dummy1 "set", which GetDragData returns
			// as its first element.
			if (flex.Tag != null && flex.Tag.Equals("set"))
			{
				dProdWorkingData.dummy1 = "set";
			}
			return dProdWorkingData;
		}

		/// <summary>
		/// Groups rows into per-mall payloads keyed by site_code, site_id, slave_state and
		/// sku_code, each holding distinct product codes and a fromState parsed from slave_state.
		/// Only payloads for which ProdProcess.SetRunActionToDPWDByDefault picks an action other
		/// than NONE are returned.
		/// </summary>
		public static Dictionary<DMall, DProdWorkingData> GetDProdWoringDataMulti(C1FlexGrid _flex, bool OnlySelected, bool isNode, string cu_code, string cu_globalYN)
		{
			Dictionary<DMall, DProdWorkingData> dictionary = new Dictionary<DMall, DProdWorkingData>();
			try
			{
				// The upper bound o.Index <= Rows.Count holds for every row, so this keeps all
				// rows from the first data row onward.
				IEnumerable<Row> source = Enumerable.Where(Enumerable.Cast<Row>(_flex.Rows), (Row o) => o.Index >= _flex.Rows.Fixed && o.Index <= _flex.Rows.Count);
				if (isNode)
				{
					source = Enumerable.Where(source, (Row o) => !o.IsNode);
				}
				if (OnlySelected)
				{
					source = Enumerable.Where(source, (Row o) => o.Selected);
				}
				if (!string.IsNullOrEmpty(cu_code))
				{
					// A non-empty cu_code replaces the source with all grid rows, ignoring the
					// node and selection filters above: subtotal rows are dropped, and only rows
					// with the literal slave_state shown, the given code and the given globalYN
					// are kept.
					source = Enumerable.Where(Enumerable.Cast<Row>(_flex.Rows), (Row o) => Convert.ToString(o["groupCheckNode"]) != "subtotal1" && Convert.ToString(o["groupCheckNode"]) != "subtotal0" && Convert.ToString(o["slave_state"]) == "판매대기" && Convert.ToString(o["code"]) == cu_code && Convert.ToString(o["globalYN"]) == cu_globalYN);
				}
				List<Row> list = Enumerable.ToList(source);
				try
				{
					foreach (Row item in source)
					{
						if (Convert.ToString(item["site_code"]).Equals("0000"))
						{
							// A row with site_code "0000" pulls in every row sharing its code
							// under another site. Rows may be added more than once, but grouping
							// and Distinct on code collapse the repeats.
							list.AddRange(Enumerable.Where(Enumerable.Cast<Row>(_flex.Rows), (Row p) => Convert.ToString(p["code"]).Equals(Convert.ToString(item["code"])) && !Convert.ToString(p["site_code"]).Equals("0000")));
						}
					}
				}
				catch (Exception)
				{
				}
				source = Enumerable.AsEnumerable(list);
				// Rows with an empty site_code, site_id or slave_state, and all "0000" rows, are
				// dropped before grouping. Example key: site_code "A1", site_id "s", slave_state
				// "S", sku_code "K" becomes "A1_s_S_K".
				foreach (var group in Enumerable.Select(Enumerable.GroupBy(Enumerable.Where(Enumerable.Where(Enumerable.Where(Enumerable.Where(source, (Row o) => !string.IsNullOrEmpty(Convert.ToString(o["site_code"]))), (Row o) => !string.IsNullOrEmpty(Convert.ToString(o["site_id"]))), (Row o) => !string.IsNullOrEmpty(Convert.ToString(o["slave_state"]))), (Row o) => !Convert.ToString(o["site_code"]).Equals("0000")), (Row o) => $"{o["site_code"]}_{o["site_id"]}_{o["slave_state"]}_{o["sku_code"]}"), (IGrouping<string, Row> o) => new
				{
					Mall = AppUtils.Clone(Enumerable.First(Enumerable.Where(AppData.User.Malls, (DMall x1) => x1.Code.Equals(Convert.ToString(Enumerable.First(o)["site_code"])) && x1.ID.Equals(Convert.ToString(Enumerable.First(o)["site_id"]))))),
					Working = new DProdWorkingData
					{
						fromState = (ProdState)AppUtils.getEnum(typeof(ProdState), Convert.ToString(Enumerable.First(o)["slave_state"])),
						codes = Enumerable.ToArray(Enumerable.Distinct(Enumerable.Select(o, (Row o2) => Convert.ToString(o2["code"]))))
					}
				}))
				{
					DMall mall = group.Mall;
					DProdWorkingData working = group.Working;
					// Because sku_code is part of the group key, one mall can appear in several
					// groups, each with its own clone and payload.
					ProdProcess.SetRunActionToDPWDByDefault(working);
					if (working.RunAction != DAction.NONE)
					{
						dictionary.Add(mall, working);
					}
				}
			}
			catch (Exception)
			{
			}
			return dictionary;
		}

		/// <summary>
		/// Order payload with the distinct selected values of the "number" column.
		/// </summary>
		public static DOrderWorkingData GetDOrderData(C1FlexGrid flex)
		{
			DOrderWorkingData dOrderWorkingData = new DOrderWorkingData();
			try
			{
				dOrderWorkingData.codes = GetGridPksToArray(flex, "number", OnlySelected: true);
			}
			catch (Exception)
			{
			}
			return dOrderWorkingData;
		}

		/// <summary>
		/// Set payload: codes from the selected primary-key cells, dummy1 "set", and dummy2 a
		/// string[] of tid values from the selected rows, which GetDragData2 reads back.
		/// </summary>
		public static DProdWorkingData GetDSetData(BeatGrid flex)
		{
			DProdWorkingData dProdWorkingData = new DProdWorkingData();
			try
			{
				dProdWorkingData.codes = GetGridPksToArray(flex, flex.PrimaryKeyFieldName, OnlySelected: true);
				dProdWorkingData.dummy1 = "set";
				dProdWorkingData.dummy2 = Enumerable.ToArray(Enumerable.Select(flex.GetSelectedRow(), (Row o) => Convert.ToString(o["tid"])));
			}
			catch
			{
			}
			return dProdWorkingData;
		}

		/// <summary>
		/// Same row gathering as GetDProdWoringDataMulti without the node and cu_code filters,
		/// grouped by site_code and site_id only, so one cloned mall is returned per pair.
		/// </summary>
		public static List<DMall> GetDProdMallsDataMulti(C1FlexGrid _flex, bool OnlySelected)
		{
			List<DMall> list = new List<DMall>();
			try
			{
				IEnumerable<Row> source = Enumerable.Where(Enumerable.Cast<Row>(_flex.Rows), (Row o) => o.Index >= _flex.Rows.Fixed && o.Index <= _flex.Rows.Count);
				if (OnlySelected)
				{
					source = Enumerable.Where(source, (Row o) => o.Selected);
				}
				List<Row> rows = Enumerable.ToList(source);
				try
				{
					foreach (Row item in source)
					{
						if (Convert.ToString(item["site_code"]).Equals("0000"))
						{
							rows.AddRange(Enumerable.Where(Enumerable.Cast<Row>(_flex.Rows), (Row p) => Convert.ToString(p["code"]).Equals(Convert.ToString(item["code"])) && !Convert.ToString(p["site_code"]).Equals("0000")));
						}
					}
				}
				catch (Exception)
				{
				}
				source = Enumerable.AsEnumerable(rows);
				foreach (var group in Enumerable.Select(Enumerable.GroupBy(Enumerable.Where(Enumerable.Where(Enumerable.Where(source, (Row o) => !string.IsNullOrEmpty(Convert.ToString(o["site_code"]))), (Row o) => !string.IsNullOrEmpty(Convert.ToString(o["site_id"]))), (Row o) => !Convert.ToString(o["site_code"]).Equals("0000")), (Row o) => $"{o["site_code"]}_{o["site_id"]}"), (IGrouping<string, Row> o) => new
				{
					Mall = AppUtils.Clone(Enumerable.First(Enumerable.Where(AppData.User.Malls, (DMall x1) => x1.Code.Equals(Convert.ToString(Enumerable.First(o)["site_code"])) && x1.ID.Equals(Convert.ToString(Enumerable.First(o)["site_id"])))))
				}))
				{
					list.Add(group.Mall);
				}
			}
			catch (Exception)
			{
			}
			return list;
		}

		/// <summary>
		/// Data row behind the current row per GetPKOneRow; null when there is no current row in
		/// range.
		/// </summary>
		public static Row GetCurrentLastChildRow(C1FlexGrid _flex)
		{
			try
			{
				if (GetPKOneRow(_flex, _flex.Row) is Row result)
				{
					return result;
				}
				return null;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Distinct selected keys of pkField; an empty array, not null, when nothing is selected.
		/// </summary>
		public static string[] GetCurrentCodes(C1FlexGrid _flex, string pkField)
		{
			try
			{
				if (Enumerable.ToArray(Enumerable.Distinct(Enumerable.ToList(GetGridPksToArray(_flex, pkField, OnlySelected: true)))) is string[] result)
				{
					return result;
				}
				return null;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Number of distinct selected keys in field, or 0 on failure.
		/// </summary>
		public static int GetCurrentCodesCount(C1FlexGrid _flex, string field)
		{
			try
			{
				if (Enumerable.ToArray(Enumerable.Distinct(Enumerable.ToList(GetGridPksToArray(_flex, field, OnlySelected: true)))) is string[] codes)
				{
					return codes.Length;
				}
				return 0;
			}
			catch (Exception)
			{
				return 0;
			}
		}

		/// <summary>
		/// Sync payload with RunAction preset to QSET_SYNC. dummy1 holds the number of selected
		/// rows in the code column, not the number of distinct codes, and is set only when at least
		/// one sku_code is selected. Example: three selected rows sharing two codes give codes of
		/// length 2 and dummy1 3.
		/// </summary>
		public static DProdWorkingData GetDProdWoringDataSync(BeatGrid _flex, ProdState myState)
		{
			DProdWorkingData dProdWorkingData = new DProdWorkingData();
			dProdWorkingData.RunAction = DAction.QSET_SYNC;
			dProdWorkingData.fromState = myState;
			string[] skuCodes = null;
			try
			{
				dProdWorkingData.codes = GetGridPksToArray(_flex, "code", OnlySelected: true);
				dProdWorkingData.sku_codes = skuCodes ?? GetGridPksToArray(_flex, "sku_code", OnlySelected: true);
				if (Enumerable.Count(dProdWorkingData.sku_codes) > 0)
				{
					dProdWorkingData.dummy1 = GetGridSelectCnt(_flex, "code", OnlySelected: true);
				}
			}
			catch (Exception)
			{
			}
			return dProdWorkingData;
		}

		/// <summary>
		/// Switches Redraw together with BeginUpdate or EndUpdate inside InvokeExt.Invoke. A call
		/// that matches the current state does nothing, so calls do not nest: an inner false/true
		/// pair turns redraw back on before the outer caller finishes.
		/// </summary>
		public static void SetRedraw(C1FlexGrid grid, bool Redraw)
		{
			InvokeExt.Invoke(grid, delegate
			{
				try
				{
					if (grid.Redraw != Redraw)
					{
						// A grid that is disposing or disposed is left alone.
						if (!(grid.Disposing || grid.IsDisposed))
						{
							grid.Redraw = Redraw;
							if (!Redraw)
							{
								grid.BeginUpdate();
							}
							else
							{
								grid.EndUpdate();
							}
						}
					}
				}
				catch
				{
				}
			});
		}

		/// <summary>
		/// Selects column 0 of the given row; 0 or a negative row becomes 1, the first row after a
		/// single header row.
		/// </summary>
		public static void SetSelect(C1FlexGrid grid, int row)
		{
			InvokeExt.InvokeAsync(grid, delegate
			{
				try
				{
					grid.Select((row <= 0) ? 1 : row, 0, true);
				}
				catch
				{
				}
			});
		}

		/// <summary>
		/// Asks whether to save direct list edits, returning the user's Yes, No or Cancel. It
		/// returns No without asking while the main form is closing or when conditions is false.
		/// </summary>
		public static DialogResult ConfirmEdited(bool conditions)
		{
			try
			{
				if (Program.mf.ClosingState)
				{
					return DialogResult.No;
				}
				if (!conditions)
				{
					return DialogResult.No;
				}
				// A background-triggered refresh gets its own message, which names
				// AppWork.WhichTabWillRefresh or a fixed word when that is null; the flag is
				// cleared after either dialog, so the next prompt uses the plain message.
				if (AppWork.isFromBackgroundRefresh)
				{
					string message = string.Format("작업이 완료되어 {0}를 자동으로 새로고침 하려고 합니다만, 현재 리스트에서 직접 변경하신 내용이 있습니다.\r\n저장 후 새로고침 하시겠습니까?\r\n\r\n'환경설정 > 일반 > 작업완료시 리스트 자동 새로고침' 옵션을 통해 이 설정을 바꿀 수 있습니다.", AppWork.WhichTabWillRefresh ?? "데이터");
					DialogResult result = MessageBox.Show(message, "확인", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					AppWork.isFromBackgroundRefresh = false;
					return result;
				}
				DialogResult editedAnswer = MessageBox.Show("리스트 상에서 직접 수정하신 내역이 존재합니다.\r\n저장하지 않으면 변경 사항이 무시됩니다.\r\n\r\n저장하시겠습니까?", "확인", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				AppWork.isFromBackgroundRefresh = false;
				return editedAnswer;
			}
			catch
			{
			}
			return DialogResult.No;
		}

		/// <summary>
		/// Alt-click selects every non-node row whose cell in column coln has the same text as the
		/// clicked cell. Alt alone clears the selection first; Alt with another modifier adds to
		/// it. Nothing happens in row selection mode or on a node row.
		/// </summary>
		public static void AltClickSupport(BeatGrid _flex, int rown, int coln)
		{
			try
			{
				if (_flex.SelectionMode == SelectionModeEnum.Row)
				{
					return;
				}
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt && !_flex.Rows[rown].IsNode)
				{
					// Matching compares values as text, so a null cell and an empty string count
					// as equal.
					IEnumerable<Row> matchingRows = Enumerable.Where(Enumerable.Where(Enumerable.Cast<Row>(_flex.Rows), (Row o) => !o.IsNode), (Row o) => Convert.ToString(o[coln]) == Convert.ToString(_flex.Rows[rown][coln]));
					if (Enumerable.Count(matchingRows) > 0)
					{
						if (Control.ModifierKeys == Keys.Alt)
						{
							_flex.UnSelectAll();
						}
						Enumerable.ToList(matchingRows).ForEach(delegate(Row o)
						{
							o.Selected = true;
						});
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Like AltClickSupport, but without Shift the matches are also limited to rows with the
		/// clicked row's primary-key value; Alt+Shift matches across all keys and, since the
		/// modifiers are not Alt alone, keeps the existing selection.
		/// </summary>
		public static void AltClickSupportForProdMaster(BeatGrid _flex, int rown, int coln)
		{
			try
			{
				if (_flex.SelectionMode == SelectionModeEnum.Row)
				{
					return;
				}
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt && !_flex.Rows[rown].IsNode)
				{
					IEnumerable<Row> source = Enumerable.Where(Enumerable.Where(Enumerable.Cast<Row>(_flex.Rows), (Row o) => !o.IsNode), (Row o) => Convert.ToString(o[coln]) == Convert.ToString(_flex.Rows[rown][coln]));
					if ((Control.ModifierKeys & Keys.Shift) != Keys.Shift)
					{
						source = Enumerable.Where(source, (Row o) => Convert.ToString(o[_flex.PrimaryKeyFieldName]).Equals(Convert.ToString(_flex.Rows[rown][_flex.PrimaryKeyFieldName])));
					}
					if (Enumerable.Count(source) > 0)
					{
						if (Control.ModifierKeys == Keys.Alt)
						{
							_flex.UnSelectAll();
						}
						Enumerable.ToList(source).ForEach(delegate(Row o)
						{
							o.Selected = true;
						});
					}
				}
			}
			catch
			{
			}
		}
	}
}
