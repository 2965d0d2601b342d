using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 값(value)과 이름(name)을 가진 항목 목록 (BeatComboBox 와 같은 방식의 목록 상자).
    /// </summary>
    public class BeatListBox : ListBox
    {
        public DataTable DItems { get; set; }

        public void SetDataTable(Dictionary<string, string> data)
        {
            DItems = new DataTable();
            DItems.Columns.Add("value");
            DItems.Columns.Add("name");
            foreach (var p in data)
                DItems.Rows.Add(p.Key, p.Value);
            SetDataTable(DItems);
        }

        /// <summary>표에는 "value" 와 "name" 열이 있어야 한다.</summary>
        public void SetDataTable(DataTable table)
        {
            DisplayMember = "name";
            ValueMember = "value";
            DataSource = table;
        }

        public void SetDataValue(string value)
        {
            try
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i] is DataRowView && Convert.ToString(((DataRowView)Items[i]).Row["value"]) == value)
                    {
                        SelectedIndex = i;
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>고른 항목의 값 (없으면 "")</summary>
        public string GetDataValue()
        {
            return GetColumn("value");
        }

        /// <summary>고른 항목의 이름 (없으면 "")</summary>
        public string GetDataName()
        {
            return GetColumn("name");
        }

        string GetColumn(string column)
        {
            try
            {
                if (SelectedItem is DataRowView)
                    return Convert.ToString(((DataRowView)SelectedItem).Row[column]);
            }
            catch (Exception)
            {
            }
            return "";
        }
    }
}
