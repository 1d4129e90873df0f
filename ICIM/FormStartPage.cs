/*
 * Shows a read-only start page as a document tab, holding a fixed welcome text in one of two
 * languages. The application name from the settings is put into the page's first line. The
 * constructor shows the English page, and ChangeLanguage swaps the text whenever it is called.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ICIM
{
    /// <summary>
    /// The start page document: what the program does and the first steps, in English or Chinese.
    /// </summary>
    public class FormStartPage : DockContent
    {
        private RichTextBox richTextBox1;

        /// <summary>
        /// {0} is the only format item, filled with the application name by String.Format. Any
        /// literal brace added to this text must be doubled, or String.Format will throw a
        /// FormatException.
        /// </summary>
        private const string textEnglish =
            "Welcome to {0}\n\n" +
            "QTL mapping in bi-parental (BIP), chromosome segment line (CSL), multi-environment (MET), " +
            "nested association (NAM) and segregation distortion (SDL) populations, analysis of variance (AOV), " +
            "linkage map construction (MAP) and map comparison (CMP).\n\n" +
            "Getting started\n" +
            "  1. File > New Project: choose a folder and a name.\n" +
            "  2. File > Open File > *.ext: import an input file (text, .xls or .xlsx); Help > Example opens the examples.\n" +
            "  3. Set the analysis in the Parameters pane.\n" +
            "  4. Task > Start runs the active file; Task > Add to Task List queues several.\n" +
            "  5. Figures shows the results of the active file; the results are listed under it in the Project pane.\n";

        /// <summary>
        /// Holds the same placeholder and the same five steps as the English text, so both pages
        /// stay in step when either is edited.
        /// </summary>
        private const string textChinese =
            "欢迎使用 {0}\n\n" +
            "双亲群体（BIP）、染色体片段代换系（CSL）、多环境试验（MET）、巢式关联群体（NAM）和偏分离位点（SDL）的QTL定位，" +
            "方差分析（AOV），遗传连锁图谱构建（MAP）和图谱比较（CMP）。\n\n" +
            "开始\n" +
            "  1. File > New Project：选择文件夹和项目名称。\n" +
            "  2. File > Open File > *.ext：导入输入文件（文本、.xls 或 .xlsx）；Help > Example 打开示例文件夹。\n" +
            "  3. 在 Parameters 窗口中设置分析参数。\n" +
            "  4. Task > Start 运行当前文件；Task > Add to Task List 可加入多个文件。\n" +
            "  5. Figures 显示当前文件的结果；结果文件列在 Project 窗口中该文件之下。\n";

        public FormStartPage()
        {
            this.richTextBox1 = new RichTextBox();
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox1.BorderStyle = BorderStyle.None;
            this.richTextBox1.Font = new System.Drawing.Font("Arial", 10F);
            this.Controls.Add(this.richTextBox1);
            this.Text = "Start Page";
            this.HideOnClose = true;
            this.DockAreas = DockAreas.Document | DockAreas.Float;
            // The English page is the default until ChangeLanguage is called with "Chinese".
            ChangeLanguage("English");
        }

        /// <summary>
        /// "Chinese" shows the Chinese page; any other value the English one.
        /// </summary>
        public void ChangeLanguage(string itemText)
        {
            // The match is exact and case-sensitive, so "chinese" or null also gives English.
            string text = itemText == "Chinese" ? textChinese : textEnglish;
            this.richTextBox1.Text = String.Format(text, global::ICIM.Properties.Settings.Default.APP_name);
        }
    }
}
