namespace ICIM
{
    /// <summary>
    /// Read-only text view of a file: a result file (SetData with its path), or the input file
    /// of a module run by the engine (Setdata with its FileBase).
    /// </summary>
    public partial class ControlFileText : ControlFileBase
    {
        public FileBase readData;
        private string textFilePath = string.Empty;

        public ControlFileText()
        {
            InitializeComponent();
        }

        public void SetData(string filePath)
        {
            textFilePath = filePath;
            RefreshData();
        }

        public override void Setdata(FileBase data)
        {
            readData = data;
            SetData(data.filePath);
        }

        public override void RefreshData()
        {
            richTextBox1.Text = GetAllText(textFilePath);
        }

        public override FileBase Getdata()
        {
            return readData;
        }
    }
}
