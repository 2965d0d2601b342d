using System.Runtime.InteropServices;
namespace QuanoTo
{
	/// <summary>
	/// Coclass interface of the printer control: its dispatch methods (ITEC_DO, same Guid) and its events.
	/// `new BRIDELOR()` creates a BRIDELORClass through the registered CLSID.
	/// </summary>
	[ComImport, Guid("D66A879A-79EB-4D88-A202-0BC210136831"), CoClass(typeof(BRIDELORClass))]
	public interface BRIDELOR : ITEC_DO, ITEC_DOEvents_Event
	{
	}
}
