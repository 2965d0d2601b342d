/*
 * Puts image-button cells into a DataTable. Each GridImageButton carries the caption, the image,
 * the row's primary-key value as a string and the action delegate. AddButton fills every row of a
 * table and adds the column, typed GridImageButton, if it is absent. AddButtonOne fills one row,
 * whose column must already exist. Both swallow any error.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    public class BeatGridToolImageButton : UserControl
    {
        public string DataFieldName { get; set; }
        public string Caption { get; set; }

        public Image Image { get; set; }
        public Func<string, bool> ActionFunc { get; set; }

        public BeatGridToolImageButton(string DataFieldName, string Caption, Image Image, Func<string, bool> func)
        {
            this.DataFieldName = DataFieldName;
            this.Caption = Caption;
            this.Image = Image;
            this.ActionFunc = func;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method has no null check, so a null table throws inside the try and the call just
        /// returns.
        /// </summary>
        public void AddButton(DataTable tb, string PrimaryKeyFieldName)
        {
            try
            {
                if (!tb.Columns.Contains(DataFieldName))
                {
                    tb.Columns.Add(DataFieldName, typeof(GridImageButton));
                }

                tb.AsEnumerable().ToList().ForEach(o =>
                {
                    o[DataFieldName] = new GridImageButton(Caption, Image, Convert.ToString(o[PrimaryKeyFieldName]), ActionFunc);
                });
            }
            catch
            { }
        }


        public void AddButtonOne(DataRow row, string PrimaryKeyFieldName)
        {
            try
            {
                // If the row's table lacks DataFieldName or PrimaryKeyFieldName, the indexer
                // throws and the row is left unchanged.
                row[DataFieldName] = new GridImageButton(Caption, Image, Convert.ToString(row[PrimaryKeyFieldName]), ActionFunc);
            }
            catch
            { }


        }


    }
}
