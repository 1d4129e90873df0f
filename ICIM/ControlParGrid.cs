using System;
using System.Reflection;
using System.Windows.Forms;

namespace ICIM
{
    /// <summary>
    /// Parameter pane of the modules run by the engine: one row per public field of the module's
    /// parameter class; an edited value is written into the field and the file saved at once.
    /// </summary>
    public partial class ControlParGrid : ControlParBase
    {
        public ParBase parBase;

        public ControlParGrid()
        {
            InitializeComponent();
            className = GetType().Name;
        }

        public override void SetData(FileBase data)
        {
            parBase = data.GetParClass();
        }

        public override void SetDefaultData()
        {
            parBase.GetDefault();
        }

        public override ParBase GetPar()
        {
            return parBase;
        }

        public override void SaveData()
        {
            if (parBase != null)
            {
                parBase.Save();
            }
        }

        public override void RefreshInterface()
        {
            dataGridView1.Rows.Clear();
            if (parBase == null)
            {
                return;
            }
            foreach (FieldInfo field in parBase.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                int row = dataGridView1.Rows.Add(field.Name, field.GetValue(parBase));
                dataGridView1.Rows[row].Cells[1].ValueType = field.FieldType;
                dataGridView1.Rows[row].Tag = field;
            }
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
            FieldInfo field = (FieldInfo)row.Tag;
            if (e.ColumnIndex != 1 || field == null)
            {
                return;
            }
            field.SetValue(parBase, Convert.ChangeType(row.Cells[1].Value, field.FieldType));
            SaveData();
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // A value that does not parse as the field's type is refused and the old one kept.
            e.Cancel = false;
            e.ThrowException = false;
        }
    }
}
