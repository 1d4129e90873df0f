using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ICIM
{
    /// <summary>
    /// The Task List pane: the queue of input files, relative to the project, that Start runs one
    /// after another.
    /// </summary>
    public class FormRunTaskList : DockContent
    {
        public List<string> PathList = new List<string>();
        private ListBox listBox1;

        public FormRunTaskList()
        {
            this.listBox1 = new ListBox();
            this.listBox1.Dock = DockStyle.Fill;
            this.listBox1.IntegralHeight = false;
            this.Controls.Add(this.listBox1);
            this.Text = "Task List";
            this.HideOnClose = true;
            this.DockAreas = DockAreas.DockBottom | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.Float;
        }

        public void add_lisk(Project project, string pathRel)
        {
            PathList.Add(pathRel);
            listBox1.Items.Add(project.GetPathAbs(pathRel));
        }

        /// <summary>
        /// Takes the first task off the queue.
        /// </summary>
        public string remove_lisk()
        {
            string path = PathList[0];
            PathList.RemoveAt(0);
            listBox1.Items.RemoveAt(0);
            return path;
        }

        /// <summary>
        /// Empties the queue.
        /// </summary>
        public void refresh()
        {
            PathList.Clear();
            listBox1.Items.Clear();
        }
    }
}
