// Tests of the C1FlexGrid stand-in (stubs/C1/C1.Win.C1FlexGrid): the grid rule the CS and stock lists rest on.
using System.Collections.Generic;
using System.Data;
using C1.Win.C1FlexGrid;
using Xunit;

namespace EMP.Tests
{
    public class C1GridTests
    {
        /// <summary>
        /// The CS and stock-match lists bind a table, group it with Subtotal and, in AfterSubtotal, take the group's
        /// first table row as NewRowIndex minus the node rows inserted so far (one fixed row); cells read back by name.
        /// </summary>
        [Fact]
        public void SubtotalPutsANodeRowAboveEachGroupOfBoundRows()
        {
            var dt = new DataTable();
            dt.Columns.Add("number", typeof(string));
            dt.Columns.Add("qty", typeof(int));
            dt.Rows.Add("A", 1);
            dt.Rows.Add("A", 2);
            dt.Rows.Add("B", 5);
            using (var grid = new C1FlexGrid())
            {
                grid.SetDataBinding(dt, null, true);
                var firstRows = new List<int>();
                grid.AfterSubtotal += (s, e) => firstRows.Add(e.NewRowIndex - (firstRows.Count + 1));
                grid.Subtotal(AggregateEnum.Sum, 0, "number", "qty", "{0}");

                Assert.Equal(new[] { 0, 2 }, firstRows);
                Assert.Equal(6, grid.Rows.Count);
                Assert.True(grid.Rows[4].IsNode);
                Assert.Equal(3m, grid[1, "qty"]);
                Assert.Equal(5, grid.Rows[5]["qty"]);
                Assert.Same(dt.Rows[2], ((DataRowView)grid.Rows[5].DataSource).Row);
            }
        }
    }
}
