/*
 * Fills a DataTable column with GridHyperlink cells, one per row, each built from the shared
 * caption, the row's primary-key value as a string and the shared action delegate. Each AddButton
 * overload first adds the column, typed GridHyperlink, if it is absent, then writes the rows it
 * selects: all rows, rows with a non-empty key, or rows whose compare column equals a given value.
 * Any exception is swallowed, so rows written before a failure keep their links.
 */
using System;
using System.Data;
using System.Linq;

namespace EMP
{
    public class BeatGridToolButton
    {
        public string DataFieldName { get; set; }
        public string Caption { get; set; }

        public Func<string, bool> ActionFunc { get; set; }

        public BeatGridToolButton(string DataFieldName, string Caption, Func<string, bool> func)
        {
            this.DataFieldName = DataFieldName;
            this.Caption = Caption;
            this.ActionFunc = func;
        }

        /// <summary>
        /// A null table returns at once, and a column that already has this name is reused as it
        /// is.
        /// </summary>
        public void AddButton(DataTable tb, string PrimaryKeyFieldName)
        {
            try
            {
                if (tb == null)
                { return; }

                if (!tb.Columns.Contains(DataFieldName))
                {
                    tb.Columns.Add(DataFieldName, typeof(GridHyperlink));
                }

                tb.AsEnumerable().ToList().ForEach(o =>
                {
                    o[DataFieldName] = new GridHyperlink(Caption, Convert.ToString(o[PrimaryKeyFieldName]), ActionFunc);
                });
            }
            catch
            { }
        }

        /// <summary>
        /// With nullFlag true, rows whose key is empty or DBNull are left untouched; with nullFlag
        /// false every row gets a link, as in the first overload.
        /// </summary>
        public void AddButton(DataTable tb, string PrimaryKeyFieldName, bool nullFlag)
        {
            try
            {
                if (tb == null)
                { return; }

                if (!tb.Columns.Contains(DataFieldName))
                {
                    tb.Columns.Add(DataFieldName, typeof(GridHyperlink));
                }

                tb.AsEnumerable().ToList().ForEach(o =>
                {
                    if (!(IsNull(o, PrimaryKeyFieldName) && nullFlag))
                    {
                        o[DataFieldName] = new GridHyperlink(Caption, Convert.ToString(o[PrimaryKeyFieldName]), ActionFunc);
                    }
                });
            }
            catch
            { }
        }

        /// <summary>
        /// Convert.ToString turns DBNull into an empty string, so DBNull counts as null; a missing
        /// key column throws and also yields true.
        /// </summary>
        private bool IsNull(DataRow row, string key)
        {
            try
            {
                if (string.IsNullOrEmpty(Convert.ToString(row[key])))
                {
                    return true;
                }
                else
                { return false; }
            }
            catch
            { return true; }
        }

        public void AddButton(DataTable tb, string PrimaryKeyFieldName, string CompareFieldName, string CompareFieldVlaue)
        {
            try
            {
                if (tb == null)
                { return; }

                if (!tb.Columns.Contains(DataFieldName))
                {
                    tb.Columns.Add(DataFieldName, typeof(GridHyperlink));
                }

                // Equals compares the cell object with a string, so a non-string cell such as an
                // int 5 never matches "5", and a DBNull cell never matches.
                tb.AsEnumerable().Where(o => o[CompareFieldName].Equals(CompareFieldVlaue)).ToList().ForEach(o =>
                {
                    o[DataFieldName] = new GridHyperlink(Caption, Convert.ToString(o[PrimaryKeyFieldName]), ActionFunc);
                });
            }
            catch
            { }
        }
    }
}
