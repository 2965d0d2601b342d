using System;
using System.Data;
using System.Windows.Forms;

namespace EMP
{
    public class BeatComboBox : ComboBox, IDisposable
    {
        public DataTable DItems { get; set; }
        public void SetDataTable(System.Collections.Generic.Dictionary<string, string> data)
        {
            // DropDownList keeps the user from typing text that has no key behind it.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DItems = new DataTable();
            // These column names must match the DisplayMember and ValueMember set below.
            this.DItems.Columns.Add("value");
            this.DItems.Columns.Add("name");
            this.DItems.BeginLoadData();
            foreach (var p in data)
                this.DItems.Rows.Add(p.Key, p.Value);
            this.DItems.EndLoadData();
            this.DisplayMember = "name";
            this.ValueMember = "value";
            // DataSource is bound last, after both member names exist on the table.
            this.DataSource = this.DItems;
        }

        /// <summary>
        /// The table must already have "value" and "name" columns; DropDownStyle and DItems stay
        /// unchanged.
        /// </summary>
        public void SetDataTable(DataTable table)
        {
            this.DisplayMember = "name";
            this.ValueMember = "value";
            this.DataSource = table;
        }

        public void SetDataValue(string value)
        {

            // Keys are compared as strings. With no match the current selection stays, and errors
            // are ignored.
            try
            {
                for (int i =0 ; i < this.Items.Count; i++)
                {
                    if (this.Items[i] != null && this.Items[i].GetType().ToString().Contains("DataRowView"))
                    {
                        if (Convert.ToString(((DataRowView)this.Items[i]).Row["value"]) == value)
                        {
                            this.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns "" when nothing is selected or the selected item is not a DataRowView.
        /// </summary>
        public string GetDataValue()
        {
            string selectedValue = "";
            try
            {
                if (this.SelectedItem != null)
                {
                    selectedValue = Convert.ToString(((DataRowView)this.SelectedItem).Row["value"]);
                }
            }
            catch (Exception)
            {
            }
            return selectedValue;
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                base.Dispose(disposing);
            }
            catch
            {
            }
        }
    }
}
