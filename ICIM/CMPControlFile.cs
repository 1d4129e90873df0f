/*
 * A user control for building a linkage map from marker data. A grid lists each marker with its
 * per-map values, treeView1 shows linkage groups and ordered chromosomes, and treeView2 holds two
 * fixed roots for unlinked and deleted markers. The model lives in linkageMap, whose chromosomes
 * list is kept index-parallel with treeView1's root nodes, so handlers read an index from the tree
 * and use it directly on the list. genomeStatus records how far the analysis has gone and decides
 * which runs and which drag behaviour apply. Edits set isChangeGroup and raise EventOut; SaveGroup
 * writes the state to the group file, and GetStatus restores it through RaadFileGroup.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
namespace ICIM
{
    public partial class CMPControlFile : ControlFileBase
    {
        #region 系统参数
        Thread formThread;
        #endregion

        #region 数据类型定义
        //CMP作图数据
        public CMPLinkage linkageMap;

        //独立CMP软件部分
        public int genomeStatus;//基因组分组状态
        /// <summary>
        /// Dirty flag: SaveGroup writes nothing unless it is true. Edits and runs set it, and so do
        /// expand and collapse once genomeStatus is above 0, because expand states are stored in
        /// the group file. Only the constructor and RefreshData clear it.
        /// </summary>
        bool isChangeGroup;//文件分组信息发生变化
        #endregion
        #region 公共变量和方法
        #region 公共变量
        string messageWait = string.Empty;
        #endregion
        #region 公共方法
        public CMPControlFile()
        {
            // ItemDrag is attached here rather than in InitializeComponent; without it no marker
            // drag starts and the DragDrop handler has nothing to receive. The control starts with
            // an empty CMPLinkage at status 0 with no unsaved changes.
            InitializeComponent();
            treeView1.ItemDrag += new ItemDragEventHandler(treeView1_ItemDrag);
            linkageMap = new CMPLinkage();
            genomeStatus = 0;
            isChangeGroup = false;
        }

        //回调函数
        public override event OutEventHandler EventOut;

        //更新文档数据
        public override void RefreshData()
        {
            // Resets the stage and the dirty flag and empties the model; GetStatus then reloads
            // the map data and, if a group file exists, the saved grouping, so any unsaved edits
            // are dropped.
            this.genomeStatus = 0;
            isChangeGroup = false;
            this.linkageMap.ClearData();
            GetStatus();
        }

        //读入图谱数据
        public override void Setdata(FileBase data)
        {
            // The cast requires a CMPFile. GetStatus then loads the map data and redraws the grid
            // and both trees, so this call is what fills the control.
            linkageMap.mapFile = (CMPFile)data;
            GetStatus();
        }
        public override FileBase Getdata()
        {
            return (FileBase)linkageMap.mapFile;
        }
        public override void SetPar(ParBase parBase)
        {
            // Requires a CMPPar; its isDistancematrix flag later decides in Output whether the
            // distance file is moved along with the summary file.
            linkageMap.mapPar = (CMPPar)parBase;
        }
 
        //运行分析模块
        public override void RunningData(string runType)
        {
            // runType picks one stage. Grouping runs whenever genomeStatus is not negative, while
            // Order and Ripple need at least status 1 and otherwise return without any message.
            // Output instead requires every chromosome to be ordered and otherwise sends a type 1
            // failure message. EventOut is invoked directly here and in the handlers below, so the
            // host must subscribe before calling anything that runs or edits.
            try
            {
                if (runType == "Group")
                {
                    if (this.genomeStatus >= 0)
                    {
                        Grouping();
                    }
                }
                else if (runType == "Order")
                {
                    if (this.genomeStatus >= 1)
                    {
                        Ordering(-1);
                    }
                }
                else if (runType == "Ripple")
                {
                    if (this.genomeStatus >= 1)
                    {
                        Rippling(-1);
                    }
                }
                else if (runType == "Output")
                {
                    // isOrdered is true for an empty chromosome list, so Output also runs when
                    // there are no chromosomes.
                    if (isOrdered())
                    {
                        Output();
                    }
                    else
                    {
                        this.outEventType = 1;
                        this.outEventMessage = "Output file fail.Please order all groups!";
                        this.EventOut(this, new EventArgs());
                    }
                }
            }
            catch
            {
                // Any exception thrown by a stage ends here: the host gets a generic type 1
                // message with outEventIsRunning cleared, which matters because the stage's own
                // completion event was never sent, and the message is appended to the log file.
                outEventType = 1;
                outEventMessage = "CMP error!";
                outEventIsRunning = false;
                this.EventOut(this, new EventArgs());
                this.AddLogFileMessage(outEventMessage);
            }
        }
        //保存分组信息
        public override void SaveState()
        {
            // Writes the group file only if there are unsaved changes; see SaveGroup for the
            // layout.
            SaveGroup();
        }
        //关闭系统
        public override void CloseFile()
        {
            this.linkageMap.CloseDll();
        }
        public bool isOrderOne()
        {
            // True when at least one chromosome has Stepnum above 1, the value at which
            // showChromosomes draws it as a named chromosome rather than a group; an empty list
            // gives false.
            bool flag = false;
            for (int i = 0; i < linkageMap.chromosomes.Count; i++)
            {
                if (linkageMap.chromosomes[i].Stepnum > 1)
                {
                    flag = true;
                }
            }
            return flag;
        }

        public bool isOrdered()
        {
            // True only when no chromosome has Stepnum of 1 or less; an empty list gives true.
            // Ordering uses it to decide whether ordering a single chromosome completes the whole
            // genome and so reaches status 2.
            bool flag = true;
            for (int i = 0; i < linkageMap.chromosomes.Count; i++)
            {
                if (linkageMap.chromosomes[i].Stepnum <= 1)
                {
                    flag = false;
                }
            }
            return flag;
        }
        #endregion
        #endregion

        //状态处理
        void GetStatus()
        {
            // Loads the map data and first shows it as ungrouped: status 0, bottom tree hidden.
            // Only if the saved group file reads successfully is treeView2 revealed, both trees
            // redrawn from the restored lists, and the saved expand states reapplied.
            bool isexpand2 = false, isexpand3 = false;
            List<bool> isexpand1;
            //读入连锁图谱数据
            linkageMap.GetData();
            this.genomeStatus = 0;
            splitContainer2.Panel2Collapsed = true;
            //显示标记信息
            showALLMarkerType(ref dataGridView1);
            // Before any group file is read, linkageMap.chromosomes holds whatever GetData
            // produced; the unlinked and deleted roots are filled as well, even while their panel
            // is hidden.
            showChromosomes(ref linkageMap.chromosomes, ref treeView1);
            showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
            showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
            //读人分组信息
            isexpand1 = new List<bool>();
            // RaadFileGroup replaces the three lists and genomeStatus; on failure it puts them
            // back and returns false, leaving the status-0 view built above untouched.
            if (RaadFileGroup(ref isexpand1, ref isexpand2, ref isexpand3))
            {
                    splitContainer2.Panel2Collapsed = false;
                    groupBox2.Text = "Chromosome";
                    showGroups(linkageMap.chromosomes, ref treeView1);
                    showChromosomes(ref linkageMap.chromosomes, ref treeView1);
                    // isexpand1 is in file order, which is the order RaadFileGroup appended the
                    // chromosomes and therefore the order showChromosomes built the roots, so
                    // index i names the same chromosome in both.
                    for (int i = 0; i < isexpand1.Count; i++)
                    {
                        if (isexpand1[i] == true)
                        {
                            treeView1.Nodes[i].Expand();
                        }
                    }
                    showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
                    showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
                    // Both treeView2 roots come from the designer: index 0 is the unlinked root
                    // and index 1 the deleted root, matching the order of the two summary rows in
                    // the group file.
                    if (treeView2.Nodes.Count > 0) {
                        if (isexpand2 == true) {
                            treeView2.Nodes[0].Expand();
                        }
                        if (isexpand3 == true) {
                            treeView2.Nodes[1].Expand();
                        }
                    }
            }
        }

        //运行函数
        void Grouping()
        {
            // A type 1 start message with outEventIsRunning set goes out before the work and a
            // type 1 completion with it cleared afterwards; the type 2 event in between is the one
            // raised after model changes throughout this control.
            outEventType = 1;
            outEventMessage = "Start Grouping...";
            outEventIsRunning = true;
            this.EventOut(this, new EventArgs());
            AddLogFileMessage(outEventMessage);

            //进行分组
            linkageMap.Group();

            // After grouping, treeView1 uses the group layout: roots named and titled Group1,
            // Group2 and so on with their marker counts, group and group-marker menus, all
            // collapsed.
            showGroups(linkageMap.chromosomes, ref treeView1);
            showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
            showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
            showALLMarkerType(ref dataGridView1);

            // Status 1 enables Order and Ripple in RunningData and makes MoveGroupMarker edit the
            // lists directly on a drop.
            genomeStatus = 1;

            // The bottom tree with unlinked and deleted markers becomes visible only now, or when
            // a saved grouping is read.
            splitContainer2.Panel2Collapsed = false;
            groupBox2.Text = "Chromosome";
            isChangeGroup = true;

            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());

            outEventType = 1;
            outEventMessage = "Grouping completed!";
            outEventIsRunning = false;
            this.EventOut(this, new EventArgs());
            this.AddLogFileMessage(outEventMessage);
        }//group
        void Ordering(int num)
        {
            outEventType = 1;
            outEventMessage = "Start Ordering...";
            outEventIsRunning = true;
            this.EventOut(this, new EventArgs());
            AddLogFileMessage(outEventMessage);
            // num below 0 orders every chromosome; otherwise num is a treeView1 root index, which
            // equals the chromosome's index in the list.
            if (num < 0)
            {
                // Empty groups are dropped first together with their tree roots, so OrderAll
                // receives no group without markers and the tree stays parallel to the list.
                CheckGroup();
                linkageMap.OrderAll();
                genomeStatus = 2;
                showChromosomes(ref linkageMap.chromosomes, ref treeView1);
            }
            else
            {
                linkageMap.Order(num);
                // Ordering a single chromosome reaches status 2 only when every chromosome is then
                // ordered; otherwise the status stays as it was. Only this root is rebuilt and
                // expanded, so other roots keep their expand state.
                if (isOrdered()) { genomeStatus = 2; }
                showChromosomeOne(num, ref linkageMap.chromosomes, ref treeView1, true);
            }
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
            outEventType = 1;
            outEventMessage = "Ordering completed!";
            outEventIsRunning = false;
            this.EventOut(this, new EventArgs());
            AddLogFileMessage(outEventMessage);
        }
        void Rippling(int num)
        {
            outEventType = 1;
            outEventMessage = "Start Rippling...";
            outEventIsRunning = true;
            this.EventOut(this, new EventArgs());
            AddLogFileMessage(outEventMessage);
            // Same shape as Ordering. Rippling all drops empty groups first and sets status 3. The
            // single case works only on a chromosome whose Stepnum is above 1 and never changes
            // genomeStatus; for any other chromosome it just raises the start and completion
            // events.
            if (num < 0)
            {
                CheckGroup();
                linkageMap.RipplingAll();
                genomeStatus = 3;
                showChromosomes(ref linkageMap.chromosomes, ref treeView1);
            }
            else
            {
                if (linkageMap.chromosomes[num].Stepnum > 1)
                {
                    linkageMap.Rippling(num);
                    showChromosomeOne(num, ref linkageMap.chromosomes, ref treeView1, true);
                }
            }
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());

            outEventType = 1;
            outEventMessage = "Rippling completed!";
            outEventIsRunning = false;
            this.EventOut(this, new EventArgs());
            AddLogFileMessage(outEventMessage);
        }

        //输出结果文件
        void Output()
        {
            outEventType = 1;
            outEventMessage = "Start output file!";
            outEventIsRunning = true;
            this.EventOut(this, new EventArgs());
            AddLogFileMessage(outEventMessage);
            // Both folders are created before linkageMap.Output runs, so the results folder exists
            // when MoveOutPutFile moves files into it.
            if (!Directory.Exists(this.linkageMap.mapFile.folderFile))
            {
                Directory.CreateDirectory(this.linkageMap.mapFile.folderFile);
            }
            if (!Directory.Exists(this.linkageMap.mapFile.inputFileResultsPathAbs))
            {
                Directory.CreateDirectory(this.linkageMap.mapFile.inputFileResultsPathAbs);
            }
            // The type 5 event goes out just before the output is written; each moved file is then
            // announced with a type 3 event, with evenOutFileName set first so the host can read
            // it.
            outEventType = 5;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
            linkageMap.Output();
            //移动输出文件到Result文件夹中
            MoveOutPutFile("sum");
            evenOutFileName = Path.GetFileName(this.linkageMap.mapFile.GetResultPath("sum"));
            outEventType = 3;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());

            // The distance file is moved and announced only when mapPar.isDistancematrix is true;
            // the summary file is handled regardless.
            if (this.linkageMap.mapPar.isDistancematrix == true) {
                MoveOutPutFile("dis");
                evenOutFileName = Path.GetFileName(this.linkageMap.mapFile.GetResultPath("dis"));
                outEventType = 3;
                this.outEventMessage = string.Empty;
                this.EventOut(this, new EventArgs());
            }
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());

            outEventType = 1;
            outEventMessage = "End output file!";
            outEventIsRunning = false;
            this.EventOut(this, new EventArgs());
            AddLogFileMessage(outEventMessage);
        }
        //保存LOG
        void AddLogFileMessage(string message)
        {
            // Opens the log in append mode for each message and closes it at once, so each line is
            // written before the next step runs. A line is the current local time, "@", the data
            // file name, ":" and the message.
            StreamWriter w = new StreamWriter(this.linkageMap.mapFile.inputFileLOGPathAbs, true, Encoding.Default);
            w.WriteLine(DateTime.Now.ToString() + "@" + this.linkageMap.mapFile.fileName + ":" + message);
            w.Close();
            w.Dispose();
        }
        void CheckGroup()
        {
            // Removes each chromosome with no markers and the tree root at the same index,
            // stepping i back so the element that slid into slot i is checked too. Example with
            // marker counts [3,0,0,5]: i=1 removes one empty group, the other empty one moves to
            // index 1, i returns to 1 and removes it, leaving [3,5].
            for (int i = 0; i < linkageMap.chromosomes.Count; i++)
            {
                ChrData chr = linkageMap.chromosomes[i];
                if (chr.MarkerId.Count == 0)
                {
                    linkageMap.chromosomes.Remove(chr);
                    treeView1.Nodes.RemoveAt(i);
                    i--;
                }
            }
        }
        void MoveOutPutFile(string type)
        {
            // The file name is the data file's base name plus the type as extension: a data file
            // pop.txt with type "sum" gives pop.sum, looked for in folderFile and moved into
            // inputFileResultsPathAbs.
            string str =  Path.GetFileNameWithoutExtension(this.linkageMap.mapFile.filePath) + "." + type;
            string sourceFileName = Path.Combine(this.linkageMap.mapFile.folderFile,str);
            string destFileName = Path.Combine(this.linkageMap.mapFile.inputFileResultsPathAbs, str);
            //判断目录是否存在
            if (!Directory.Exists(this.linkageMap.mapFile.inputFileResultsPathAbs))
            {
                Directory.CreateDirectory(this.linkageMap.mapFile.inputFileResultsPathAbs);
            }
            // An absent source file is skipped without any message. An existing destination is
            // deleted first because File.Move throws when the destination already exists.
            if (File.Exists(sourceFileName)) {
                if (File.Exists(destFileName))
                {
                    File.Delete(destFileName);
                }
                File.Move(sourceFileName, destFileName);
                if (File.Exists(sourceFileName))
                {
                    File.Delete(sourceFileName);
                }
            }
        }
        void SaveGroup()
        {
            // Any write error is reported in a message box.
            try
            {
                // All columns are right-aligned and fixed width. The <Group> block has one row per
                // chromosome (1-based index, Stepnum, expand flag 0 or 1, name, marker count),
                // then an unlinked row with index 0 and Stepnum 0, then a deleted row with index 0
                // and Stepnum -1. The <Marker> block lists group number, marker ID and distance,
                // with group 0 for unlinked and -1 for deleted markers.
                if (isChangeGroup)
                {
                    StreamWriter sw = new StreamWriter(linkageMap.mapFile.targetFileGroupPathAbs, false, Encoding.Default);
                    sw.WriteLine("<Group>");
                    //输出染色体信息
                    for (int i = 0; i < linkageMap.chromosomes.Count; i++)
                    {
                        int ise = 0;
                        // The expand state is read from treeView1.Nodes[i], which relies on the
                        // tree roots staying in list order.
                        if (treeView1.Nodes[i].IsExpanded == true)
                        {
                            ise = 1;
                        }
                        // Example: chromosome 2 with Stepnum 3, expanded, named Chr2, with 14
                        // markers writes 2, 3, 1, Chr2 and 14 padded to widths 12, 12, 12, 20 and
                        // 12.
                        sw.WriteLine((i + 1).ToString().PadLeft(12)+linkageMap.chromosomes[i].Stepnum.ToString().PadLeft(12)+ise.ToString().PadLeft(12)+linkageMap.chromosomes[i].ChrName.PadLeft(20)+linkageMap.chromosomes[i].MarkerId.Count.ToString().PadLeft(12));
                    }
                    int isexpandU = 0;
                    int numU = 0;
                    string chrNameU = string.Empty;
                    // The two summary rows must stay the last lines before </Group>: RaadFileGroup
                    // reads them by position, and its chromosome loop stops two lines early to
                    // leave them out.
                    if (treeView2.Nodes.Count > 0)
                    {
                        if (treeView2.Nodes[0].IsExpanded == true)
                        {
                            isexpandU = 1;
                        }
                        numU = treeView2.Nodes[0].Nodes.Count;
                        chrNameU = treeView2.Nodes[0].Name;
                    }
                    sw.WriteLine( 0.ToString().PadLeft(12)+0.ToString().PadLeft(12)+isexpandU.ToString().PadLeft(12)+chrNameU.PadLeft(20)+numU.ToString().PadLeft(12));
                    int isexpandD = 0;
                    int numD = 0;
                    string chrNameD = string.Empty;
                    if (treeView2.Nodes.Count > 0)
                    {
                        if (treeView2.Nodes[1].IsExpanded == true)
                        {
                            isexpandD = 1;
                        }
                        numD = treeView2.Nodes[1].Nodes.Count;
                        chrNameD = treeView2.Nodes[1].Name;
                    }
                    sw.WriteLine( 0.ToString().PadLeft(12) + (-1).ToString().PadLeft(12) + isexpandD.ToString().PadLeft(12) + chrNameD.PadLeft(20) + numD.ToString().PadLeft(12));
                    sw.WriteLine("</Group>");
                    
                    // Markers are written chromosome by chromosome in list order, so reading them
                    // back appends them to each chromosome in the same order they had here.
                    sw.WriteLine("<Marker>");
                    for (int i = 0; i < linkageMap.chromosomes.Count; i++)
                    {
                        for (int j = 0; j < linkageMap.chromosomes[i].MarkerId.Count; j++)
                        {
                            // Grouped-only chromosomes keep no distances, so 0 is written for them.
                            sw.WriteLine((i+1).ToString().PadLeft(12) + linkageMap.chromosomes[i].MarkerId[j].ToString().PadLeft(12) + (linkageMap.chromosomes[i].Stepnum <= 1 ? 0 : linkageMap.chromosomes[i].Dis[j]).ToString().PadLeft(20));    
                        }
                    }
                    // Unlinked and deleted markers carry distance 0; their group number alone, 0
                    // or -1, says which list they go back to.
                    for (int i = 0; i < linkageMap.unlinkedMarkers.Count; i++)
                    {
                        sw.WriteLine(0.ToString().PadLeft(12) + linkageMap.unlinkedMarkers[i].ToString().PadLeft(12) + 0.ToString().PadLeft(20));
                    }
                    for (int i = 0; i < linkageMap.delMarkers.Count; i++)
                    {
                        sw.WriteLine((-1).ToString().PadLeft(12) + linkageMap.delMarkers[i].ToString().PadLeft(12) + 0.ToString().PadLeft(20));
                    }
                    sw.WriteLine("</Marker>");
                    sw.Close();
                    sw.Dispose();
                }
            }
            catch
            {
                MessageBox.Show("Save group file fail!", this.appName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        //数据文件类
        bool RaadFileGroup(ref List<bool> isexpand, ref  bool isexpandU, ref bool isexpandD)
        {
            // stepmin starts at 3 and falls to the smallest Stepnum read, which becomes
            // genomeStatus: Stepnums 2, 3 and 1 give status 1, all 2s give 2, and a file with no
            // chromosome rows leaves 3.
            int stepmin = 3;
            bool flag = false;
            if (File.Exists(linkageMap.mapFile.targetFileGroupPathAbs))
            {
                // Copies of the three lists and the status let the catch restore everything if any
                // line fails to parse. The ChrData objects are shared with the copy, but parsing
                // only creates new ones, so the old objects stay as they were.
                List<ChrData> oldChromosomes = new List<ChrData>(linkageMap.chromosomes);
                List<int> oldUnlinked = new List<int>(linkageMap.unlinkedMarkers);
                List<int> oldDel = new List<int>(linkageMap.delMarkers);
                int oldStatus = this.genomeStatus;
                try
                {
                    linkageMap.chromosomes.Clear();
                    linkageMap.unlinkedMarkers.Clear();
                    linkageMap.delMarkers.Clear();
                    string[] aString = File.ReadAllLines(linkageMap.mapFile.targetFileGroupPathAbs);
                    isexpand.Clear(); 
                    List<string> group = new List<string>();
                    List<string> marker = new List<string>();
                    int linegroup1 = 0, linegroup2 = 0, linemarker1 = 0, linemarker2 = 0;
                    // The first pass only records where each tag line is; a tag that does not
                    // appear leaves its position at 0, and for a repeated tag the last occurrence
                    // wins.
                    for (int line = 0; line < aString.Length; line++)
                    {
                        string str = aString[line].Trim();
                        if (str != string.Empty)
                        {
                            if (str == "<Group>")
                            {
                                linegroup1 = line;
                            }
                            if (str == "</Group>")
                            {
                                linegroup2 = line;
                            }
                            if (str == "<Marker>")
                            {
                                linemarker1 = line;
                            }
                            if (str == "</Marker>")
                            {
                                linemarker2 = line;
                            }
                        }
                    }
                    //Group基本信息
                    for (int line = linegroup1; line < linegroup2 - 2; line++)
                    {
                        string str = aString[line].Trim();
                        if (str != string.Empty)
                        {
                            char[] delimiterChars = { ' ', '\t', '\r', '\n' };
                            string[] tempaString = str.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);

                            // Rows are split on whitespace and need at least five fields: field 1
                            // is Stepnum, field 2 the expand flag and field 3 the name. The index
                            // in field 0 and the count in field 4 are not read; chromosomes are
                            // numbered by their order in the file. The <Group> line itself has one
                            // field and is skipped here.
                            if (tempaString.Length >= 5)
                            {
                                ChrData chr = new ChrData();
                                chr.Stepnum = Convert.ToInt32(tempaString[1]);
                                if (chr.Stepnum < stepmin)
                                {
                                    stepmin = chr.Stepnum;
                                }
                                chr.ChrName = tempaString[3];
                                linkageMap.chromosomes.Add(chr);
                                if (Convert.ToInt32(tempaString[2]) == 1)
                                {
                                    isexpand.Add(true);
                                }
                                else
                                {
                                    isexpand.Add(false);
                                }
                            }
                        }
                    }
                    this.genomeStatus = stepmin;
                    //unlinkedMarkers
                    string strU = aString[linegroup2 - 2].Trim();
                    // The unlinked row sits two lines above </Group> and the deleted row one line
                    // above it; only their expand flags are used, because their markers come from
                    // the <Marker> block.
                    if (strU != string.Empty)
                    {
                        char[] delimiterChars = { ' ', '\t', '\r', '\n' };
                        string[] tempaString = strU.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                        if (tempaString.Length >= 5)
                        {
                            if (Convert.ToInt32(tempaString[2]) == 1)
                            {
                                isexpandU = true;
                            }
                            else
                            {
                                isexpandU = false;
                            }
                        }
                    }
                    //deletedMarkers
                    string strD = aString[linegroup2 - 1].Trim();
                    if (strD != string.Empty)
                    {
                        char[] delimiterChars = { ' ', '\t', '\r', '\n' };
                        string[] tempaString = strD.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                        if (tempaString.Length >= 5)
                        {
                            if (Convert.ToInt32(tempaString[2]) == 1)
                            {
                                isexpandD = true;
                            }
                            else
                            {
                                isexpandD = false;
                            }
                        }
                    }
                    //Group信息
                    for (int line = linemarker1; line < linemarker2; line++)
                    {
                        string str = aString[line].Trim();
                        if (str != string.Empty)
                        {
                            char[] delimiterChars = { ' ', '\t', '\r', '\n' };
                            string[] tempaString = str.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                            // Each marker row adds its marker to a chromosome by 1-based group
                            // number, or to the unlinked list for 0 and the deleted list for a
                            // negative number, keeping file order. Marker IDs are 1-based into
                            // mapFile.markerNames. A group number beyond the chromosome rows, an
                            // ID out of range or an unparsable number throws and triggers the
                            // rollback below.
                            if (tempaString.Length >= 2)
                            {
                                int linkageGroupID = Convert.ToInt32(tempaString[0]);
                                int markerID = Convert.ToInt32(tempaString[1]);
                                double dis = Convert.ToDouble(tempaString[2]);
                                string name = linkageMap.mapFile.markerNames[markerID - 1];
                                if (linkageGroupID > 0)
                                {
                                    linkageMap.chromosomes[linkageGroupID - 1].MarkerId.Add(markerID);
                                    linkageMap.chromosomes[linkageGroupID - 1].Dis.Add(dis);
                                    linkageMap.chromosomes[linkageGroupID - 1].MarkerNames.Add(name);
                                }
                                else if (linkageGroupID == 0)
                                {
                                    linkageMap.unlinkedMarkers.Add(markerID);
                                }
                                else if (linkageGroupID < 0)
                                {
                                    linkageMap.delMarkers.Add(markerID);
                                }
                            }
                        }
                    }
                    flag = true;
                }
                catch
                {
                    // After the rollback the method returns false, so GetStatus keeps the status-0
                    // view; isexpand and the two flags may already hold partial values but are
                    // then ignored.
                    linkageMap.chromosomes.Clear();
                    linkageMap.chromosomes.AddRange(oldChromosomes);
                    linkageMap.unlinkedMarkers.Clear();
                    linkageMap.unlinkedMarkers.AddRange(oldUnlinked);
                    linkageMap.delMarkers.Clear();
                    linkageMap.delMarkers.AddRange(oldDel);
                    this.genomeStatus = oldStatus;
                    flag = false;
                }
            }
            else
            {
                return false;
            }
            return flag;
        }

        /// <summary>
        /// Columns are ID, MarkerName, NumMaps and one per chromosome of the input map file
        /// (mapFile.chromosomes, not the linkage groups); rows follow mapFile.markerNames. With 3
        /// map chromosomes the grid has 6 columns.
        /// </summary>
        void showALLMarkerType(ref System.Windows.Forms.DataGridView dataview)
        {

            //一般信息
            List<IChr> chromosomes = linkageMap.mapFile.chromosomes;
            List<string> names = linkageMap.mapFile.markerNames;
            int[,] typeNumber = linkageMap.mapFile.markerOrder;

            int[] numMapping = linkageMap.mapFile.anchorInfo;
            int addColNumber = 3;
            // The grid is rebuilt only when its shape no longer matches; otherwise the cell values
            // are rewritten in place, keeping the existing rows and the column widths set here.
            if (dataview.Rows.Count != names.Count || dataview.Columns.Count != chromosomes.Count + addColNumber)
            {
                dataview.Rows.Clear();
                dataview.Columns.Clear();


                dataview.ColumnCount = chromosomes.Count + addColNumber;
                //第一列名称
                dataview.Columns[0].Name = "ID";
                
                dataview.Columns[0].Width = 60;
                dataview.Columns[1].Name = "MarkerName";
                dataview.Columns[1].Width = 100;
                dataview.Columns[2].Name = "NumMaps";
                
                dataview.Columns[2].Width = 65;
                //第三过三列名称
                for (int col = 0; col < chromosomes.Count; col++)
                {
                    dataview.Columns[col + addColNumber].Name = chromosomes[col].chrName;
                    dataview.Columns[col + addColNumber].Width = 60;
                }
                //各行

                for (int i = 0; i < names.Count; i++)
                {
                    // Row i holds ID i+1, the marker name, anchorInfo[i] and markerOrder[i, c] for
                    // each map chromosome c, so both arrays need an entry for every marker name.
                    object[] cell = new object[chromosomes.Count + addColNumber];
                    int markerID = typeNumber[i, 0];
                    //第一列
                    cell[0] = i + 1;
                    //第二列
                    cell[1] = names[i];
                    //第三列
                    cell[2] = numMapping[i];
                    //第四列及后面的列
                    for (int col = 0; col < chromosomes.Count; col++)
                    {

                        cell[col + addColNumber] = typeNumber[i, col];
                    }
                    dataview.Rows.Add(cell);
                }
            }
            else {
                for (int i = 0; i < names.Count; i++)
                {
                    int markerID = typeNumber[i, 0];
                    //第一列
                    dataview.Rows[i].Cells[0].Value = i + 1;
                    //第二列
                    dataview.Rows[i].Cells[1].Value = names[i];
                    //第三列
                    dataview.Rows[i].Cells[2].Value = numMapping[i];
                    //第四列及后面的列
                    for (int col = 0; col < chromosomes.Count; col++)
                    {
                        dataview.Rows[i].Cells[col + addColNumber].Value = typeNumber[i, col];
                    }
                    
                }
            }
        }

        void showGroups(List<ChrData> chromosomes, ref TreeView treeGroup)
        {
            // Rebuilds treeView1 from scratch in group form: each root is named and titled GroupN
            // by position with its marker count in brackets, each child's Name is the marker ID as
            // text and its Text the marker name. Handlers later parse child Names back into marker
            // IDs.
            treeGroup.Nodes.Clear();
            for (int i = 0; i < chromosomes.Count; i++)
            {
                TreeNode groupNode = new TreeNode();
                //Group信息
                groupNode.ContextMenuStrip = contextMenuStripGroup;
                string groupName = "Group" + ((i + 1).ToString());
                groupNode.Name = groupName;
                groupNode.Text = groupName + "[" + chromosomes[i].MarkerId.Count + "]";
                groupNode.ToolTipText = chromosomes[i].Attribute;

                for (int j = 0; j < chromosomes[i].MarkerId.Count; j++)
                {
                    TreeNode markerNode = new TreeNode();
                    markerNode.ContextMenuStrip = contextMenuStripGroupMarker;
                    int mID = chromosomes[i].MarkerId[j];
                    markerNode.Text = chromosomes[i].MarkerNames [j];
                    markerNode.Name = chromosomes[i].MarkerId[j].ToString();
                    markerNode.ToolTipText = markerNode.Text;
                    groupNode.Nodes.Add(markerNode);
                }
                groupNode.Collapse();
                treeGroup.Nodes.Add(groupNode);
            }
        }

        void showGroupsOne(int id, List<ChrData> chromosomes, ref TreeView treeGroup)
        {
            // Replaces the root at id with a newly built group node whose Name is the 1-based
            // position; since the node is new, the old node's expand state is not carried over.
            TreeNode groupNode = new TreeNode();
            //Group信息
            groupNode.ContextMenuStrip = contextMenuStripGroup;
            groupNode.Name = (id + 1).ToString();

            groupNode.Text = "Group" + "[" + chromosomes[id].MarkerId.Count + "]";
            groupNode.ToolTipText = chromosomes[id].Attribute;

            for (int j = 0; j < chromosomes[id].MarkerId.Count; j++)
            {
                TreeNode markerNode = new TreeNode();
                markerNode.ContextMenuStrip = contextMenuStripGroupMarker;

                markerNode.Name = chromosomes[id].MarkerId[j].ToString();

                markerNode.Text = chromosomes[id].MarkerNames [j];
                markerNode.ToolTipText = markerNode.Text;
                groupNode.Nodes.Add(markerNode);
            }
            groupNode.Collapse();

            treeGroup.Nodes.RemoveAt(id);
            treeGroup.Nodes.Insert(id, groupNode);
        }

        void showChromosomes(ref List<ChrData> chromosomes, ref TreeView tree)
        {
            // Rebuilds every root and picks its form by Stepnum: 1 or less gives a group node with
            // no Tag, above 1 an ordered chromosome node titled by ChrName whose Tag holds its
            // ChrData. A non-null Tag is what the rename handlers and the Try menus test to tell
            // ordered chromosomes from groups.
            tree.Nodes.Clear();
            for (int i = 0; i < chromosomes.Count; i++)
            {
                ChrData chr = chromosomes[i];
                TreeNode Node = new TreeNode();
                //Group信息
                if (chr.Stepnum <= 1)
                {
                    Node.ContextMenuStrip = contextMenuStripGroup;
                    Node.Name = (i + 1).ToString();
                    Node.Text = "Group" + ((i + 1).ToString()) + "[" + chromosomes[i].MarkerId.Count + "]";
                    Node.ToolTipText = chr.Attribute;
                    for (int j = 0; j < chr.MarkerId.Count; j++)
                    {
                        TreeNode markerNode = new TreeNode();
                        markerNode.ContextMenuStrip = contextMenuStripGroupMarker;
                        
                        markerNode.Name = chr.MarkerId[j].ToString();

                        markerNode.Text = chr.MarkerNames[j];
                        markerNode.ToolTipText = markerNode.Text;
                        Node.Nodes.Add(markerNode);
                    }
                }
                else if (chr.Stepnum > 1)
                {
                    Node.ContextMenuStrip = contextMenuStripChromosome;
                    Node.Name = (i + 1).ToString();
                    Node.Text = chr.ChrName;
                    Node.ToolTipText = chr.Attribute;

                    Node.Tag = chr;
                    for (int j = 0; j < chr.MarkerNames.Count; j++)
                    {
                        TreeNode markerNode = new TreeNode();
                        markerNode.ContextMenuStrip = contextMenuStripChrMarker;
                        string name = chr.MarkerNames[j].PadRight(20);

                        // Marker text is the name padded to 20 characters, a space and the
                        // distance to two decimals: a marker M7 at 3.456 shows as M7 padded to 20
                        // characters followed by " 3.46". The tooltip keeps the bare name.
                        markerNode.Text = name+ " " + chr.Dis[j].ToString("F2");
                        markerNode.Name = chr.MarkerId[j].ToString();
                        
                        markerNode.ToolTipText = chr.MarkerNames[j];
                        Node.Nodes.Add(markerNode);
                    }
                }
                tree.Nodes.Add(Node);
            }
        }

        void showChromosomeOne(int num, ref List<ChrData> chromosomes, ref TreeView tree, bool isExpand)
        {
            // Refreshes one root in place, reusing the same TreeNode so its position in the tree
            // is kept. Children and Tag are cleared first, so a chromosome whose Stepnum has
            // dropped to 1 or less loses its ordered-chromosome Tag.
            ChrData chr = chromosomes[num];
            TreeNode node = tree.Nodes[num];
            node.Nodes.Clear();
            node.Tag = null;
            if (chr.Stepnum <= 1)
            {
                node.ContextMenuStrip = contextMenuStripGroup;
                node.Name = (num + 1).ToString();

                node.Text = "Group" + ((num + 1).ToString()) + "[" + chr.MarkerId.Count + "]";
                node.ToolTipText = chr.Attribute;
                for (int j = 0; j < chr.MarkerId.Count; j++)
                {
                    TreeNode markerNode = new TreeNode();
                    markerNode.ContextMenuStrip = contextMenuStripGroupMarker;
                    
                    markerNode.Name = chr.MarkerId[j].ToString();

                    markerNode.Text = chr.MarkerNames[j];
                    markerNode.ToolTipText = markerNode.Text;
                    node.Nodes.Add(markerNode);
                }
            }
            else if (chr.Stepnum > 1)
            {
                node.ContextMenuStrip = contextMenuStripChromosome;

                node.Name = (num + 1).ToString();

                node.Text = chr.ChrName;
                node.ToolTipText = chr.Attribute;

                node.Tag = chr;
                for (int j = 0; j < chr.MarkerNames.Count; j++)
                {
                    TreeNode markerNode = new TreeNode();
                    markerNode.ContextMenuStrip = contextMenuStripChrMarker;
                    markerNode.Text = chr.MarkerNames[j].PadRight(20) + " " + chr.Dis[j].ToString("F2");
                    markerNode.Name = chr.MarkerId[j].ToString();

                    markerNode.ToolTipText = chr.MarkerNames[j];
                    node.Nodes.Add(markerNode);
                }
            }
            if (isExpand) { node.Expand(); }
        }

        void showUnlinkedMarkers(List<string> markers, List<int> unlinkedMarkers, ref TreeView tree)
        {
            // Refills root 0 of treeView2 from the unlinked ID list in list order; each child's
            // Name is the marker ID and its Text the 1-based entry in markers. The root title is
            // rebuilt from its Name and the new child count, for example UnlinkedMarkers[4], and
            // the root is expanded each time.
            tree.Nodes[0].Nodes.Clear();
            for (int i = 0; i < unlinkedMarkers.Count; i++)
            {
                TreeNode node = new TreeNode();
                node.ContextMenuStrip = contextMenuStripUnlinkMarkers;
                node.Name = unlinkedMarkers[i].ToString();
                node.Text = markers[unlinkedMarkers[i] - 1];
                tree.Nodes[0].Nodes.Add(node);
            }
            tree.Nodes[0].Text = tree.Nodes[0].Name + "[" + tree.Nodes[0].Nodes.Count + "]";
            tree.Nodes[0].Expand();
        }

        void showDelMarkers(List<string> markers, List<int> delmarkers, ref TreeView tree)
        {
            // Same as showUnlinkedMarkers for root 1, whose children get the deleted-marker menu.
            tree.Nodes[1].Nodes.Clear();
            for (int i = 0; i < delmarkers.Count; i++)
            {
                TreeNode node = new TreeNode();
                node.ContextMenuStrip = contextMenuStripDeletedMarkers;
                node.Name = delmarkers[i].ToString();
                node.Text = markers[delmarkers[i] - 1];
                tree.Nodes[1].Nodes.Add(node);
            }
            tree.Nodes[1].Text = tree.Nodes[1].Name + "[" + tree.Nodes[1].Nodes.Count + "]";
            tree.Nodes[1].Expand();
        }
 


        /*********************弹出菜单********************/
        void addNewGroup()
        {
            // Finds a free name ChromosomeN by scanning all chromosomes, bumping chrid on each
            // match, and repeating the scan until a whole pass leaves it unchanged, so the list
            // order does not matter. Example: names Chromosome2 then Chromosome1: pass one bumps 1
            // to 2, pass two bumps 2 to 3, pass three changes nothing, giving Chromosome3.
            int chrid = 1;
            bool isnamesame = false;
            while (!isnamesame)
            {
                int a = chrid;
                for (int i = 0; i < linkageMap.chromosomes.Count; i++)
                {
                    if ("Chromosome" + chrid.ToString() == linkageMap.chromosomes[i].ChrName)
                    {
                        chrid = chrid + 1;
                    }
                }
                if (a != chrid)
                {
                    isnamesame = false;
                }
                else
                {
                    isnamesame = true;
                }
            }
            ChrData chr = new ChrData();

            // The new group has Stepnum 1 and no markers and is appended both to the list and as
            // the last tree root, keeping the two parallel. Its node is titled with chrid rather
            // than with its position.
            chr.Stepnum =1;
            chr.ChrName = "Chromosome" + chrid.ToString();
            linkageMap.chromosomes.Add(chr);
            TreeNode Node = new TreeNode();
            Node.ContextMenuStrip = contextMenuStripGroup;
            Node.Name = chrid.ToString();
            Node.Text = "Group" + chrid.ToString() + "[0]";
            Node.ToolTipText = chr.Attribute;
            treeView1.Nodes.Add(Node);
            isChangeGroup = true;
            // Adding a group raises genomeStatus to 1 but never lowers it: once chromosomes are
            // ordered, later drags keep going through GroupMarkerMove, which keeps their positions.
            this.genomeStatus = Math.Max(this.genomeStatus, 1);

            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        //右键菜单
        private void newGroupToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            addNewGroup();
        }

        private void upToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Swaps the selected root with the one above in both the list and the tree; a
            // selection that is not a root gives index -1 and nothing happens. Only unordered
            // groups are renumbered: moving root 2 up makes the node now at 1 Group2 and the one
            // at 2 Group3, while ordered chromosomes keep their ChrName titles.
            int id = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            if (id > 0)
            {
                ChrData tempdata = this.linkageMap.chromosomes[id];
                linkageMap.chromosomes.RemoveAt(id);
                linkageMap.chromosomes.Insert(id - 1, tempdata);

                TreeNode node = treeView1.SelectedNode;
                treeView1.Nodes.RemoveAt(id);
                treeView1.Nodes.Insert(id - 1, node);

                if (linkageMap.chromosomes[id - 1].Stepnum <= 1)
                {
                    string groupname = "Group" + id.ToString();
                    this.treeView1.Nodes[id - 1].Name = groupname;
                    this.treeView1.Nodes[id - 1].Text = groupname + "[" + this.treeView1.Nodes[id - 1].Nodes.Count + "]";
                }
                if (linkageMap.chromosomes[id].Stepnum <= 1)
                {
                    string groupname = "Group" + (id + 1).ToString();
                    this.treeView1.Nodes[id].Name = groupname;
                    this.treeView1.Nodes[id].Text = groupname + "[" + this.treeView1.Nodes[id].Nodes.Count + "]";
                }
                showALLMarkerType(ref dataGridView1);
                isChangeGroup = true; 
                outEventType = 2;
                this.outEventMessage = string.Empty;
                this.EventOut(this, new EventArgs());
            }
        }

        private void downToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Mirror of the Up handler above; the last root does not move.
            int id = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            if (id < treeView1.Nodes.Count - 1)
            {
                ChrData tempdata = this.linkageMap.chromosomes[id];
                linkageMap.chromosomes.RemoveAt(id);
                linkageMap.chromosomes.Insert(id + 1, tempdata);
                
                TreeNode node = treeView1.SelectedNode;
                treeView1.Nodes.RemoveAt(id);
                treeView1.Nodes.Insert(id + 1, node);

                if (linkageMap.chromosomes[id + 1].Stepnum <= 1)
                {
                    string groupname = "Group" + (id + 2).ToString();
                    this.treeView1.Nodes[id + 1].Name = groupname;
                    this.treeView1.Nodes[id + 1].Text = groupname + "[" + this.treeView1.Nodes[id + 1].Nodes.Count + "]";
                }
                if (linkageMap.chromosomes[id].Stepnum <= 1)
                {
                    string groupname = "Group" + (id + 1).ToString();
                    this.treeView1.Nodes[id].Name = groupname;
                    this.treeView1.Nodes[id].Text = groupname + "[" + this.treeView1.Nodes[id].Nodes.Count + "]";
                }
                showALLMarkerType(ref dataGridView1);
                isChangeGroup = true; 
                outEventType = 2;
                this.outEventMessage = string.Empty;
                this.EventOut(this, new EventArgs());
            }
        }

        private void newGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addNewGroup();
        }

        private void unlinkToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Appends every marker of the selected group to the unlinked list, removes the
            // chromosome and its root together, then renumbers the remaining unordered groups by
            // position, so Group3 becomes Group2 after Group2 is removed.
            int id = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            ChrData chr = linkageMap.chromosomes[id];
            for (int j = 0; j < chr.MarkerId.Count; j++)
            {
                linkageMap.unlinkedMarkers.Add((chr.MarkerId[j]));
            }
            linkageMap.chromosomes.RemoveAt(id);
            treeView1.Nodes.RemoveAt(id);
            for (int j = 0; j < treeView1.Nodes.Count; j++)
            {
                if (linkageMap.chromosomes[j].Stepnum <= 1)
                {
                    treeView1.Nodes[j].Name = "Group" + (j + 1).ToString();
                    treeView1.Nodes[j].Text = "Group" + ((j + 1).ToString()) + "[" + treeView1.Nodes[j].Nodes.Count + "]";
                }
            }
            showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
            showALLMarkerType(ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the group Unlink handler, except the markers go to the deleted list and the
            // deleted root of treeView2 is refreshed.
            int id = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            ChrData chr = linkageMap.chromosomes[id];
            for (int j = 0; j < chr.MarkerId.Count; j++)
            {
                linkageMap.delMarkers.Add(chr.MarkerId[j]);
            }
            linkageMap.chromosomes.RemoveAt(id);
            treeView1.Nodes.RemoveAt(id);
            for (int j = 0; j < treeView1.Nodes.Count; j++)
            {
                if (linkageMap.chromosomes[j].Stepnum <= 1)
                {
                    treeView1.Nodes[j].Name = "Group" + (j + 1).ToString();
                    treeView1.Nodes[j].Text = "Group" + ((j + 1).ToString()) + "[" + treeView1.Nodes[j].Nodes.Count + "]";
                }
            }
            showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
            showALLMarkerType(ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        private void orderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A type 4 event goes out before ordering the selected group. Ordering already marks
            // the change and raises a type 2 event, so the host receives type 2 twice.
            outEventType = 4;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
            int id = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            Ordering(id);
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        private void upToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Moves a marker one place up by swapping it in the tree and in both MarkerId and
            // MarkerNames. Dis is not reordered; SaveGroup writes 0 in place of Dis for any
            // chromosome with Stepnum 1 or less.
            int id2 = treeView1.SelectedNode.Parent.Nodes.IndexOf(treeView1.SelectedNode);
            int id1 = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);
            if (id2 > 0)
            {
                TreeNode node = treeView1.SelectedNode;
                treeView1.Nodes[id1].Nodes.RemoveAt(id2);
                treeView1.Nodes[id1].Nodes.Insert(id2 - 1, node);

                int markerid = linkageMap.chromosomes[id1].MarkerId[id2];
                linkageMap.chromosomes[id1].MarkerId.RemoveAt(id2);
                linkageMap.chromosomes[id1].MarkerId.Insert(id2 - 1, markerid);
                string markername = linkageMap.chromosomes[id1].MarkerNames[id2];
                linkageMap.chromosomes[id1].MarkerNames.RemoveAt(id2);
                linkageMap.chromosomes[id1].MarkerNames.Insert(id2 - 1, markername);
                isChangeGroup = true;
                outEventType = 2;
                this.outEventMessage = string.Empty;
                this.EventOut(this, new EventArgs());
            }
        }

        private void downToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Mirror of the marker Up handler; the last marker of its group does not move.
            int id2 = treeView1.SelectedNode.Parent.Nodes.IndexOf(treeView1.SelectedNode);
            int id1 = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);
            if (id2 < treeView1.Nodes[id1].Nodes.Count - 1)
            {
                TreeNode node = treeView1.SelectedNode;
                treeView1.Nodes[id1].Nodes.RemoveAt(id2);
                treeView1.Nodes[id1].Nodes.Insert(id2 + 1, node);

                int markerid = linkageMap.chromosomes[id1].MarkerId[id2];
                linkageMap.chromosomes[id1].MarkerId.RemoveAt(id2);
                linkageMap.chromosomes[id1].MarkerId.Insert(id2 + 1, markerid);
                string markername = linkageMap.chromosomes[id1].MarkerNames[id2];
                linkageMap.chromosomes[id1].MarkerNames.RemoveAt(id2);
                linkageMap.chromosomes[id1].MarkerNames.Insert(id2 + 1, markername);
                isChangeGroup = true;
                outEventType = 2;
                this.outEventMessage = string.Empty;
                this.EventOut(this, new EventArgs());
            }
        }

        private void moveToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // The drop-down is rebuilt on each hover with one entry per tree root in order, so an
            // entry's index equals the target chromosome's index in the list.
            moveToolStripMenuItem.DropDownItems.Clear();
            for (int i = treeView1.Nodes.Count, j = 0; j < i; j++)
            {
                moveToolStripMenuItem.DropDownItems.Add(treeView1.Nodes[j].Text);
            }
        }

        private void moveToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The selected marker node's Name is its marker ID. GroupMarkerMove receives the
            // 1-based target group number and step 3, the step every Move End to item uses; then
            // the target root and, if it differs, the source root are rebuilt from the model.
            int id = Convert.ToInt32(treeView1.SelectedNode.Name);
            int groupid1 = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);

            int groupid = moveToolStripMenuItem.DropDownItems.IndexOf(e.ClickedItem);
            int markerstep = 3;
            linkageMap.GroupMarkerMove(id, groupid + 1, markerstep);

            showChromosomeOne(groupid, ref linkageMap.chromosomes, ref treeView1, true);
            if (groupid1 != groupid) { showChromosomeOne(groupid1, ref linkageMap.chromosomes, ref treeView1, true); }
            showALLMarkerType(ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        private void tryToolStripMenuItem1_MouseEnter(object sender, EventArgs e)
        {
            // Lists every root like the Move menu but hides entries whose node has no Tag, that is
            // unordered groups; hidden entries still occupy their index, so the index mapping
            // holds.
            tryToolStripMenuItem1.DropDownItems.Clear();
            for (int i = treeView1.Nodes.Count, j = 0; j < i; j++)
            {
                tryToolStripMenuItem1.DropDownItems.Add(treeView1.Nodes[j].Text);
                if (treeView1.Nodes[j].Tag == null)
                {
                    tryToolStripMenuItem1.DropDownItems[j].Visible = false;
                }
            }
        }
        private void tryToolStripMenuItem1_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }
        private void unlinkToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The marker leaves its group by position, since its index among the group's children
            // equals its index in MarkerId and MarkerNames, and is appended to the unlinked list;
            // the group root is then rebuilt from the model, which also updates its count.
            int id2 = treeView1.SelectedNode.Parent.Nodes.IndexOf(treeView1.SelectedNode);
            int id1 = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);

            int markerid = linkageMap.chromosomes[id1].MarkerId[id2];
            linkageMap.chromosomes[id1].MarkerId.RemoveAt(id2);
            linkageMap.chromosomes[id1].MarkerNames.RemoveAt(id2);
            linkageMap.unlinkedMarkers.Add(markerid);

            treeView1.Nodes[id1].Nodes.RemoveAt(id2);

            showChromosomeOne(id1, ref linkageMap.chromosomes, ref treeView1, true);
            showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
            showALLMarkerType(ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the marker Unlink handler above, with the marker appended to the deleted
            // list instead.
            int id2 = treeView1.SelectedNode.Parent.Nodes.IndexOf(treeView1.SelectedNode);
            int id1 = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);

            int markerid = linkageMap.chromosomes[id1].MarkerId[id2];
            linkageMap.chromosomes[id1].MarkerId.RemoveAt(id2);
            linkageMap.chromosomes[id1].MarkerNames.RemoveAt(id2);
            linkageMap.delMarkers.Add(markerid);

            treeView1.Nodes[id1].Nodes.RemoveAt(id2);

            showChromosomeOne(id1, ref linkageMap.chromosomes, ref treeView1, true);
            showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
            showALLMarkerType(ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        private void upToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Chromosome-level Up: the same swap as the group Up handler. Unordered neighbours are
            // renumbered by position; ordered ones keep their ChrName titles.
            int id = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            if (id > 0)
            {
                ChrData tempdata = this.linkageMap.chromosomes[id];
                linkageMap.chromosomes.Remove(tempdata);
                linkageMap.chromosomes.Insert(id - 1, tempdata);
                TreeNode node = treeView1.SelectedNode;
                treeView1.Nodes.RemoveAt(id);
                treeView1.Nodes.Insert(id - 1, node);

                if (linkageMap.chromosomes[id - 1].Stepnum <= 1)
                {
                    this.treeView1.Nodes[id - 1].Name = "Group" + id.ToString();
                    this.treeView1.Nodes[id - 1].Text = this.treeView1.Nodes[id - 1].Name + "[" + this.treeView1.Nodes[id - 1].Nodes.Count + "]";
                }
                if (linkageMap.chromosomes[id].Stepnum <= 1)
                {
                    this.treeView1.Nodes[id].Name = "Group" + (id + 1).ToString();
                    this.treeView1.Nodes[id].Text = this.treeView1.Nodes[id].Name + "[" + this.treeView1.Nodes[id].Nodes.Count + "]";
                }
                showALLMarkerType(ref dataGridView1);
                isChangeGroup = true;
                outEventType = 2;
                this.outEventMessage = string.Empty;
                this.EventOut(this, new EventArgs());
            }
        }

        private void downToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Mirror of the chromosome Up handler; the last root does not move.
            int id = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            if (id < treeView1.Nodes.Count - 1)
            {
                ChrData tempdata = this.linkageMap.chromosomes[id];
                linkageMap.chromosomes.Remove(tempdata);
                linkageMap.chromosomes.Insert(id + 1, tempdata);
                TreeNode node = treeView1.SelectedNode;
                treeView1.Nodes.RemoveAt(id);
                treeView1.Nodes.Insert(id + 1, node);
                if (linkageMap.chromosomes[id + 1].Stepnum <= 1)
                {
                    this.treeView1.Nodes[id + 1].Name = "Group" + (id + 2).ToString();
                    this.treeView1.Nodes[id + 1].Text = this.treeView1.Nodes[id + 1].Name + "[" + this.treeView1.Nodes[id + 1].Nodes.Count + "]";
                }
                if (linkageMap.chromosomes[id].Stepnum <= 1)
                {
                    this.treeView1.Nodes[id].Name = "Group" + (id + 1).ToString();
                    this.treeView1.Nodes[id].Text = this.treeView1.Nodes[id].Name + "[" + this.treeView1.Nodes[id].Nodes.Count + "]";
                }
                showALLMarkerType(ref dataGridView1);
                isChangeGroup = true;
                outEventType = 2;
                this.outEventMessage = string.Empty;
                this.EventOut(this, new EventArgs());
            }
        }

        private void newChromosomeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addNewGroup();
        }

        private void unLinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same whole-group unlink as for unordered groups, applied from the chromosome
            // menu.
            int id = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            ChrData chr = linkageMap.chromosomes[id];
            for (int j = 0; j < chr.MarkerId.Count; j++)
            {
                linkageMap.unlinkedMarkers.Add(chr.MarkerId[j]);
            }
            linkageMap.chromosomes.RemoveAt(id);
            treeView1.Nodes.RemoveAt(id);
            for (int j = 0; j < treeView1.Nodes.Count; j++)
            {
                if (linkageMap.chromosomes[j].Stepnum <= 1)
                {
                    treeView1.Nodes[j].Name = "Group" + (j + 1).ToString();
                    treeView1.Nodes[j].Text = "Group" + ((j + 1).ToString()) + "[" + treeView1.Nodes[j].Nodes.Count + "]";
                }
            }
            showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
            showALLMarkerType(ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        private void deleteChromosomeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same whole-group delete as for unordered groups, applied from the chromosome
            // menu.
            int id = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            ChrData chr = linkageMap.chromosomes[id];
            for (int j = 0; j < chr.MarkerId.Count; j++)
            {
                linkageMap.delMarkers.Add(chr.MarkerId[j]);
            }
            linkageMap.chromosomes.RemoveAt(id);
            treeView1.Nodes.RemoveAt(id);
            for (int j = 0; j < treeView1.Nodes.Count; j++)
            {
                if (linkageMap.chromosomes[j].Stepnum <= 1)
                {
                    treeView1.Nodes[j].Name = "Group" + (j + 1).ToString();
                    treeView1.Nodes[j].Text = "Group" + ((j + 1).ToString()) + "[" + treeView1.Nodes[j].Nodes.Count + "]";
                }
            }
            showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
            showALLMarkerType(ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        private void orderToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Orders the selected chromosome again after a type 4 event; Ordering raises the
            // change events itself.
            outEventType =4;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
            int id = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            Ordering(id);
        }

        private void ripplingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ripples the selected chromosome after a type 4 event; Rippling skips a chromosome
            // whose Stepnum is 1 or less.
            outEventType = 4;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
            int id = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            Rippling(id);
        }

        private void renameToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Starts in-place editing; BeforeLabelEdit lets it proceed only for roots with a Tag,
            // and AfterLabelEdit checks the new name.
            treeView1.SelectedNode.BeginEdit();
        }

        private void invertMarkersToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // GroupReverse changes only the model, so the root is rebuilt from it afterwards.
            int id = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            int num = treeView1.Nodes[id].Nodes.Count;
            linkageMap.GroupReverse(id);
            showChromosomeOne(id, ref linkageMap.chromosomes, ref treeView1, true);
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        private void splitToTwoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Needs at least two markers. The largest value returned by GetInterval for the
            // distances picks the split: its index leaveID becomes the first marker of the second
            // part, and ties keep the earliest index because the comparison is strict. If no value
            // is above 0, leaveID stays 0 and the first part gets no markers.
            int groupid = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            int num = treeView1.Nodes[groupid].Nodes.Count;
            if (num <= 1)
            {
                return;
            }
            List<double> interval = linkageMap.GetInterval(linkageMap.chromosomes[groupid].Dis);
            double maxd = 0;
            int leaveID = 0;
            for (int i = 0; i < interval.Count; i++)
            {
                if (maxd < interval[i])
                {
                    maxd = interval[i];
                    leaveID = i;
                }
            }
            ChrData temp1 = new ChrData();
            temp1.ChrName = linkageMap.chromosomes[groupid].ChrName + "a";
            temp1.SpaceType = linkageMap.chromosomes[groupid].SpaceType;
            temp1.SpaceUnit = linkageMap.chromosomes[groupid].SpaceUnit;
            temp1.Stepnum = linkageMap.chromosomes[groupid].Stepnum;
            temp1.Attribute = linkageMap.chromosomes[groupid].Attribute;
            for (int j = 0; j < leaveID; j++)
            {
                temp1.MarkerId.Add(linkageMap.chromosomes[groupid].MarkerId[j]);
                temp1.MarkerNames .Add(linkageMap.chromosomes[groupid].MarkerNames [j]);
                temp1.Dis.Add(linkageMap.chromosomes[groupid].Dis[j]);
            }

            // Both parts copy the name with a or b appended, plus SpaceType, SpaceUnit, Stepnum
            // and Attribute. The first takes the markers before leaveID unchanged; the second
            // takes the rest with distances shifted to start at 0. Example: Dis [0, 2, 12, 15]
            // with leaveID 2 gives [0, 2] and [0, 3].
            ChrData temp2 = new ChrData();
            temp2.ChrName = linkageMap.chromosomes[groupid].ChrName + "b";
            temp2.SpaceType = linkageMap.chromosomes[groupid].SpaceType;
            temp2.SpaceUnit = linkageMap.chromosomes[groupid].SpaceUnit;
            temp2.Stepnum = linkageMap.chromosomes[groupid].Stepnum;
            temp2.Attribute = linkageMap.chromosomes[groupid].Attribute;
            double restmp = linkageMap.chromosomes[groupid].Dis[leaveID];
            for (int j = leaveID; j < num; j++)
            {
                temp2.MarkerId.Add(linkageMap.chromosomes[groupid].MarkerId[j]);
                temp2.MarkerNames.Add(linkageMap.chromosomes[groupid].MarkerNames[j]);
                temp2.Dis.Add(linkageMap.chromosomes[groupid].Dis[j] - restmp);
            }
            // The chromosome is replaced by its two parts at the same position and the whole tree
            // is rebuilt, since every later root moves down one; the rebuilt roots are not
            // expanded.
            linkageMap.chromosomes.RemoveAt(groupid);
            linkageMap.chromosomes.Insert(groupid, temp1);
            linkageMap.chromosomes.Insert(groupid + 1, temp2);
            showChromosomes(ref linkageMap.chromosomes, ref treeView1);
            showALLMarkerType(ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        private void linkageMapToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Plots the selected chromosome in a new FormPlotLinkageMap window after copying the
            // map's spacing type onto it. An empty chromosome first gets marker ID 1 named NULL at
            // distance 0, added to the ChrData itself rather than to a copy.
            ChrData chr = linkageMap.chromosomes[treeView1.SelectedNode.Index];
            chr.SpaceType = linkageMap.mapFile.markerSpaceType;
            if (chr.MarkerId.Count == 0)
            {
                chr.MarkerId.Clear(); chr.MarkerNames.Clear(); chr.Dis.Clear();
                chr.MarkerId.Add(1);
                chr.MarkerNames.Add("NULL");
                chr.Dis.Add(0);
            }
            FormPlotLinkageMap FormPlot = new FormPlotLinkageMap(chr);
            FormPlot.Show();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Same split as the Split to Two handler, including the example traced there.
            int groupid = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            int num = treeView1.Nodes[groupid].Nodes.Count;
            if (num <= 1)
            {
                return;
            }
            List<double> interval = linkageMap.GetInterval(linkageMap.chromosomes[groupid].Dis);
            double maxd = 0;
            int leaveID = 0;
            for (int i = 0; i < interval.Count; i++)
            {
                if (maxd < interval[i])
                {
                    maxd = interval[i];
                    leaveID = i;
                }
            }
            ChrData temp1 = new ChrData();
            temp1.ChrName = linkageMap.chromosomes[groupid].ChrName + "a";
            temp1.SpaceType = linkageMap.chromosomes[groupid].SpaceType;
            temp1.SpaceUnit = linkageMap.chromosomes[groupid].SpaceUnit;
            temp1.Stepnum = linkageMap.chromosomes[groupid].Stepnum;
            temp1.Attribute = linkageMap.chromosomes[groupid].Attribute;
            for (int j = 0; j < leaveID; j++)
            {
                temp1.MarkerId.Add(linkageMap.chromosomes[groupid].MarkerId[j]);
                temp1.MarkerNames.Add(linkageMap.chromosomes[groupid].MarkerNames[j]);
                temp1.Dis.Add(linkageMap.chromosomes[groupid].Dis[j]);
            }

            ChrData temp2 = new ChrData();
            temp2.ChrName = linkageMap.chromosomes[groupid].ChrName + "b";
            temp2.SpaceType = linkageMap.chromosomes[groupid].SpaceType;
            temp2.SpaceUnit = linkageMap.chromosomes[groupid].SpaceUnit;
            temp2.Stepnum = linkageMap.chromosomes[groupid].Stepnum;
            temp2.Attribute = linkageMap.chromosomes[groupid].Attribute;
            double restmp = linkageMap.chromosomes[groupid].Dis[leaveID];
            for (int j = leaveID; j < num; j++)
            {
                temp2.MarkerId.Add(linkageMap.chromosomes[groupid].MarkerId[j]);
                temp2.MarkerNames.Add(linkageMap.chromosomes[groupid].MarkerNames[j]);
                temp2.Dis.Add(linkageMap.chromosomes[groupid].Dis[j] - restmp);
            }
            linkageMap.chromosomes.RemoveAt(groupid);
            linkageMap.chromosomes.Insert(groupid, temp1);
            linkageMap.chromosomes.Insert(groupid + 1, temp2);
            showChromosomes(ref linkageMap.chromosomes, ref treeView1);
            showALLMarkerType(ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        private void upToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Markers of ordered chromosomes are moved by linkageMap.GroupMarkerMove with the
            // marker ID, the chromosome's own 1-based number and step 1, instead of editing lists
            // here; the root is then rebuilt from the model. The first marker is left in place.
            int groupid = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);
            int markerid = treeView1.SelectedNode.Parent.Nodes.IndexOf(treeView1.SelectedNode);
            if (markerid > 0)
            {
                int movemarkerid = linkageMap.chromosomes[groupid].MarkerId[markerid];
                int groupid1 = groupid + 1;
                int markerstep = 1;
                linkageMap.GroupMarkerMove(movemarkerid, groupid1, markerstep);
                showChromosomeOne(groupid, ref linkageMap.chromosomes, ref treeView1, true);
                isChangeGroup = true;
                outEventType = 2;
                this.outEventMessage = string.Empty;
                this.EventOut(this, new EventArgs());
            }
        }

        private void downToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Same as the Up handler with step 2; the last marker is left in place.
            int groupid = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);
            int markerid = treeView1.SelectedNode.Parent.Nodes.IndexOf(treeView1.SelectedNode);
            if (markerid < linkageMap.chromosomes[groupid].MarkerId.Count - 1)
            {
                int movemarkerid = linkageMap.chromosomes[groupid].MarkerId[markerid];
                int groupid1 = groupid + 1;
                int markerstep = 2;
                linkageMap.GroupMarkerMove(movemarkerid, groupid1, markerstep);
                showChromosomeOne(groupid, ref linkageMap.chromosomes, ref treeView1, true);
                isChangeGroup = true;
                outEventType = 2;
                this.outEventMessage = string.Empty;
                this.EventOut(this, new EventArgs());
            }
        }

        private void moveToToolStripMenuItem2_MouseEnter(object sender, EventArgs e)
        {
            // Same target list as the group-marker Move menu: one entry per root, index equal to
            // list index.
            moveToToolStripMenuItem2.DropDownItems.Clear();
            for (int i = treeView1.Nodes.Count, j = 0; j < i; j++)
            {
                moveToToolStripMenuItem2.DropDownItems.Add(treeView1.Nodes[j].Text);
            }
        }

        private void moveToToolStripMenuItem2_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Same move as the group-marker Move menu; the source group is the selected node's
            // parent.
            int id = Convert.ToInt32(treeView1.SelectedNode.Name);
            int groupid1 = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);

            int groupid = moveToToolStripMenuItem2.DropDownItems.IndexOf(e.ClickedItem);
            int markerstep = 3;
            linkageMap.GroupMarkerMove(id, groupid + 1, markerstep);

            showChromosomeOne(groupid, ref linkageMap.chromosomes, ref treeView1, true);
            if (groupid1 != groupid) { showChromosomeOne(groupid1, ref linkageMap.chromosomes, ref treeView1, true); }
            showALLMarkerType(ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        private void tryToolStripMenuItem2_MouseEnter(object sender, EventArgs e)
        {
            // Lists all roots but hides unordered groups, so only ordered chromosomes can be
            // chosen while entry indices still match the list.
            int groupid1 = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);
            tryToolStripMenuItem2.DropDownItems.Clear();
            for (int i = treeView1.Nodes.Count, j = 0; j < i; j++)
            {
                tryToolStripMenuItem2.DropDownItems.Add(treeView1.Nodes[j].Text);
                if (treeView1.Nodes[j].Tag == null)
                {
                    tryToolStripMenuItem2.DropDownItems[j].Visible = false;
                }
            }
        }
        private void tryToolStripMenuItem2_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Step 4 is the Try move; target and, when different, source roots are rebuilt
            // afterwards.
            int id = Convert.ToInt32(treeView1.SelectedNode.Name);
            int groupid1 = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);

            int groupid = tryToolStripMenuItem2.DropDownItems.IndexOf(e.ClickedItem);
            int markerstep = 4;
            linkageMap.GroupMarkerMove(id, groupid + 1, markerstep);

            showChromosomeOne(groupid, ref linkageMap.chromosomes, ref treeView1, true);
            if (groupid1 != groupid) { showChromosomeOne(groupid1, ref linkageMap.chromosomes, ref treeView1, true); }
            showALLMarkerType(ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        private void unlinkToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Unlinking goes through GroupMarkerMove with group number Count + 1 and step 3, after
            // which the unlinked root is refreshed. The delete handler below uses Count + 2 the
            // same way and refreshes the deleted root.
            int id2 = treeView1.SelectedNode.Parent.Nodes.IndexOf(treeView1.SelectedNode);
            int id1 = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);

            int markerid = linkageMap.chromosomes[id1].MarkerId[id2];

            int groupid1 = linkageMap.chromosomes.Count + 1;
            linkageMap.GroupMarkerMove(markerid, groupid1, 3);
            showChromosomeOne(id1, ref linkageMap.chromosomes, ref treeView1, true);
            showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
            showALLMarkerType(ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        private void deleteToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            int id2 = treeView1.SelectedNode.Parent.Nodes.IndexOf(treeView1.SelectedNode);
            int id1 = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);

            int markerid = linkageMap.chromosomes[id1].MarkerId[id2];

            int groupid1 = linkageMap.chromosomes.Count + 2;
            linkageMap.GroupMarkerMove(markerid, groupid1, 3);
            showChromosomeOne(id1, ref linkageMap.chromosomes, ref treeView1, true);

            showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
            showALLMarkerType(ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        private void linkToToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // Targets for an unlinked marker: every root, with entry index equal to list index.
            linkToToolStripMenuItem.DropDownItems.Clear();
            for (int i = treeView1.Nodes.Count, j = 0; j < i; j++)
            {
                linkToToolStripMenuItem.DropDownItems.Add(treeView1.Nodes[j].Text);
            }
        }

        private void linkToToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The selected treeView2 child's Name is the marker ID. It is moved with step 3 to the
            // chosen 1-based group, then the target root and the unlinked list are rebuilt.
            int id = Convert.ToInt32(treeView2.SelectedNode.Name);
            int ddd = treeView2.Nodes[0].Nodes.IndexOf(treeView2.SelectedNode);

            int groupid2 = linkToToolStripMenuItem.DropDownItems.IndexOf(e.ClickedItem);

            int groupid1 = id;
            int groupid = groupid2 + 1;
            int markerstep = 3;
            linkageMap.GroupMarkerMove(groupid1, groupid, markerstep);

            showChromosomeOne(groupid2, ref linkageMap.chromosomes, ref treeView1, true);
            showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
            showALLMarkerType(ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        private void tryToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // Same as the unlinked Move list but with unordered groups hidden.
            tryToolStripMenuItem.DropDownItems.Clear();
            for (int i = treeView1.Nodes.Count, j = 0; j < i; j++)
            {
                tryToolStripMenuItem.DropDownItems.Add(treeView1.Nodes[j].Text);
                if (treeView1.Nodes[j].Tag == null)
                {
                    tryToolStripMenuItem.DropDownItems[j].Visible = false;
                }
            }
        }

        private void tryToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Same as the unlinked Move handler, but with the Try step.
            int id = Convert.ToInt32(treeView2.SelectedNode.Name);
            int ddd = treeView2.Nodes[0].Nodes.IndexOf(treeView2.SelectedNode);

            int groupid2 = tryToolStripMenuItem.DropDownItems.IndexOf(e.ClickedItem);

            int groupid1 = id;
            int groupid = groupid2 + 1;
            // Step 4 is the Try move.
            int markerstep = 4;
            linkageMap.GroupMarkerMove(groupid1, groupid, markerstep);

            showChromosomeOne(groupid2, ref linkageMap.chromosomes, ref treeView1, true);
            showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
            showALLMarkerType(ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        private void deleteToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Moves the marker from the unlinked to the deleted list; List.Remove drops only the
            // first matching ID, and the marker lands at the end of the deleted list.
            int id = Convert.ToInt32(treeView2.SelectedNode.Name);

            linkageMap.unlinkedMarkers.Remove(id);
            linkageMap.delMarkers.Add(id);
            showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
            showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
            showALLMarkerType(ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        private void toolStripMenuItem2_MouseEnter(object sender, EventArgs e)
        {
            // Targets for a deleted marker: every root, with entry index equal to list index.
            toolStripMenuItem2.DropDownItems.Clear();
            for (int i = treeView1.Nodes.Count, j = 0; j < i; j++)
            {
                toolStripMenuItem2.DropDownItems.Add(treeView1.Nodes[j].Text);
            }
        }

        private void toolStripMenuItem2_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Moves a deleted marker into the chosen group with step 3, then rebuilds the target
            // root and the deleted list.
            int id = Convert.ToInt32(treeView2.SelectedNode.Name);
            int ddd = treeView2.Nodes[1].Nodes.IndexOf(treeView2.SelectedNode);

            int groupid2 = toolStripMenuItem2.DropDownItems.IndexOf(e.ClickedItem);

            int groupid1 = id;
            int groupid = groupid2 + 1;
            int markerstep = 3;
            linkageMap.GroupMarkerMove(groupid1, groupid, markerstep);

            showChromosomeOne(groupid2, ref linkageMap.chromosomes, ref treeView1, true);
            showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
            showALLMarkerType(ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        private void toolStripMenuItem3_MouseEnter(object sender, EventArgs e)
        {
            // Same as the deleted Move list but with unordered groups hidden.
            toolStripMenuItem3.DropDownItems.Clear();
            for (int i = treeView1.Nodes.Count, j = 0; j < i; j++)
            {
                toolStripMenuItem3.DropDownItems.Add(treeView1.Nodes[j].Text);
                if (treeView1.Nodes[j].Tag == null)
                {
                    toolStripMenuItem3.DropDownItems[j].Visible = false;
                }
            }
        }

        private void toolStripMenuItem3_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Same as the deleted Move handler, but with the Try step 4.
            int id = Convert.ToInt32(treeView2.SelectedNode.Name);
            int ddd = treeView2.Nodes[1].Nodes.IndexOf(treeView2.SelectedNode);

            int groupid2 = toolStripMenuItem3.DropDownItems.IndexOf(e.ClickedItem);

            int groupid1 = id;
            int groupid = groupid2 + 1;
            int markerstep = 4;
            linkageMap.GroupMarkerMove(groupid1, groupid, markerstep);

            showChromosomeOne(groupid2, ref linkageMap.chromosomes, ref treeView1, true);
            showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
            showALLMarkerType(ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        private void unlinkToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // Reverse of the unlinked Delete handler: the marker is appended to the unlinked list
            // and its first occurrence removed from the deleted list.
            int id = Convert.ToInt32(treeView2.SelectedNode.Name);

            linkageMap.unlinkedMarkers.Add(id);
            linkageMap.delMarkers.Remove(id);
            showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
            showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
            showALLMarkerType(ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            this.outEventMessage = string.Empty;
            this.EventOut(this, new EventArgs());
        }

        private void treeView1_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // Expand states are stored in the group file, so they count as a change once groups
            // exist, that is with genomeStatus above 0.
            if (genomeStatus > 0) { isChangeGroup = true; }
        }
        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (genomeStatus > 0) { isChangeGroup = true; }
        }
        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // e.Label is null when the edit is cancelled, and then nothing happens. Otherwise the
            // edited node is swapped for a clone at the same index, so the label the TreeView
            // applies after this handler goes to the detached node; the visible text is set from
            // the model at the end.
            if (e.Label != null)
            {
                int id = treeView1.Nodes.IndexOf(e.Node);
                TreeNode temptreenode = (TreeNode)e.Node.Clone();
                string name = e.Label.Trim();
                e.Node.EndEdit(true);
                e.Node.Remove();
                treeView1.Nodes.Insert(id, temptreenode);
                if (name != string.Empty)
                {
                    // A name counts as a duplicate only if it matches another root that has a Tag,
                    // that is another ordered chromosome; names of unordered groups are not
                    // compared. Example: renaming to ChrA while another ordered chromosome is ChrA
                    // shows a warning and keeps the old name.
                    bool isnamesame = false;
                    for (int j = 0; j < linkageMap.chromosomes.Count; j++)
                    {
                        if (j != id)
                        {
                            if (treeView1.Nodes[j].Tag != null)
                            {
                                if (name == linkageMap.chromosomes[j].ChrName)
                                {
                                    isnamesame = true;
                                }
                            }
                        }
                    }
                    if (isnamesame)
                    {
                        MessageBox.Show("Duplicated chromosome name!", this.appName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        e.CancelEdit = true;
                    }
                    else
                    {
                        linkageMap.chromosomes[id].ChrName = name;
                        isChangeGroup = true;
                    }
                }
                else
                {
                    MessageBox.Show("Invalid chromosome name!", this.appName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.CancelEdit = true;
                }
                // Whether or not the rename was accepted, the title comes from ChrName and the Tag
                // is set back to the ChrData, so the clone stays marked as an ordered chromosome.
                treeView1.Nodes[id].Text = linkageMap.chromosomes[id].ChrName;
                treeView1.Nodes[id].Tag = linkageMap.chromosomes[id];
            }
        }
        private void treeView1_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Only roots with a Tag, that is ordered chromosomes, can be renamed; a marker node is
            // not a root, gets index -1 and is refused.
            int id = treeView1.Nodes.IndexOf(e.Node);
            if (id != -1)
            {
                if (treeView1.Nodes[id].Tag == null) { e.CancelEdit = true; return; }
            }
            else { e.CancelEdit = true; }
        }

        private void treeView1_DragDrop(object sender, DragEventArgs e)
        {
            // Dropping on a marker, a node with a parent and no children, targets that marker's
            // index in its group; dropping on a group root appends to it, and dropping on empty
            // space does nothing. The dragged node is a marker because ItemDrag starts drags only
            // at level 1.
            TreeNode temptreenode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
            Point point = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode tnode =  treeView1.GetNodeAt(point);
            if (tnode != null)
            {
                TreeNode tempnode1 = (TreeNode)temptreenode.Clone();
                if (tnode.Parent != null)
                {
                    if (tnode.Nodes.Count == 0)
                    {
                        MoveGroupMarker(temptreenode.Parent.Index, tnode.Parent.Index, temptreenode.Index, tnode.Index);
                        return;
                    }
                }
                MoveGroupMarker(temptreenode.Parent.Index, tnode.Index, temptreenode.Index, -1);
            }
        }

        private void treeView1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode"))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void treeView1_DragOver(object sender, DragEventArgs e)
        {
            // Selecting the node under the cursor highlights the prospective target during the
            // drag; MoveGroupMarker takes its source from the dragged node, not from the
            // selection.
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode"))
            {
                e.Effect = DragDropEffects.Move;
                Point point = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
                TreeNode aNode = this.treeView1.GetNodeAt(point);
                treeView1.SelectedNode = aNode;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-click does not select a TreeView node by itself, so selecting the node under
            // the pointer here lets the context-menu handlers read SelectedNode as the clicked
            // node.
            treeView1.SelectedNode = treeView1.GetNodeAt(e.X, e.Y);
        }

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            treeView1.SelectedNode = e.Node;
        }

        //Group与Group标记的拖放
        private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            //判断如果是Group标记，则，允许拖放
            if (treeView1.SelectedNode.Level == 1 && e.Button == MouseButtons.Left)
            {
                // MouseDown has already made the pressed node the selection, so the level test
                // applies to the dragged node: only markers at level 1, dragged with the left
                // button, start a move.
                this.DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }

        private void MoveGroupMarker(int movegroupID, int targegroupID, int moveID, int targeID)
        {
            // At status 1 the lists and tree are edited directly; at status 2 or more the marker
            // is moved through GroupMarkerMove in repeated calls and the roots are rebuilt from
            // the model; at status 0 a drop changes nothing.
            if (genomeStatus == 1)
            {
                int markerid = linkageMap.chromosomes[movegroupID].MarkerId[moveID];
                TreeNode temptreenode = (TreeNode)treeView1.Nodes[movegroupID].Nodes[moveID].Clone();
                if (movegroupID == targegroupID)
                {
                    if (targeID != -1)
                    {
                        // Inside one group, moving down inserts at targeID - 1 because removing
                        // the marker first shifts the later ones: moveID 1 onto targeID 4 removes
                        // index 1 and inserts at 3, just before the marker dropped on. Dropping a
                        // marker on itself leaves the order as it was.
                        if (moveID > targeID)
                        {
                            linkageMap.chromosomes[movegroupID].MarkerId.RemoveAt(moveID);
                            treeView1.Nodes[movegroupID].Nodes.RemoveAt(moveID);

                            linkageMap.chromosomes[targegroupID].MarkerId.Insert(targeID, markerid);
                            treeView1.Nodes[targegroupID].Nodes.Insert(targeID, temptreenode);
                            treeView1.SelectedNode = treeView1.Nodes[targegroupID].Nodes[targeID];
                        }
                        else if (moveID < targeID)
                        {
                            linkageMap.chromosomes[movegroupID].MarkerId.RemoveAt(moveID);
                            treeView1.Nodes[movegroupID].Nodes.RemoveAt(moveID);
                            linkageMap.chromosomes[targegroupID].MarkerId.Insert(targeID - 1, markerid);
                            treeView1.Nodes[targegroupID].Nodes.Insert(targeID - 1, temptreenode);
                            treeView1.SelectedNode = treeView1.Nodes[targegroupID].Nodes[targeID - 1];
                        }
                    }
                    else
                    {
                        linkageMap.chromosomes[movegroupID].MarkerId.RemoveAt(moveID);
                        treeView1.Nodes[movegroupID].Nodes.RemoveAt(moveID);
                        linkageMap.chromosomes[targegroupID].MarkerId.Add(markerid);
                        treeView1.Nodes[targegroupID].Nodes.Add(temptreenode);
                        treeView1.SelectedNode = treeView1.Nodes[targegroupID].Nodes[treeView1.Nodes[targegroupID].Nodes.Count - 1];
                    }
                    // Only MarkerId was reordered inside the group, so MarkerNames is rebuilt from
                    // it with GetNames to stay aligned.
                    linkageMap.chromosomes[movegroupID].MarkerNames = linkageMap.GetNames(linkageMap.chromosomes[movegroupID].MarkerId);
                }
                else//不同分组
                {
                    // Between groups the name moves together with the ID, so both parallel lists
                    // stay aligned without GetNames.
                    string markername = linkageMap.chromosomes[movegroupID].MarkerNames[moveID];
                    linkageMap.chromosomes[movegroupID].MarkerNames.RemoveAt(moveID);
                    if (targeID != -1)
                    {
                        linkageMap.chromosomes[movegroupID].MarkerId.RemoveAt(moveID);
                        treeView1.Nodes[movegroupID].Nodes.RemoveAt(moveID);

                        linkageMap.chromosomes[targegroupID].MarkerId.Insert(targeID, markerid);
                        linkageMap.chromosomes[targegroupID].MarkerNames.Insert(targeID, markername);
                        treeView1.Nodes[targegroupID].Nodes.Insert(targeID, temptreenode);
                        treeView1.SelectedNode = treeView1.Nodes[targegroupID].Nodes[targeID];
                    }
                    else
                    {
                        linkageMap.chromosomes[movegroupID].MarkerId.RemoveAt(moveID);
                        treeView1.Nodes[movegroupID].Nodes.RemoveAt(moveID);
                        linkageMap.chromosomes[targegroupID].MarkerNames.Add(markername);

                        linkageMap.chromosomes[targegroupID].MarkerId.Add(markerid);
                        treeView1.Nodes[targegroupID].Nodes.Add(temptreenode);
                        treeView1.SelectedNode = treeView1.Nodes[targegroupID].Nodes[treeView1.Nodes[targegroupID].Nodes.Count - 1];
                    }
                }

                // Titles are rebuilt from each root's Name plus its new count, and both roots are
                // expanded so the moved marker is visible.
                treeView1.Nodes[movegroupID].Text = treeView1.Nodes[movegroupID].Name + "[" + treeView1.Nodes[movegroupID].Nodes.Count + "]";
                treeView1.Nodes[targegroupID].Text = treeView1.Nodes[targegroupID].Name + "[" + treeView1.Nodes[targegroupID].Nodes.Count + "]";
                treeView1.Nodes[movegroupID].Expand();
                treeView1.Nodes[targegroupID].Expand();
                showALLMarkerType(ref dataGridView1);
                isChangeGroup = true;
            }
            else if (genomeStatus >= 2)
            {
                int movemarkerid = linkageMap.chromosomes[movegroupID].MarkerId[moveID];
                int groupid1 = targegroupID;
                if (movegroupID == targegroupID)
                {
                    // Within one chromosome the marker gets num calls: step 1 when dropped nearer
                    // the start, step 2 when dropped further on, or step 2 down to the last place
                    // when dropped on the root. Example: moveID 5 onto targeID 2 makes three
                    // step-1 calls, the same call the chromosome-marker Up menu makes.
                    int num = 0; int markerstep = 0;
                    if (targeID != -1)
                    {
                        if (moveID > targeID)
                        {
                            num = moveID - targeID;
                            markerstep = 1;
                        }
                        else if (moveID < targeID)
                        {
                            num = targeID - moveID;
                            markerstep = 2;
                        }
                    }
                    else
                    {
                        num = linkageMap.chromosomes[movegroupID].MarkerId.Count - 1 - moveID;
                        markerstep = 2;
                    }
                    for (int i = 0; i < num; i++)
                    {
                        linkageMap.GroupMarkerMove(movemarkerid, groupid1 + 1, markerstep);
                    }
                    showChromosomeOne(targegroupID, ref linkageMap.chromosomes, ref treeView1, true);
                }
                else
                {
                    //这样处理省去了判断拖放的位置问题，
                    //永远保证是放到移动后的最后一个位置
                    //所以，利用此特点，可以使代码更简单。
                    int markerstep = 3;
                    linkageMap.GroupMarkerMove(movemarkerid, groupid1 + 1, markerstep);
                    // The append lengthens the target by one, so Count - 1 - targeID step-1 calls
                    // bring the marker back from the end: a target of 5 markers with targeID 2
                    // grows to 6, giving num = 6 - 1 - 2 = 3.
                    if (targeID != -1)
                    {
                        int num = 0; int step = 0;
                        num = linkageMap.chromosomes[targegroupID].MarkerId.Count - 1 - targeID;
                        step = 1;
                        for (int i = 0; i < num; i++)
                        {
                            linkageMap.GroupMarkerMove(movemarkerid, groupid1 + 1, step);
                        }
                    }
                    showChromosomeOne(movegroupID, ref linkageMap.chromosomes, ref treeView1, true);
                    showChromosomeOne(targegroupID, ref linkageMap.chromosomes, ref treeView1, true);
                }
                showALLMarkerType(ref dataGridView1);
                isChangeGroup = true;
            }
        }

        private void treeView2_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            treeView2.SelectedNode = e.Node;
        }

        private void treeView2_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // Same change marking as the treeView1 expand and collapse handlers.
            if (genomeStatus > 0) { isChangeGroup = true; }
        }
        private void treeView2_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (genomeStatus > 0) { isChangeGroup = true; }
        }

        private void treeView2_MouseDown(object sender, MouseEventArgs e)
        {
            treeView2.SelectedNode = treeView2.GetNodeAt(e.X, e.Y);
        }

        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // This menu belongs to the unlinked root and acts only while that root is selected:
            // every unlinked marker is appended to the deleted list, the unlinked list is emptied,
            // and both roots and the grid are refreshed.
            if (treeView2.SelectedNode.Name == treeView2.Nodes[0].Name)
            {
                List<int> temps = new List<int>(linkageMap.unlinkedMarkers);
                linkageMap.delMarkers.AddRange(temps);
                linkageMap.unlinkedMarkers.Clear();
                showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
                showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
                showALLMarkerType(ref dataGridView1);
                isChangeGroup = true;

                outEventType = 2;
                this.outEventMessage = string.Empty;
                this.EventOut(this, new EventArgs());
            }
        }


    }
}
