/*
 * Appends the body of one RTF file, such as a chart written by ExportToRtf, to another by splicing
 * text in before the target's closing brace.
 */
using System.IO;

namespace BPM.Presentation.MA
{
    public partial class FrmModelAnalyseWindow
    {
        /// <summary>
        /// 把 RTF 文件 sourcePath 的正文接到 RTF 文件 targetPath 的末尾
        /// </summary>
        private void CopyFile(string sourcePath, string targetPath)
        {
            string source = File.ReadAllText(sourcePath);
            string target = File.ReadAllText(targetPath);
            // The body starts at the first \pard; if there is none, it starts right after the font
            // table group.
            int body = source.IndexOf(@"\pard");
            if (body < 0)
            {
                //跳过整个字体表组，其中每个字体项也各有一对括号
                body = source.IndexOf("{\\fonttbl");
                int depth = 0;
                do
                {
                    if (source[body] == '{') depth++;
                    else if (source[body] == '}') depth--;
                    body++;
                }
                while (depth > 0);
            }
            string part = source.Substring(body, source.LastIndexOf('}') - body);
            // Both files lose their final brace, the source body follows a \par, and a single
            // brace closes the result.
            File.WriteAllText(targetPath, target.Substring(0, target.LastIndexOf('}')) + @"\par " + part + "}");
        }
    }
}
