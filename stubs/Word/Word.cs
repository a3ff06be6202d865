// Stand-in for Microsoft.Office.Interop.Word: Word is a host program that cannot be had here.
// A document holds its paragraphs' text; SaveAs writes them as a plain RTF file.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public class ApplicationClass
    {
        private readonly Documents documents = new Documents();
        public Documents Documents { get { return documents; } }
        /// <summary>
        /// Does nothing in this stub, unlike Word, which closes the application.
        /// </summary>
        public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument) { }
    }

    public class Documents
    {
        /// <summary>
        /// This stub ignores every argument and always returns a new empty document, unlike Word,
        /// which applies the template and visibility given.
        /// </summary>
        public Document Add(ref object template, ref object newTemplate, ref object documentType, ref object visible)
        {
            return new DocumentClass();
        }
    }

    public interface Document
    {
        Paragraphs Paragraphs { get; }
        void SaveAs(ref object fileName, ref object fileFormat, ref object lockComments, ref object password, ref object addToRecentFiles,
            ref object writePassword, ref object readOnlyRecommended, ref object embedTrueTypeFonts, ref object saveNativePictureFormat,
            ref object saveFormsData, ref object saveAsAOCELetter, ref object encoding, ref object insertLineBreaks,
            ref object allowSubstitutions, ref object lineEnding, ref object addBiDiMarks);
        void Close(ref object saveChanges, ref object originalFormat, ref object routeDocument);
    }

    public class DocumentClass : Document
    {
        private readonly Paragraphs paragraphs = new Paragraphs();
        public Paragraphs Paragraphs { get { return paragraphs; } }

        /// <summary>Writes the paragraphs as RTF, each character outside ASCII as \uN.</summary>
        public void SaveAs(ref object fileName, ref object fileFormat, ref object lockComments, ref object password, ref object addToRecentFiles,
            ref object writePassword, ref object readOnlyRecommended, ref object embedTrueTypeFonts, ref object saveNativePictureFormat,
            ref object saveFormsData, ref object saveAsAOCELetter, ref object encoding, ref object insertLineBreaks,
            ref object allowSubstitutions, ref object lineEnding, ref object addBiDiMarks)
        {
            // This stub always writes RTF and ignores fileFormat and every other argument, unlike
            // Word, which saves in the format asked for.
            StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 SimSun;}}");
            foreach (Paragraph paragraph in paragraphs.All)
            {
                foreach (char c in paragraph.Range.Text ?? "")
                {
                    if (c == '\\' || c == '{' || c == '}') rtf.Append('\\').Append(c);
                    else if (c < 128) rtf.Append(c);
                    else rtf.Append(@"\u").Append((short)c).Append('?');
                }
                rtf.Append(@"\par").AppendLine();
            }
            File.WriteAllText((string)fileName, rtf.Append('}').ToString());
        }

        public void Close(ref object saveChanges, ref object originalFormat, ref object routeDocument) { }
    }

    public class Paragraphs
    {
        internal readonly List<Paragraph> All = new List<Paragraph> { new Paragraph() };
        public Paragraph Last { get { return All[All.Count - 1]; } }
    }

    public class Paragraph
    {
        private readonly Range range = new Range();
        public Range Range { get { return range; } }
    }

    public class Range
    {
        public string Text { get; set; }
    }
}
