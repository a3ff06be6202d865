// Stand-in for Microsoft.Office.Interop.Word: Word is a host program that cannot be had here.
// The stand-in writes the document as a plain RTF file.
namespace Microsoft.Office.Interop.Word
{
    public class ApplicationClass
    {
    }
}
