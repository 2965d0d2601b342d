/*
 * Extension methods that turn a DataTable into CSV text. The first line holds the column names,
 * followed by one line per DataRow. Every field is wrapped in double quotes with embedded quotes
 * doubled, and each line ends with Environment.NewLine. When Base64String is true, the text is
 * UTF-8 encoded and returned as Base64. ToCsvOrder follows the same path but can substitute
 * per-row values for the msg3 and gprivate_no2 fields.
 */
using System.Text;
using System.Data;

namespace EMP
{
    static class ToCsvExt
    {
        public static string ToCsv(this DataTable dataTable, bool Base64String)
        {
            StringBuilder sb = new StringBuilder();

            // A table with no columns yields null, not an empty string.
            if (dataTable.Columns.Count == 0)
                return null;

            foreach (var col in dataTable.Columns)
            {
                if (col == null)
                    sb.Append(",");
                else
                    sb.Append("\"" + col.ToString().Replace("\"", "\"\"") + "\",");
            }

            // Only the last character is replaced, turning the trailing comma into the line break.
            // For example, "a","b", becomes "a","b" followed by a newline.
            sb.Replace(",", System.Environment.NewLine, sb.Length - 1, 1);

            foreach (DataRow dr in dataTable.Rows)
            {
                // ItemArray follows column order, so fields line up with the header. DBNull values
                // print as "".
                foreach (var column in dr.ItemArray)
                {
                    if (column == null)
                        sb.Append(",");
                    else
                        sb.Append("\"" + column.ToString().Replace("\"", "\"\"") + "\",");
                }

                sb.Replace(",", System.Environment.NewLine, sb.Length - 1, 1);
            }
            if (Base64String)
                return System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(sb.ToString()));
            else
                return sb.ToString();
        }

        /// <summary>
        /// Like ToCsv, but writes gprivate_no2 reformatted (the source table keeps its value) and
        /// msg3 values through a separate lookup.
        /// </summary>
        public static string ToCsvOrder(this DataTable dataTable, bool Base64String)
        {
            StringBuilder sb = new StringBuilder();

            if (dataTable.Columns.Count == 0)
                return null;

            bool isMsg3      = dataTable.Columns.Contains("msg3") ? true : false;
            int  nMsg3Colnum = -1;
            // This is -1 when the column is absent. The dr["gprivate_no2"] lookup then throws, the
            // exception is caught, and raw values are written.
            int  nPrivateNo2Colnum = dataTable.Columns.IndexOf("gprivate_no2");
            int  nIndex      = 0;
            foreach (var col in dataTable.Columns)
            {
                if (col == null)
                    sb.Append(",");
                else
                {
                    if (isMsg3 && col.ToString().Equals("msg3") )
                        nMsg3Colnum = nIndex;
                    sb.Append("\"" + col.ToString().Replace("\"", "\"\"") + "\",");
                }

                // nIndex counts every column, so the stored positions match ItemArray indexes.
                nIndex++;
            }

            sb.Replace(",", System.Environment.NewLine, sb.Length - 1, 1);

            string tempMsg3Value = "";
            foreach (System.Data.DataRow dr in dataTable.Rows)
            {
                string tempPrivateNo2Value = null;
                try
                {
                    // A value starting with a letter is kept as is. Otherwise a hyphen is inserted
                    // after the sixth character, so "1234567890" becomes "123456-7890". Values
                    // shorter than six characters throw in Substring, leave the value null, and
                    // fall back to the raw value.
                    if (!string.IsNullOrEmpty( System.Convert.ToString(dr["gprivate_no2"]) ) )
                        tempPrivateNo2Value = char.IsLetter(dr["gprivate_no2"].ToString(), 0) ? dr["gprivate_no2"].ToString() :
                          dr["gprivate_no2"].ToString().Substring(0, 6) + "-" + dr["gprivate_no2"].ToString().Substring(6);
                }
                catch
                {
                    
                }

                if (isMsg3)
                {
                    try
                    {
                        // Reassigned for every row, so no row inherits the previous row's text.
                        tempMsg3Value = dr["msg3"].ToString();
                    }
                    catch
                    {
                        tempMsg3Value = ""; 
                    }
        }

                // nIndex is reset so each field can be compared with the column positions found
                // while writing the header.
                nIndex = 0;
                foreach (var column in dr.ItemArray)
                {
                    // The msg3 position takes tempMsg3Value first. The gprivate_no2 position takes
                    // the reformatted value only when it is non-null. All other fields take their
                    // raw value.
                    if (column == null)
                        sb.Append(",");
                    else
                        sb.Append("\"" + (isMsg3 && nMsg3Colnum == nIndex ? tempMsg3Value.ToString().Replace("\"", "\"\"") : nPrivateNo2Colnum == nIndex && tempPrivateNo2Value != null ? tempPrivateNo2Value.Replace("\"", "\"\"") : column.ToString().Replace("\"", "\"\"")) + "\",");
                    nIndex++;
                }

                // Every row has at least one field, so the last character here is always a comma.
                sb.Replace(",", System.Environment.NewLine, sb.Length - 1, 1);
            }
            if (Base64String)
                return System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(sb.ToString()));
            else
                return sb.ToString();
        }

    }
}
