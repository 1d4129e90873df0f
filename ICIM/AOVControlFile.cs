/*
 * Shows an AOV file's contents as plain text: Setdata keeps the given file object and loads the
 * text from its filePath, RefreshData reloads that same path, and Getdata returns the kept object.
 */
using System.Windows.Forms;

namespace ICIM
{
    public partial class AOVControlFile : ControlFileBase
    {
        public AOVFile readData;

        public AOVControlFile()
        {
            InitializeComponent();
            readData = new AOVFile();
        }
        public override void Setdata(FileBase data)
        {
            // The cast throws InvalidCastException if data is not an AOVFile.
            readData = (AOVFile)data;
            richTextBox1.Clear();
            richTextBox1.Text = GetAllText(readData.filePath);
        }
        public override void RefreshData()
        {
            richTextBox1.Clear();
            richTextBox1.Text = GetAllText(readData.filePath);
        }
        public override FileBase Getdata()
        {
            return readData;
        }
    }
}
