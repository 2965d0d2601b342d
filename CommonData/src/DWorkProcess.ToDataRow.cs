using System;
using System.Data;
using System.Reflection;

namespace CommonData
{
    public partial class DWorkProcess
    {
        /// <summary>작업 목록 표의 한 줄을 이 작업의 값으로 채운다 (표에 같은 이름의 열이 있는 속성만).</summary>
        public void ToDataRow(ref DataRow row)
        {
            foreach (PropertyInfo p in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.CanRead || p.GetIndexParameters().Length > 0 || !row.Table.Columns.Contains(p.Name)) continue;
                DataColumn col = row.Table.Columns[p.Name];
                if (col.ReadOnly || col.Expression.Length > 0) continue;
                row[col] = p.GetValue(this, null) ?? DBNull.Value;
            }
        }
    }
}
