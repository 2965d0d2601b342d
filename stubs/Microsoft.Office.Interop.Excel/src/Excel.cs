// Stand-in for Microsoft.Office.Interop.Excel (the Excel primary interop assembly; not served by any registry):
// the COM interfaces and enums 003 CommonLib (BaseShop.ExcelSaveAs) and 004 EMP call. Like the real PIA it holds no Excel:
// the instance comes from COM (CLSID 00024500-...), which is missing here, so ExcelSaveAs takes its copy fallback.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143,
        xlCSV = 6,
        xlExcel7 = 39,
        xlHtml = 44,
        xlXMLSpreadsheet = 46
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    public interface Application
    {
        bool Visible { get; set; }
        bool DisplayAlerts { get; set; }
        bool UserControl { get; set; }
        Workbooks Workbooks { get; }
        void Quit();
    }

    public interface Workbooks
    {
        Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword,
            object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter,
            object AddToMru, object Local, object CorruptLoad);
        Workbook Add(object Template);
    }

    public interface Workbook : _Workbook
    {
    }

    public interface _Workbook
    {
        object ActiveSheet { get; }
        string Password { get; set; }
        void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local);
        void Close(object SaveChanges, object Filename, object RouteWorkbook);
    }
}
