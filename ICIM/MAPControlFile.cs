/*
 * Hosts the editing panel for a marker linkage map. It shows a read-only marker grid, an upper
 * tree of anchors, groups or chromosomes, and a lower tree with the unlinked and deleted markers.
 * The panel wraps one MAPLinkage, whose chromosomes, anchorID, unlinkedMarkers and delMarkers
 * lists hold the data. Each edit changes a list and the tree nodes at the same indexes, refreshes
 * the grid columns, and usually raises EventOut. genomeStatus picks the mode: 0 edits anchors, 1
 * splices unordered groups directly, and 2 or more sends marker moves through linkageMap.
 * RunningData drives grouping, ordering, rippling and output, and SaveState writes the anchor and
 * group side files that GetStatus reads back on load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Data.OleDb;
using WeifenLuo.WinFormsUI.Docking;
using ICIM.Properties;
using ICIM.QForm;

namespace ICIM
{
    /// <summary>
    /// The overrides of ControlFileBase are the only way in from outside. Setdata and RefreshData
    /// load, SetPar passes parameters, RunningData starts a command, SaveState writes the side
    /// files and CloseFile releases linkageMap. Everything else is private and is reached through
    /// context menus, drag and drop and label edits. Each notice leaves through EventOut after
    /// outEventType is set, and for some types also outEventMessage, outEventIsRunning or
    /// evenOutFileName.
    /// </summary>
    public class MAPControlFile : ControlFileBase
    {
        /// <summary>
        /// Owns every list the panel edits. treeView1 roots must stay index-aligned with
        /// linkageMap.chromosomes, or with anchorID at status 0, because every handler turns a root
        /// index straight into a list index.
        /// </summary>
        public MAPLinkage linkageMap;
        /// <summary>
        /// ReadFileGroup can also set this to 3, so ordered-state checks use &gt;= 2.
        /// </summary>
        public int genomeStatus; //基因组状态，0 初始， 1 Grouping之后， 2 已进行 Order,或 Ripple
        /// <summary>
        /// Set by any anchor edit; SaveAnchor writes only when it is set.
        /// </summary>
        private bool isChangeAnchor;
        /// <summary>
        /// Set by group edits, ordering and expand or collapse; SaveGroup writes only when it is
        /// set.
        /// </summary>
        private bool isChangeGroup;
        /// <summary>
        /// Holds the grid row last pressed, or -1 for none, and is read by the Anchor to menu.
        /// </summary>
        private int dataNumRow;

        /// <summary>
        /// Container the context menus are created with. Dispose releases it when disposing is
        /// true, and the menus are released with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Menu for unordered group roots. showGroups assigns it, showChromosomes and
        /// showChromosomeOne assign it for Stepnum 1 or below, and addNewGroup assigns it to new
        /// groups. Its handlers treat the selected node as a root and use its index in chromosomes.
        /// </summary>
        private ContextMenuStrip contextMenuStripGroup;
        private GroupBox groupBox1;
        /// <summary>
        /// Read-only marker table. Column 0 holds the 1-based marker id, column 1 the name, column
        /// 2 the anchor number and column 3 the group number. The show methods and the Anchor to
        /// handlers index these columns directly, so the column order must not change.
        /// </summary>
        private DataGridView dataGridView1;
        /// <summary>
        /// Its caption switches between Anchor and Chromosome with the mode, as set in GetStatus
        /// and Grouping.
        /// </summary>
        private GroupBox groupBox2;
        /// <summary>
        /// Upper tree. At status 0 its roots are anchors, and after grouping they are groups or
        /// chromosomes. A root's position is its index in the matching linkageMap list, and each
        /// child's Name holds a 1-based marker id.
        /// </summary>
        private TreeView treeView1;
        /// <summary>
        /// Menu for markers under unordered groups. Its handlers read SelectedNode.Parent, so they
        /// need it to open only on child nodes, which is where the show methods put it.
        /// </summary>
        private ContextMenuStrip contextMenuStripGroupMarker;
        private ToolStripMenuItem upToolStripMenuItem;
        private ToolStripMenuItem downToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem newGroupToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;
        /// <summary>
        /// Menu on the empty background of treeView1. Its single item adds an anchor or a group,
        /// and contextMenuStripLinked_Opening relabels it to match.
        /// </summary>
        private ContextMenuStrip contextMenuStripLinked;
        private ToolStripMenuItem moveToolStripMenuItem;
        private ToolStripMenuItem newGroupToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem upToolStripMenuItem1;
        private ToolStripMenuItem downToolStripMenuItem1;
        private ToolStripMenuItem orderToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        /// <summary>
        /// Menu for ordered chromosome roots, the ones that carry a ChrData Tag. Only these roots
        /// offer Reverse, Split to Two, Rename, Rippling and Linkage Map.
        /// </summary>
        private ContextMenuStrip contextMenuStripChromosome;
        private ToolStripMenuItem upToolStripMenuItem2;
        private ToolStripMenuItem downToolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem orderToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem renameToolStripMenuItem1;
        private ToolStripMenuItem invertMarkersToolStripMenuItem1;
        private ToolStripMenuItem linkageMapToolStripMenuItem1;
        /// <summary>
        /// Menu for markers under ordered chromosomes. Its moves all go through GroupMarkerMove
        /// rather than through direct list edits, so distances stay managed by linkageMap.
        /// </summary>
        private ContextMenuStrip contextMenuStripChrMarker;
        private ToolStripMenuItem upToolStripMenuItem3;
        private ToolStripMenuItem downToolStripMenuItem3;
        /// <summary>
        /// Menu for anchor roots, assigned by showAnchors and by addNewGroup at status 0.
        /// </summary>
        private ContextMenuStrip contextMenuStripAnchor;
        private ToolStripMenuItem upToolStripMenuItem4;
        private ToolStripMenuItem downToolStripMenuItem4;
        private ToolStripMenuItem newGroupToolStripMenuItem2;
        private ToolStripMenuItem deleteGroupToolStripMenuItem;
        /// <summary>
        /// Menu for markers under anchor roots. It offers Move End to and De-Anchor.
        /// </summary>
        private ContextMenuStrip contextMenuStripAnchorMarker;
        private ToolStripMenuItem moveToToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem1;
        /// <summary>
        /// Grid menu with a single Anchor to item. The designer attaches it, and
        /// dataGridView1_CellMouseDown detaches it once genomeStatus leaves 0.
        /// </summary>
        private ContextMenuStrip contextMenuStripDataTable;
        private ToolStripMenuItem moveToToolStripMenuItem1;
        /// <summary>
        /// Panel2 holds treeView2. It is collapsed in anchor mode and shown once groups exist.
        /// </summary>
        private SplitContainer splitContainer2;
        /// <summary>
        /// Lower tree with two designer roots, UnlinkedMarkers at index 0 and DeletedMarkers at
        /// index 1. showUnlinkedMarkers, showDelMarkers, SaveGroup and the marker handlers address
        /// those roots by these fixed indexes.
        /// </summary>
        private TreeView treeView2;
        /// <summary>
        /// Menu for each child of the UnlinkedMarkers root, set by showUnlinkedMarkers. It can move
        /// the marker into a group, try it in an ordered chromosome, or delete it.
        /// </summary>
        private ContextMenuStrip contextMenuStripUnlinkedMarkers;
        private ToolStripMenuItem linkToToolStripMenuItem;
        private ToolStripMenuItem ripplingToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem newChromosomeToolStripMenuItem;
        private ToolStripMenuItem deleteChromosomeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem moveToToolStripMenuItem2;
        private ToolStripMenuItem deleteToolStripMenuItem2;
        private ToolStripMenuItem tryToolStripMenuItem;
        private ToolStripMenuItem tryToolStripMenuItem1;
        private ToolStripMenuItem tryToolStripMenuItem2;
        /// <summary>
        /// Menu on the UnlinkedMarkers root itself, assigned in InitializeComponent. Its Delete
        /// moves every unlinked marker to the deleted list at once.
        /// </summary>
        private ContextMenuStrip contextMenuStripDel;
        private ToolStripMenuItem deleteToolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem unlinkToolStripMenuItem;
        private ToolStripMenuItem unlinkToolStripMenuItem1;
        private ToolStripMenuItem unlinkToolStripMenuItem2;
        /// <summary>
        /// Menu for each child of the DeletedMarkers root, set by showDelMarkers. Its items move a
        /// deleted marker into a group, try it in a chromosome, or return it to the unlinked list.
        /// </summary>
        private ContextMenuStrip contextMenuStripDeletedMarkers;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem deleteToolStripMenuItem4;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem unlinkToolStripMenuItem3;
        private ToolStripMenuItem unlinkToolStripMenuItem4;

        /// <summary>
        /// Raised for every notice. A reader looks at the inherited fields outEventType,
        /// outEventMessage, outEventIsRunning and evenOutFileName, so these are always assigned
        /// before each raise.
        /// </summary>
        public override event ControlFileBase.OutEventHandler EventOut;

        /// <summary>
        /// Caption for the rename warning boxes, read from application settings when the control is
        /// built.
        /// </summary>
        string appName = Settings.Default.APP_name;

        /// <summary>
        /// This nested delegate hides System.EventHandler inside the class, so within this class
        /// the bare name EventHandler means this delegate. That is why InitializeComponent writes
        /// System.EventHandler in full when it wires Click and MouseEnter.
        /// </summary>
        public delegate void EventHandler();

        /// <summary>
        /// Builds the controls and the empty state only. No file is read until Setdata or
        /// RefreshData runs GetStatus.
        /// </summary>
        public MAPControlFile()
        {
            InitializeComponent();

            // ItemDrag is hooked here, not in InitializeComponent. Without this line no drag
            // starts and DragDrop never fires.
            treeView1.ItemDrag += new ItemDragEventHandler(treeView1_ItemDrag);
            // linkageMap is created before any data arrives, because Setdata stores the MAPFile
            // inside it and not in a field of this class.
            linkageMap = new MAPLinkage();
            genomeStatus = 0;
            isChangeAnchor = false;
            isChangeGroup = false;
            // -1 means no grid row has been pressed. Both Anchor to handlers do nothing until a
            // row is pressed.
            dataNumRow = -1;
        }

        /// <summary>
        /// Returns the MAPFile that Setdata stored in linkageMap.
        /// </summary>
        public override FileBase Getdata()
        {
            return linkageMap.mapFile;
        }

        public override void Setdata(FileBase data)
        {
            // The cast throws InvalidCastException for a FileBase that is not a MAPFile, before
            // any state changes. GetStatus then loads both views for the new file.
            linkageMap.mapFile = (MAPFile)data;
            GetStatus();
        }

        /// <summary>
        /// Clears the map data and reloads from the file and the side files, the same way as on
        /// first load.
        /// </summary>
        public override void RefreshData()
        {
            // The flags and the pressed row go back to their constructor values. Edits made before
            // the refresh are therefore no longer pending for a later SaveState.
            genomeStatus = 0;
            isChangeAnchor = false;
            isChangeGroup = false;
            dataNumRow = -1;
            linkageMap.ClearData();  //清空原始的map数据
            GetStatus(); //再次初始化
        }

        public override void SetPar(ParBase parBase)
        {
            // Output reads mapPar to choose the optional files. A ParBase that is not a MAPPar
            // throws on the cast.
            linkageMap.mapPar = (MAPPar)parBase;
        }

        /// <summary>
        /// Group is always allowed. Order and Ripple need genomeStatus 1 or more, and Output needs
        /// every group ordered. An unknown runType does nothing. Any exception sends "MAP error!"
        /// with outEventIsRunning cleared, so the running state ends even if a step throws midway.
        /// </summary>
        public override void RunningData(string runType)
        {
            try
            {
                // runType is compared with exact, case-sensitive strings, so only Group, Order,
                // Ripple and Output do anything.
                if (runType == "Group")
                {
                    // Any status of 0 or more passes, so grouping can run again after groups exist
                    // or are ordered.
                    if (this.genomeStatus >= 0)
                    {
                        Grouping();
                    }
                }
                else if (runType == "Order")
                {
                    if (this.genomeStatus >= 1)
                    {
                        // -1 selects the all-groups path in Ordering, which first drops empty
                        // groups through CheckGroup.
                        Ordering(-1);
                    }
                }
                else if (runType == "Ripple")
                {
                    if (this.genomeStatus >= 1)
                    {
                        // -1 selects RipplingAll over every group, after the same empty-group
                        // check.
                        Rippling(-1);
                    }
                }
                else if (runType == "Output")
                {
                    if (isOrdered())
                    {
                        Output();
                    }
                    else
                    {
                        // A refusal is reported as an ordinary type 1 message. outEventIsRunning
                        // is not touched, because Output was never started.
                        outEventType = 1;
                        outEventMessage = "Output file fail.Please order all groups!";
                        EventOut(this, new EventArgs());
                    }
                }
            }
            catch
            {
                outEventType = 1;
                outEventMessage = "MAP error!";
                outEventIsRunning = false;
                EventOut(this, new EventArgs());
                AddLogFileMessage(outEventMessage);
            }
        }

        /// <summary>
        /// The anchor file is written first. SaveAnchor swallows its own errors, while SaveGroup
        /// errors reach the caller.
        /// </summary>
        public override void SaveState()
        {
            //保存Anchor内容
            SaveAnchor();
            //保存Group内容
            SaveGroup();
        }

        /// <summary>
        /// Releases what linkageMap holds without saving anything. SaveState has to come first for
        /// edits to reach the anchor and group files.
        /// </summary>
        public override void CloseFile()
        {
            //关闭文件等
            linkageMap.CloseDll();
        }

        #region 功能函数

        /// <summary>
        /// Returns true when at least one group is ordered (Stepnum &gt; 1). No groups gives false.
        /// </summary>
        public bool isOrderOne()
        {
            if (linkageMap.chromosomes.Count == 0)
            {
                return false;
            }
            bool isordered = false;
            for (int i = 0; i < linkageMap.chromosomes.Count; i++)
            {
                // Stepnum above 1 is the ordered test used throughout this class. The loop keeps
                // going after the first hit, which does not change the result.
                if (linkageMap.chromosomes[i].Stepnum > 1)
                {
                    isordered = true;
                }
            }
            return isordered;
        }

        /// <summary>
        /// Returns true only when every group is ordered. No groups gives false, so Output is
        /// refused before grouping.
        /// </summary>
        public bool isOrdered()
        {
            if (linkageMap.chromosomes.Count == 0)
            {
                return false;
            }
            bool isordered = true;
            for (int i = 0; i < linkageMap.chromosomes.Count; i++)
            {
                // One group at Stepnum 1 or below is enough for false. Stepnum 2 and 3 give true,
                // while Stepnum 2 and 1 give false.
                if (linkageMap.chromosomes[i].Stepnum <= 1)
                {
                    isordered = false;
                }
            }
            return isordered;
        }

        /// <summary>
        /// 获取状态，包括文件状态和基因组状态
        /// </summary>
        private void GetStatus()
        {
            // Rebuilds both views from linkageMap and the side files, and the order matters. The
            // grid is filled first. The anchor file then replaces anchorID before the anchor tree
            // is drawn. A readable group file then switches to the chromosome view. Without a
            // group file the panel stays at status 0 with the lower tree hidden.
            linkageMap.GetData();
            // genomeStatus is reset here, and ReadFileGroup overwrites it when a group file is
            // read.
            genomeStatus = 0;
            splitContainer2.Panel2Collapsed = true;
            groupBox2.Text = "Anchor";
            // GetGridView fills the grid rows. The two show methods below read column 0 of each
            // row as the marker id, so the grid must be filled before they run.
            linkageMap.mapFile.GetGridView(ref dataGridView1);
            ReadFileAnchor();
            // The anchor column is filled even when a group file follows. Column 2 then keeps the
            // anchors while column 3 shows the groups.
            showALLMarkerTypeanchor(linkageMap.mapFile.markerNames, linkageMap.anchorID, ref dataGridView1);
            // Anchor roots are drawn first. If the group file is read below, showGroups clears
            // them away.
            showAnchors(linkageMap.mapFile.markerNames, linkageMap.anchorID, ref treeView1);
            // ReadFileGroup fills these out values. isexpand gets one flag per group row in file
            // order, and the two bools hold the flags for the unlinked and deleted roots.
            List<bool> isexpand = new List<bool>();
            bool isexpanU = false;
            bool isexpanD = false;
            if (ReadFileGroup(ref isexpand, ref isexpanU, ref isexpanD))
            {
                splitContainer2.Panel2Collapsed = false;
                groupBox2.Text = "Chromosome";
                // Column 3 gets each marker's group number from the chromosomes that were just
                // rebuilt.
                showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
                // showGroups and then showChromosomes both clear and redraw every root. The second
                // pass decides each root's final menu, text and Tag from its Stepnum.
                showGroups(linkageMap.chromosomes, ref treeView1);
                showChromosomes(ref linkageMap.chromosomes, ref treeView1);
                // Expansion is restored only after showChromosomes, because it rebuilds every
                // root. Index i matches because both follow chromosome order.
                for (int i = 0; i < isexpand.Count; i++)
                {
                    if (isexpand[i])
                    {
                        treeView1.Nodes[i].Expand();
                    }
                }
                // The lower tree is filled only on this path, after a group file is read. In
                // anchor mode its roots keep their designer text.
                showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
                showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
                // These flags are applied after showUnlinkedMarkers and showDelMarkers, which
                // expand both roots themselves.
                if (treeView2.Nodes.Count > 0)
                {
                    if (isexpanU)
                    {
                        treeView2.Nodes[0].Expand();
                    }
                    if (isexpanD)
                    {
                        treeView2.Nodes[1].Expand();
                    }
                }
            }
        }

        /// <summary>
        /// Runs grouping in linkageMap and switches the panel from anchor mode to group mode. It
        /// announces the start, a type 2 change and the end, and logs both messages.
        /// </summary>
        private void Grouping()
        {
            outEventType = 1;
            outEventMessage = "Start Grouping...";
            outEventIsRunning = true;
            EventOut(this, new EventArgs());
            AddLogFileMessage(outEventMessage);
            // Group receives genomeStatus by ref and may change it. It is set to 1 just below, so
            // the panel is at status 1 after grouping whatever Group left there.
            linkageMap.Group(ref genomeStatus);
            // showGroups draws every root as a plain group with no Tag. No chromosome menu or
            // rename is offered until ordering has run.
            showGroups(linkageMap.chromosomes, ref treeView1);
            // The lower tree is redrawn from the unlinked and deleted lists as they stand after
            // grouping.
            showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
            showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
            showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
            genomeStatus = 1;
            // The lower tree is shown and the box caption changes, the same as GetStatus does
            // after reading a group file.
            splitContainer2.Panel2Collapsed = false;
            groupBox2.Text = "Chromosome";
            // The group file is marked changed even without any user edit, so SaveState writes the
            // new grouping.
            isChangeGroup = true;
            isChangeGroup = true;

            // Event type 2 carries no message and is raised after every change to the map.
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());

            outEventType = 1;
            outEventMessage = "Grouping completed!";
            outEventIsRunning = false;
            EventOut(this, new EventArgs());
            AddLogFileMessage(outEventMessage);
        }

        /// <summary>
        /// A negative num orders every group after removing empty ones. Otherwise only the group at
        /// that 0-based index is ordered. Each run sends start and end messages and marks the group
        /// file as changed.
        /// </summary>
        private void Ordering(int num)
        {
            outEventType = 1;
            outEventMessage = "Start Ordering...";
            outEventIsRunning = true;
            EventOut(this, new EventArgs());
            AddLogFileMessage(outEventMessage);
            if (num < 0)
            {
                CheckGroup();
                // OrderAll takes genomeStatus by ref, so the status after ordering all groups is
                // whatever it leaves there. This branch does not set the status itself.
                linkageMap.OrderAll(ref genomeStatus);
                // The whole tree is rebuilt, because CheckGroup may have removed roots and any
                // root may turn from a group into a chromosome.
                showChromosomes(ref linkageMap.chromosomes, ref treeView1);
            }
            else
            {
                // num comes from IndexOf on the selected root, so it is also the group's index in
                // chromosomes.
                linkageMap.Order(num);
                // Ordering a single group moves genomeStatus to 2 only when it was the last
                // unordered group.
                if (isOrdered())
                {
                    this.genomeStatus = 2;
                }
                // Only this root is redrawn and expanded. The other roots keep their nodes and
                // expansion.
                showChromosomeOne(num, ref linkageMap.chromosomes, ref treeView1, true);
            }
            isChangeGroup = true;

            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());

            outEventType = 1;
            outEventMessage = "Ordering completed!";
            outEventIsRunning = false;
            EventOut(this, new EventArgs());
            AddLogFileMessage(outEventMessage);
        }

        private void Rippling(int num)
        {
            outEventType = 1;
            outEventMessage = "Start Rippling...";
            outEventIsRunning = true;
            EventOut(this, new EventArgs());
            AddLogFileMessage(outEventMessage);
            if (num < 0)
            {
                // Empty groups are dropped here too, removing roots at the same indexes as in the
                // Ordering path.
                CheckGroup();
                // RipplingAll may change genomeStatus through the ref, and the panel does not set
                // it in this branch.
                linkageMap.RipplingAll(ref genomeStatus);
                // Every root is redrawn, because CheckGroup may have removed some of them.
                showChromosomes(ref linkageMap.chromosomes, ref treeView1);
            }
            else
            {
                // Rippling one group needs it to be ordered already. For an unordered group
                // nothing runs, but the start and completed messages are still sent.
                if (linkageMap.chromosomes[num].Stepnum > 1)
                {
                    linkageMap.Rippling(num);
                    showChromosomeOne(num, ref linkageMap.chromosomes, ref treeView1, true);
                }
            }
            // The group file is marked changed even when the single-group branch skipped an
            // unordered group.
            isChangeGroup = true;

            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());

            outEventType = 1;
            outEventMessage = "Rippling completed!";
            outEventIsRunning = false;
            EventOut(this, new EventArgs());
            AddLogFileMessage(outEventMessage);
        }

        /// <summary>
        /// Creates the work and result folders, lets linkageMap write its files, then moves each
        /// expected file into the results folder. The sum, mtp, err and EC files are always listed;
        /// the rest follow the mapPar switches.
        /// </summary>
        private void Output()
        {
            outEventType = 1;
            outEventMessage = "Start output file!";
            outEventIsRunning = true;
            EventOut(this, new EventArgs());
            AddLogFileMessage(outEventMessage);

            // Both folders are created if missing, because AddOutPutFile takes each file from
            // folderFile and moves it into inputFileResultsPathAbs.
            if (!Directory.Exists(linkageMap.mapFile.folderFile))
            {
                Directory.CreateDirectory(linkageMap.mapFile.folderFile);
            }
            if (!Directory.Exists(linkageMap.mapFile.inputFileResultsPathAbs))
            {
                Directory.CreateDirectory(linkageMap.mapFile.inputFileResultsPathAbs);
            }
            // Event type 5 is raised before linkageMap.Output runs.
            outEventType = 5;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
            // linkageMap.Output runs between the type 5 notice and the file moves, so the moves
            // find only what it left in folderFile.
            linkageMap.Output();

            // Each AddOutPutFile raises its own type 3 notice, so the names go out in this call
            // order with sum first.
            AddOutPutFile("sum"); //最重要的文件
            AddOutPutFile("mtp");
            AddOutPutFile("err");
            AddOutPutFile("EC");
            // The optional files follow the four switches on mapPar, and isInputFiles adds three
            // files at once.
            if (linkageMap.mapPar.isLODmatrix)
            {
                AddOutPutFile("lod");
            }
            if (linkageMap.mapPar.isRecombination)
            {
                AddOutPutFile("rec");
            }
            if (linkageMap.mapPar.isDistancematrix)
            {
                AddOutPutFile("dis");
            }
            if (linkageMap.mapPar.isInputFiles)
            {
                AddOutPutFile("bip");
                AddOutPutFile("met");
                AddOutPutFile("sdl");
            }

            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());

            outEventType = 1;
            outEventMessage = "End output file!";
            outEventIsRunning = false;
            EventOut(this, new EventArgs());
            AddLogFileMessage(outEventMessage);
        }

        /// <summary>
        /// Appends one line of the form time@fileName:message to the log, using the system default
        /// encoding. The writer is closed per message, so each line is flushed before the call
        /// returns.
        /// </summary>
        private void AddLogFileMessage(string message)
        {
            // Append mode creates the log file when it does not exist and otherwise writes after
            // its last line.
            StreamWriter swlog = new StreamWriter(linkageMap.mapFile.inputFileLOGPathAbs, true, System.Text.Encoding.Default); //追加
            // DateTime.Now.ToString uses the current culture's date and time format, so the layout
            // of the time stamp depends on the machine's settings.
            swlog.WriteLine(DateTime.Now.ToString() + "@" + linkageMap.mapFile.fileName +
                ":" + message);
            swlog.Close();
            swlog.Dispose();
        }

        /// <summary>
        /// Drops groups that have no markers before all groups are ordered or rippled. The tree
        /// root at the same index is removed too, so treeView1.Nodes must follow chromosome order.
        /// </summary>
        private void CheckGroup()
        {
            for (int i = 0; i < linkageMap.chromosomes.Count; i++)
            {
                // The chromosome is read out first and then removed by reference. The tree root is
                // removed at the same index i.
                ChrData cr = linkageMap.chromosomes[i];
                if (cr.MarkerId.Count == 0)
                {
                    linkageMap.chromosomes.Remove(cr);
                    treeView1.Nodes.RemoveAt(i);
                    // The index steps back so the element that slid into position i is checked as
                    // well. With group sizes 3, 0, 0, 4, both empty groups are removed.
                    i--;
                }
            }
        }

        /// <summary>
        /// Moves one output file from folderFile to inputFileResultsPathAbs and reports its name
        /// with event type 3. The name is reported even when the source file did not exist.
        /// </summary>
        private void AddOutPutFile(string type)
        {
            string filename = Path.GetFileNameWithoutExtension(linkageMap.mapFile.filePath) + "." + type;
            if (type == "EC")
            {
                // EC is named differently from the others. A base name pop gives pop.sum and
                // pop.mtp, but popEC.map.
                filename = Path.GetFileNameWithoutExtension(linkageMap.mapFile.filePath) + type + ".map";
            }
            // The same file name is used on both sides, so a file keeps its name in the results
            // folder.
            string filepath = Path.Combine(linkageMap.mapFile.folderFile, filename);
            string targefilepath = Path.Combine(linkageMap.mapFile.inputFileResultsPathAbs, filename);
            // The results folder is created again if missing, so the move has a destination even
            // when this method runs on its own.
            if (!Directory.Exists(linkageMap.mapFile.inputFileResultsPathAbs))
            {
                Directory.CreateDirectory(linkageMap.mapFile.inputFileResultsPathAbs);
            }
            if (File.Exists(filepath))
            {
                // File.Move throws if the destination already exists, so an earlier result is
                // deleted first.
                if (File.Exists(targefilepath))
                {
                    File.Delete(targefilepath);
                }
                File.Move(filepath, targefilepath);
                if (File.Exists(filepath))
                //有时候File.Move后，原来文件没有删除
                {
                    File.Delete(filepath);
                }
            }
            // evenOutFileName is assigned before the raise, so a listener reading it sees this
            // file's name.
            evenOutFileName = filename;
            outEventType = 3;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }

        /// <summary>
        /// Writes one line per marker in markerNames order: the name padded to 35 characters, then
        /// its anchor number from GetAnchorInt. ReadFileAnchor reads that number as the second
        /// whitespace token. Any exception is swallowed, so SaveState still goes on to SaveGroup.
        /// </summary>
        private void SaveAnchor()
        {
            try
            {
                // With no anchor edit since loading, the file on disk is left as it is.
                if (isChangeAnchor)
                {
                    if (File.Exists(linkageMap.mapFile.targetFileAnchorPathAbs))
                    {
                        File.Delete(linkageMap.mapFile.targetFileAnchorPathAbs);
                    }
                    // GetAnchorInt gives one number per marker. The loop indexes it by marker
                    // position, so it needs at least markerNames.Count entries.
                    List<int> a = linkageMap.GetAnchorInt(linkageMap.anchorID, linkageMap.mapFile.markerNames.Count);
                    StreamWriter swadf = new StreamWriter(linkageMap.mapFile.targetFileAnchorPathAbs, false, System.Text.Encoding.Default);
                    for (int i = 0; i < linkageMap.mapFile.markerNames.Count; i++)
                    {
                        // A marker M7 in anchor 2 is written as M7, then 33 spaces to fill 35
                        // characters, then 2.
                        swadf.WriteLine(linkageMap.mapFile.markerNames[i].PadRight(35, ' ') + a[i].ToString());
                    }
                    swadf.Close();
                    swadf.Dispose();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Writes the group file read by ReadFileGroup, in two parts. The &lt;Group&gt; block has
        /// one row per chromosome, followed by the unlinked row and the deleted row as the last two
        /// lines before &lt;/Group&gt;. The &lt;Marker&gt; block has one row per marker. The file
        /// is written only when isChangeGroup is set, and exceptions are not caught here.
        /// </summary>
        private void SaveGroup()
        {
            // With no group edit since loading, the file on disk is left untouched.
            if (isChangeGroup)
            {
                if (File.Exists(linkageMap.mapFile.targetFileGroupPathAbs))
                {
                    File.Delete(linkageMap.mapFile.targetFileGroupPathAbs);
                }
                // The group file uses the system default encoding, the same as the log and anchor
                // files.
                StreamWriter swadf = new StreamWriter(linkageMap.mapFile.targetFileGroupPathAbs, false, System.Text.Encoding.Default);
                swadf.WriteLine("<Group>");
                // The first column, i + 1, is not read back for group rows. ReadFileGroup numbers
                // groups by row order, which agrees with this column as long as the rows are
                // written in this order.
                for (int i = 0; i < linkageMap.chromosomes.Count; i++)
                {
                    int isexpand = 0;
                    // treeView1.Nodes[i] must be the root for chromosomes[i]. The stored flag lets
                    // GetStatus reopen the same roots.
                    if (treeView1.Nodes[i].IsExpanded)
                    {
                        isexpand = 1;
                    }
                    // The columns are the 1-based index, Stepnum, expand flag (1 or 0), ChrName
                    // and marker count, then the Attribute after four spaces. The reader splits on
                    // whitespace, so the pad widths are only for layout.
                    swadf.WriteLine((i + 1).ToString().PadLeft(12) +
                        linkageMap.chromosomes[i].Stepnum.ToString().PadLeft(12) +
                        isexpand.ToString().PadLeft(12) +
                        linkageMap.chromosomes[i].ChrName.PadLeft(20) +
                        linkageMap.chromosomes[i].MarkerId.Count.ToString().PadLeft(12) +
                        "    " + linkageMap.chromosomes[i].Attribute);
                }
                // 保存 unlinked markers 和 deleted markers 标记情况
                int isexpandu = 0;
                int unlinkedcount = 0;
                string unlinkedname = string.Empty;
                // The child count under the unlinked root is written as the marker count.
                // showUnlinkedMarkers builds one child per list entry, so the two agree after a
                // redraw.
                if (treeView2.Nodes.Count > 0)
                {
                    if (treeView2.Nodes[0].IsExpanded)
                    {
                        isexpandu = 1;
                    }
                    unlinkedcount = treeView2.Nodes[0].Nodes.Count;
                    // The fourth column holds the root's Name, UnlinkedMarkers from the designer,
                    // not a chromosome name.
                    unlinkedname = treeView2.Nodes[0].Name;
                }
                // The unlinked row has index 0 and Stepnum 0, and ReadFileGroup expects it two
                // lines above </Group>. The attribute is written as the word null so the row keeps
                // six tokens.
                swadf.WriteLine(0.ToString().PadLeft(12) +
                    0.ToString().PadLeft(12) +
                    isexpandu.ToString().PadLeft(12) +
                    unlinkedname.PadLeft(20) +
                    unlinkedcount.ToString().PadLeft(12) +
                    "    " + "null");
                int isexpandd = 0;
                int delcount = 0;
                string delname = string.Empty;
                if (treeView2.Nodes.Count > 0)
                {
                    // Index 1 is the DeletedMarkers root. The guard above checks only that the
                    // tree has roots at all.
                    if (treeView2.Nodes[1].IsExpanded)
                    {
                        isexpandd = 1;
                    }
                    delcount = treeView2.Nodes[1].Nodes.Count;
                    delname = treeView2.Nodes[1].Name;
                }
                // The deleted row has Stepnum -1 and is read back from the line just above
                // </Group>.
                swadf.WriteLine(0.ToString().PadLeft(12) +
                    (-1).ToString().PadLeft(12) +
                    (isexpandd).ToString().PadLeft(12) +
                    delname.PadLeft(20) + delcount.ToString().PadLeft(12) +
                    "    " + "null");
                // Each tag stands alone on its line, because ReadFileGroup compares every trimmed
                // line with the whole tag.
                swadf.WriteLine("</Group>");
                swadf.WriteLine("<Marker>");
                //保存 markers 位置情况
                for (int i = 0; i < linkageMap.chromosomes.Count; i++)
                {
                    // Markers are written group by group in MarkerId order, so reading them back
                    // in file order restores each group's order.
                    for (int j = 0; j < linkageMap.chromosomes[i].MarkerId.Count; j++)
                    {
                        // Unordered groups get distance 0 because their Dis list is not kept, and
                        // ReadFileGroup drops the value again for them.
                        if (linkageMap.chromosomes[i].Stepnum <= 1)
                        {
                            swadf.WriteLine((i + 1).ToString().PadLeft(12) +
                                linkageMap.chromosomes[i].MarkerId[j].ToString().PadLeft(12) +
                                0.ToString().PadLeft(20));
                        }
                        else
                        {
                            swadf.WriteLine((i + 1).ToString().PadLeft(12) +
                                linkageMap.chromosomes[i].MarkerId[j].ToString().PadLeft(12) +
                                linkageMap.chromosomes[i].Dis[j].ToString().PadLeft(20));
                        }
                    }
                }
                // Unlinked markers are written with group 0 and deleted markers with -1.
                // ReadFileGroup sorts marker rows by the sign of that column.
                for (int i = 0; i < linkageMap.unlinkedMarkers.Count; i++)
                {
                    swadf.WriteLine(0.ToString().PadLeft(12) +
                        linkageMap.unlinkedMarkers[i].ToString().PadLeft(12) +
                        0.ToString().PadLeft(20));
                }
                for (int i = 0; i < linkageMap.delMarkers.Count; i++)
                {
                    swadf.WriteLine((-1).ToString().PadLeft(12) +
                        linkageMap.delMarkers[i].ToString().PadLeft(12) +
                        0.ToString().PadLeft(20));
                }
                // The closing tag gives ReadFileGroup the end of the marker rows; rows after it
                // are not read.
                swadf.WriteLine("</Marker>");
                swadf.Close();
                swadf.Dispose();
            }
        }

        /// <summary>
        /// 读取锚定框内容
        /// </summary>
        private void ReadFileAnchor()
        {
            // Saved anchors are used only when the file gives exactly one number per entry of
            // mapFile.anchor; otherwise anchorID keeps what GetData set. Blank lines and lines
            // with fewer than two tokens are skipped. A non-numeric second token throws, and
            // nothing in this method or in GetStatus catches it.
            if (File.Exists(linkageMap.mapFile.targetFileAnchorPathAbs))
            {
                // Collects one number per non-blank line that has two or more tokens, in file
                // order. The first token, the marker name, is not checked against markerNames.
                List<int> a = new List<int>();
                string[] stringSeparators = System.IO.File.ReadAllLines(linkageMap.mapFile.targetFileAnchorPathAbs);
                for (int i = 0; i < stringSeparators.Length; i++)
                {
                    if (stringSeparators[i].Trim() != string.Empty)
                    {
                        char[] space1 = { ' ', '\t', '\r', '\n' };
                        string[] aa = stringSeparators[i].Split(space1, StringSplitOptions.RemoveEmptyEntries);
                        if (aa.Length >= 2)
                        {
                            a.Add(Convert.ToInt32(aa[1]));
                        }
                    }
                }
                if (a.Count == linkageMap.mapFile.anchor.Length)
                {
                    // The old lists are cleared, and anchorID is replaced by the list that
                    // GetAnchorList builds from the numbers read.
                    linkageMap.anchorID.Clear();
                    linkageMap.anchorID = linkageMap.GetAnchorList(a);
                }
            }
        }

        /// <summary>
        /// 读取旧Group文件，有则读入内容
        /// </summary>
        /// <returns></returns>
        private bool ReadFileGroup(ref List<bool> isexpand, ref bool isexpandU, ref bool isexpandD)
        {
            // Rebuilds chromosomes, unlinkedMarkers and delMarkers from the group file that
            // SaveGroup writes. It returns true only when the whole file parsed. Any exception
            // returns false, and GetStatus then keeps the anchor view.
            if (File.Exists(linkageMap.mapFile.targetFileGroupPathAbs))
            {
                try
                {
                    // The lists are cleared before parsing, and the catch clears them again, so a
                    // file that fails partway leaves no half-built groups.
                    linkageMap.chromosomes.Clear();
                    linkageMap.unlinkedMarkers.Clear();
                    linkageMap.delMarkers.Clear();
                    isexpand.Clear();
                    // genomeStatus becomes the smallest Stepnum among the group rows, capped at 3.
                    // Stepnum 1, 4, 2 gives 1. Stepnum 4 and 5 give 3, which the >= 2 checks treat
                    // as ordered. A file with no group rows also gives 3.
                    int gsta = 3;
                    string[] tempArray = System.IO.File.ReadAllLines(linkageMap.mapFile.targetFileGroupPathAbs);
                    int beginGroup = 0, endGroup = 0, beginMarker = 0, endMarker = 0;
                    // Only the last line index of each tag is kept, so each tag is expected once.
                    // The tag lines themselves split into one token and fail the length checks
                    // below, which is why the loops can start on them.
                    for (int i = 0; i < tempArray.Length; i++)
                    {
                        // Lines are trimmed before the tag test, so leading spaces before a tag
                        // are allowed.
                        string tempLine = tempArray[i].Trim();
                        if (tempLine != string.Empty)
                        {
                            if (tempLine == "<Group>")
                            {
                                beginGroup = i;
                            }
                            if (tempLine == "</Group>")
                            {
                                endGroup = i;
                            }
                            if (tempLine == "<Marker>")
                            {
                                beginMarker = i;
                            }
                            if (tempLine == "</Marker>")
                            {
                                endMarker = i;
                            }
                        }
                    }
                    // The loop stops two lines short of </Group>. SaveGroup always writes the
                    // unlinked row and the deleted row there, and their Stepnum of 0 and -1 must
                    // not lower gsta.
                    for (int i = beginGroup; i < endGroup - 2; i++)
                    {
                        string tempLine = tempArray[i].Trim();
                        if (tempLine != string.Empty)
                        {
                            char[] space1 = { ' ', '\t', '\r', '\n' };
                            string[] aa = tempLine.Split(space1, StringSplitOptions.RemoveEmptyEntries);
                            if (aa.Length >= 5)
                            {
                                ChrData marker = new ChrData();
                                // Stepnum comes back as written. A value above 1 keeps the group
                                // ordered, and the marker rows below then keep its distances.
                                marker.Stepnum = Convert.ToInt32(aa[1]);
                                if (marker.Stepnum < gsta)
                                {
                                    gsta = marker.Stepnum;
                                }
                                // Columns are split on whitespace, so ChrName is read as the
                                // single token aa[3] and Attribute as aa[5]. Each must be one
                                // token to read back whole.
                                marker.ChrName = aa[3];
                                if (aa.Length >= 6)
                                {
                                    marker.Attribute = aa[5];
                                }
                                linkageMap.chromosomes.Add(marker);
                                // isexpand gets one entry per group row in file order, so
                                // GetStatus can match entry i to treeView1.Nodes[i].
                                if (Convert.ToInt32(aa[2]) == 1)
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
                    // The status is set before the marker rows are read. If a marker row fails,
                    // the catch resets it to 0.
                    genomeStatus = gsta;
                    // This is the unlinked row. Only its expand flag aa[2] is used; the marker
                    // lists are rebuilt from the <Marker> rows.
                    string tempLineU = tempArray[endGroup - 2].Trim();
                    if (tempLineU != string.Empty)
                    {
                        char[] space1 = { ' ', '\t', '\r', '\n' };
                        string[] aa = tempLineU.Split(space1, StringSplitOptions.RemoveEmptyEntries);
                        if (aa.Length >= 5)
                        {
                            if (Convert.ToInt32(aa[2]) == 1)
                            {
                                isexpandU = true;
                            }
                            else
                            {
                                isexpandU = false;
                            }
                        }
                    }
                    // This is the deleted row, with the same layout as the unlinked row.
                    string tempLineD = tempArray[endGroup - 1].Trim();
                    if (tempLineD != string.Empty)
                    {
                        char[] space1 = { ' ', '\t', '\r', '\n' };
                        string[] aa = tempLineD.Split(space1, StringSplitOptions.RemoveEmptyEntries);
                        if (aa.Length >= 5)
                        {
                            if (Convert.ToInt32(aa[2]) == 1)
                            {
                                isexpandD = true;
                            }
                            else
                            {
                                isexpandD = false;
                            }
                        }
                    }
                    // beginMarker is the <Marker> line itself, which splits into one token and is
                    // skipped, and endMarker is excluded.
                    for (int i = beginMarker; i < endMarker; i++)
                    {
                        string tempLine = tempArray[i].Trim();
                        if (tempLine != string.Empty)
                        {
                            char[] space1 = { ' ', '\t', '\r', '\n' };
                            string[] aa = tempLine.Split(space1, StringSplitOptions.RemoveEmptyEntries);
                            if (aa.Length >= 2)
                            {
                                // A marker row holds the group number (1-based; 0 means unlinked,
                                // negative means deleted), the marker id (1-based into
                                // markerNames) and a distance.
                                int stepnum = Convert.ToInt32(aa[0]);
                                int markerid = Convert.ToInt32(aa[1]);
                                double disat = Convert.ToDouble(aa[2]);
                                // markerid is 1-based into markerNames. An id of 0, a negative id
                                // or one past markerNames.Count throws, and the whole file is
                                // rejected.
                                string markername = linkageMap.mapFile.markerNames[markerid - 1];
                                if (stepnum > 0)
                                {
                                    // stepnum - 1 indexes chromosomes, so marker rows must refer
                                    // to group rows by their order in the same file.
                                    linkageMap.chromosomes[stepnum - 1].MarkerId.Add(markerid);
                                    linkageMap.chromosomes[stepnum - 1].MarkerNames.Add(markername);
                                    // Distances are kept only for ordered groups. This keeps Dis
                                    // empty for unordered groups and one-to-one with MarkerId for
                                    // ordered ones, and it depends on all group rows having been
                                    // read first.
                                    if (linkageMap.chromosomes[stepnum - 1].Stepnum > 1)
                                    {
                                        linkageMap.chromosomes[stepnum - 1].Dis.Add(disat);
                                    }
                                }
                                else if (stepnum == 0)
                                {
                                    // Unlinked and deleted ids are appended in file order, which
                                    // SaveGroup wrote in list order.
                                    linkageMap.unlinkedMarkers.Add(markerid);
                                }
                                else if (stepnum < 0)
                                {
                                    linkageMap.delMarkers.Add(markerid);
                                }
                            }
                        }
                    }
                    // Reaching here means every row parsed. GetStatus then switches to the
                    // chromosome view.
                    return true;
                }
                catch
                {
                    linkageMap.chromosomes.Clear();
                    linkageMap.unlinkedMarkers.Clear();
                    linkageMap.delMarkers.Clear();
                    genomeStatus = 0;
                    return false;
                }
            }
            // Without a group file nothing is touched, and GetStatus stays in anchor mode.
            return false;
        }

        /// <summary>
        /// Fills grid column 2 with the 1-based anchor number of each marker and greys anchored
        /// rows. Unanchored rows get 0 and white. Column 0 holds the 1-based marker id. If an id
        /// were in two anchors, the last one would win.
        /// </summary>
        private void showALLMarkerTypeanchor(List<string> markers, List<List<int>> anchor, ref DataGridView dataview)
        {

            for (int i = 0; i < dataview.Rows.Count; i++) //第i行
            {
                // Convert.ToInt32 of a null cell value gives 0, which matches no anchor id because
                // ids start at 1.
                int Id = Convert.ToInt32(dataview.Rows[i].Cells[0].Value);
                bool isExit = false;
                // Each row scans every anchor list, so the cost grows with the number of rows
                // times the number of anchored markers.
                for (int j = 0; j < anchor.Count; j++)
                {
                    for (int k = 0; k < anchor[j].Count; k++)
                    {
                        int group = j + 1;
                        int markerid = anchor[j][k];
                        if (Id == markerid)
                        {
                            isExit = true;
                            dataview.Rows[i].Cells[2].Value = group;
                            // Grey marks anchored rows. Every unanchored row is set back to white,
                            // so a row that leaves its anchor loses the grey on the next call.
                            dataview.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
                        }
                    }
                }
                if (!isExit)
                {
                    dataview.Rows[i].Cells[2].Value = 0;
                    dataview.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Column 3 gets the 1-based group number, or 0 when the marker is in no group.
        /// </summary>
        private void showALLMarkerType(List<string> markers, List<ChrData> chrs, ref DataGridView dataview)
        {
            for (int i = 0; i < dataview.Rows.Count; i++) //第i行
            {
                // Column 0 is matched against every MarkerId list. Unlinked and deleted markers
                // get 0, the same as any marker outside all groups.
                int Id = Convert.ToInt32(dataview.Rows[i].Cells[0].Value);
                bool isExit = false;
                for (int j = 0; j < chrs.Count; j++)
                {
                    for (int k = 0; k < chrs[j].MarkerId.Count; k++)
                    {
                        int group = j + 1;
                        int markerid = chrs[j].MarkerId[k];
                        if (Id == markerid)
                        {
                            isExit = true;
                            // If an id were in two groups, the later group's number would stay in
                            // the cell.
                            dataview.Rows[i].Cells[3].Value = group;
                        }
                    }
                }
                if (!isExit)
                {
                    dataview.Rows[i].Cells[3].Value = 0;
                }
            }
        }

        /// <summary>
        /// Clears the tree and draws one root per anchor list. Root i is named Anchor(i + 1), shows
        /// its count as in Anchor2[5], and starts collapsed. Each child's Name holds the marker id,
        /// which the anchor handlers parse back.
        /// </summary>
        private void showAnchors(List<string> markers, List<List<int>> groupAnchor, ref TreeView treeGroup)
        {
            treeGroup.Nodes.Clear();

            for (int i = 0; i < groupAnchor.Count; i++)
            {
                TreeNode father = new TreeNode();
                father.ContextMenuStrip = contextMenuStripAnchor;

                string fathername = "Anchor" + (i + 1).ToString();
                father.Name = fathername;
                father.Text = fathername + "[" + groupAnchor[i].Count + "]";

                for (int j = 0; j < groupAnchor[i].Count; j++)
                {
                    TreeNode child = new TreeNode();
                    child.ContextMenuStrip = contextMenuStripAnchorMarker;
                    // Anchor ids are 1-based, so the name is at markers[id - 1].
                    int markerid = groupAnchor[i][j] - 1;
                    child.Text = markers[markerid];
                    child.Name = groupAnchor[i][j].ToString();
                    father.Nodes.Add(child);
                }
                father.Collapse();
                treeGroup.Nodes.Add(father);
            }
        }

        /// <summary>
        /// Draws every chromosome as an unordered group whatever its Stepnum: no Tag, the group
        /// menu, and the Name GroupN, where showChromosomes uses the bare number N. Tooltips show
        /// each group's Attribute.
        /// </summary>
        private void showGroups(List<ChrData> chromosomes, ref TreeView treeGroup)
        {
            treeGroup.Nodes.Clear();

            for (int i = 0; i < chromosomes.Count; i++)
            {
                TreeNode father = new TreeNode();
                father.ContextMenuStrip = contextMenuStripGroup;

                string fathername = "Group" + (i + 1).ToString();
                father.Name = fathername;
                father.Text = fathername + "[" + chromosomes[i].MarkerId.Count + "]";
                father.ToolTipText = chromosomes[i].Attribute;

                for (int j = 0; j < chromosomes[i].MarkerId.Count; j++)
                {
                    TreeNode child = new TreeNode();
                    child.ContextMenuStrip = contextMenuStripGroupMarker;
                    // Text comes from MarkerNames and Name from MarkerId at the same index, so
                    // both lists must have the same length.
                    child.Text = chromosomes[i].MarkerNames[j];
                    child.Name = chromosomes[i].MarkerId[j].ToString();
                    child.ToolTipText = child.Text;
                    father.Nodes.Add(child);
                }
                father.Collapse();
                treeGroup.Nodes.Add(father);
            }
        }

        /// <summary>
        /// Builds a new group root for chromosomes[id] and swaps it into position id, so a root
        /// must already be at that index. The Name is the bare number, and the text shows Group and
        /// the count without the number.
        /// </summary>
        private void showGroupsOne(int id, List<ChrData> chromosomes, ref TreeView treeGroup)
        {
            TreeNode father = new TreeNode();
            father.ContextMenuStrip = contextMenuStripGroup;
            father.Name = (id + 1).ToString();
            father.Text = "Group" + "[" + chromosomes[id].MarkerId.Count + "]";
            father.ToolTipText = chromosomes[id].Attribute;
            for (int j = 0; j < (int)chromosomes[id].MarkerId.Count; j++)
            {
                TreeNode child = new TreeNode();
                child.ContextMenuStrip = contextMenuStripGroupMarker;
                child.Name = chromosomes[id].MarkerId[j].ToString();
                child.Text = chromosomes[id].MarkerNames[j];
                child.ToolTipText = child.Text;
                father.Nodes.Add(child);
            }
            father.Collapse();
            treeGroup.Nodes.RemoveAt(id);
            treeGroup.Nodes.Insert(id, father);
        }

        /// <summary>
        /// Unordered groups (Stepnum &lt;= 1) get the group menu, the Name N and the text
        /// GroupN[count]. Ordered ones get the chromosome menu, ChrName as text and the ChrData in
        /// Tag. The rename and Try handlers test that Tag for null.
        /// </summary>
        private void showChromosomes(ref List<ChrData> chromosomes, ref TreeView tree)
        {
            // Every root is rebuilt, so expansion and selection are lost. GetStatus restores
            // expansion afterwards from the saved flags.
            tree.Nodes.Clear();
            for (int i = 0; i < chromosomes.Count; i++)
            {
                ChrData chr = chromosomes[i];
                TreeNode father = new TreeNode();
                // Stepnum 1 or below takes the group layout and anything above 1 the chromosome
                // layout, so every root matches exactly one branch.
                if (chr.Stepnum <= 1)
                {
                    father.ContextMenuStrip = contextMenuStripGroup;
                    father.Name = (i + 1).ToString();
                    father.Text = "Group" + (i + 1).ToString() + "[" + chromosomes[i].MarkerId.Count + "]";
                    father.ToolTipText = chr.Attribute;
                    for (int j = 0; j < chr.MarkerId.Count; j++)
                    {
                        TreeNode child = new TreeNode();
                        child.ContextMenuStrip = contextMenuStripGroupMarker;
                        child.Name = chr.MarkerId[j].ToString();
                        child.Text = chr.MarkerNames[j];
                        child.ToolTipText = child.Text;

                        father.Nodes.Add(child);
                    }
                }
                else if (chr.Stepnum > 1)
                {
                    father.ContextMenuStrip = contextMenuStripChromosome;
                    father.Name = (i + 1).ToString();
                    father.Text = chr.ChrName;
                    father.ToolTipText = chr.Attribute;
                    father.Tag = chr;
                    // Children of an ordered chromosome are counted from MarkerNames and read Dis
                    // at the same index, so Dis needs at least as many entries.
                    for (int j = 0; j < chr.MarkerNames.Count; j++)
                    {
                        TreeNode child = new TreeNode();
                        child.ContextMenuStrip = contextMenuStripChrMarker;
                        // The name is padded to 20, then the distance is shown to two decimals.
                        // Marker M1 at 12.346 shows as M1, 18 spaces, one space, then 12.35.
                        child.Text = chr.MarkerNames[j].PadRight(20) + " " + chr.Dis[j].ToString("F2");
                        child.Name = chr.MarkerId[j].ToString();
                        child.ToolTipText = chr.MarkerNames[j];

                        father.Nodes.Add(child);
                    }
                }
                // Roots are added in chromosome order, which keeps a root's index equal to its
                // chromosome index.
                tree.Nodes.Add(father);
            }
        }

        /// <summary>
        /// Redraws one root in place, keeping the root object and its position. Tag is cleared
        /// first so a group that is no longer ordered loses it.
        /// </summary>
        private void showChromosomeOne(int num, ref List<ChrData> chromosomes, ref TreeView tree, bool isExpand)
        {
            ChrData chr = chromosomes[num];
            // The root already at num is reused, so its position in the tree does not change.
            TreeNode father = tree.Nodes[num];
            father.Nodes.Clear();  //删除名称行
            father.Tag = null;
            // Menu, Name and Text are set from Stepnum just as in showChromosomes, so this redraw
            // can switch a root between group and chromosome.
            if (chr.Stepnum <= 1)
            {
                father.ContextMenuStrip = contextMenuStripGroup;
                father.Name = (num + 1).ToString();
                father.Text = "Group" + (num + 1).ToString() + "[" + chr.MarkerId.Count + "]";
                father.ToolTipText = chr.Attribute;
                for (int j = 0; j < chr.MarkerId.Count; j++)
                {
                    TreeNode child = new TreeNode();
                    child.ContextMenuStrip = contextMenuStripGroupMarker;
                    child.Name = chr.MarkerId[j].ToString();
                    child.Text = chr.MarkerNames[j];
                    child.ToolTipText = child.Text;

                    father.Nodes.Add(child);
                }
            }
            else if (chr.Stepnum > 1)
            {
                father.ContextMenuStrip = contextMenuStripChromosome;
                father.Name = (num + 1).ToString();
                father.Text = chr.ChrName;
                father.ToolTipText = chr.Attribute;
                father.Tag = chr;
                for (int j = 0; j < chr.MarkerNames.Count; j++)
                {
                    TreeNode child = new TreeNode();
                    child.ContextMenuStrip = contextMenuStripChrMarker;
                    child.Text = chr.MarkerNames[j].PadRight(20) + " " + chr.Dis[j].ToString("F2");
                    child.Name = chr.MarkerId[j].ToString();
                    child.ToolTipText = chr.MarkerNames[j];

                    father.Nodes.Add(child);
                }
            }
            // Every caller in this class passes true, so the redrawn root is always left expanded.
            if (isExpand)
            {
                father.Expand();
            }
        }

        private void showUnlinkedMarkers(List<string> markers, List<int> unlinkedMarkers, ref TreeView tree)
        {
            // Writes into the first designer root of treeView2, with unlinked ids 1-based into
            // markers. The root is expanded every time.
            tree.Nodes[0].Nodes.Clear();
            for (int i = 0; i < unlinkedMarkers.Count; i++)
            {
                TreeNode child = new TreeNode();
                child.ContextMenuStrip = contextMenuStripUnlinkedMarkers;
                child.Name = unlinkedMarkers[i].ToString();
                child.Text = markers[unlinkedMarkers[i] - 1];
                tree.Nodes[0].Nodes.Add(child);
            }
            // The text is rebuilt from the root's designer Name with the new count, such as
            // UnlinkedMarkers[4].
            tree.Nodes[0].Text = tree.Nodes[0].Name + "[" + tree.Nodes[0].Nodes.Count + "]";
            tree.Nodes[0].Expand();
        }

        private void showDelMarkers(List<string> markers, List<int> delmarkers, ref TreeView tree)
        {
            // Writes into the second designer root of treeView2, the deleted markers.
            tree.Nodes[1].Nodes.Clear();
            for (int i = 0; i < delmarkers.Count; i++)
            {
                TreeNode child = new TreeNode();
                child.ContextMenuStrip = contextMenuStripDeletedMarkers;
                child.Name = delmarkers[i].ToString();
                // Ids are 1-based into markers, so an id of 0 or above markers.Count throws.
                child.Text = markers[delmarkers[i] - 1];
                tree.Nodes[1].Nodes.Add(child);
            }
            // The count comes from the children just added, giving for example DeletedMarkers[2].
            tree.Nodes[1].Text = tree.Nodes[1].Name + "[" + tree.Nodes[1].Nodes.Count + "]";
            tree.Nodes[1].Expand();
        }

        /// <summary>
        /// At status 0 this adds an empty anchor; at later statuses it adds an empty unordered
        /// group at the end. Both take the smallest unused number: with Anchor1 and Anchor3 present
        /// the new one is Anchor2, because the scan repeats until a full pass finds the number
        /// free.
        /// </summary>
        private void addNewGroup()
        {
            if (genomeStatus == 0)
            {
                // The new anchor starts empty. Its markers come later from the Anchor to menu or
                // from drag and drop.
                List<int> anc = new List<int>();
                // The anchorID entry goes at the end, the same position as the new root, so index
                // i names the same anchor in both.
                linkageMap.anchorID.Add(anc);
                TreeNode father = new TreeNode();
                int number = 1;
                bool existNewGroupName = false;
                while (!existNewGroupName)
                {
                    int oldnumber = number;
                    // Root Names are compared, which is why the anchor handlers keep each Name
                    // equal to AnchorN.
                    for (int i = 0; i < treeView1.Nodes.Count; i++)
                    {
                        if (("Anchor" + number.ToString()) == (treeView1.Nodes[i].Name))
                        {
                            number++;
                        }
                    }
                    if (number != oldnumber)
                    {
                        existNewGroupName = false;
                    }
                    else
                    {
                        existNewGroupName = true;
                    }
                }
                father.Name = "Anchor" + number.ToString();
                father.Text = father.Name + "[0]";
                father.ContextMenuStrip = contextMenuStripAnchor;
                treeView1.Nodes.Add(father);
                // Only the anchor file is marked changed. In this mode the group file does not
                // change.
                isChangeAnchor = true;
            }
            else
            {
                int number = 1;
                bool existNewGroupName = false;
                while (!existNewGroupName)
                {
                    int oldnumber = number;
                    for (int i = 0; i < linkageMap.chromosomes.Count; i++)
                    {
                        if (("Chromosome" + number.ToString()) == (linkageMap.chromosomes[i].ChrName))
                        {
                            number++;
                        }
                    }
                    if (number != oldnumber)
                    {
                        existNewGroupName = false;
                    }
                    else
                    {
                        existNewGroupName = true;
                    }
                }
                ChrData chr = new ChrData();
                // Stepnum 1 marks the new group as unordered, so it gets the group menu and no
                // Tag.
                chr.Stepnum = 1;
                // The number comes from existing ChrName values, not from positions, so Name and
                // the GroupN text can differ from the group's place until it is redrawn.
                chr.ChrName = "Chromosome" + (number).ToString();
                linkageMap.chromosomes.Add(chr);
                TreeNode father = new TreeNode();
                father.ContextMenuStrip = contextMenuStripGroup;
                father.Name = number.ToString();
                father.Text = "Group" + (number).ToString() + "[" + 0 + "]";
                father.ToolTipText = chr.Attribute;
                treeView1.Nodes.Add(father);
                isChangeGroup = true;
                // Adding a group keeps a genomeStatus past 1, so that once chromosomes are ordered
                // later drops keep going through GroupMarkerMove, which keeps their positions.
                genomeStatus = Math.Max(genomeStatus, 1);
            }
            // A type 2 notice follows either kind of addition.
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }

        /// <summary>
        /// Item on the tree's background menu. What it adds depends on genomeStatus, which
        /// addNewGroup checks itself.
        /// </summary>
        private void newGroupToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            addNewGroup();
        }

        /// <summary>
        /// The label is set just before the menu opens, so it names what addNewGroup will create at
        /// the current status.
        /// </summary>
        private void contextMenuStripLinked_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (genomeStatus == 0)
            {
                newGroupToolStripMenuItem1.Text = "New Anchor";
            }
            else
            {
                newGroupToolStripMenuItem1.Text = "New Group";
            }
        }

        /// <summary>
        /// Swaps the anchor with the one above in both anchorID and the tree, then renames every
        /// root AnchorN by position. Names must follow positions because the Move menus list root
        /// Names in index order.
        /// </summary>
        private void upToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // IndexOf gives -1 when the selected node is not a root, and the > 0 test then leaves
            // everything as it is.
            int istart = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            if (istart > 0)
            {
                // anchorID and the roots move by the same step, so index i still names the same
                // anchor in both.
                List<int> tempanchorid = linkageMap.anchorID[istart];
                linkageMap.anchorID.RemoveAt(istart);
                linkageMap.anchorID.Insert(istart - 1, tempanchorid);

                TreeNode tempnode = treeView1.SelectedNode;
                treeView1.Nodes.RemoveAt(istart);
                treeView1.Nodes.Insert(istart - 1, tempnode);
                for (int i = 0; i < treeView1.Nodes.Count; i++)
                {
                    treeView1.Nodes[i].Name = "Anchor" + (i + 1).ToString();
                    treeView1.Nodes[i].Text = "Anchor" + (i + 1).ToString() + "[" + treeView1.Nodes[i].Nodes.Count + "]";
                }
                // The grid shows anchor numbers by position, so swapping two anchors changes the
                // numbers of their markers.
                showALLMarkerTypeanchor(linkageMap.mapFile.markerNames, linkageMap.anchorID, ref dataGridView1);
                isChangeAnchor = true;
            }
        }

        private void downToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            int istart = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            // The last anchor cannot move down.
            if (istart < treeView1.Nodes.Count - 1)
            {
                // Same swap as Up, one place toward the end, with the same renaming of every root.
                List<int> tempanchorid = linkageMap.anchorID[istart];
                linkageMap.anchorID.RemoveAt(istart);
                linkageMap.anchorID.Insert(istart + 1, tempanchorid);

                TreeNode tempnode = treeView1.SelectedNode;
                treeView1.Nodes.RemoveAt(istart);
                treeView1.Nodes.Insert(istart + 1, tempnode);
                for (int i = 0; i < treeView1.Nodes.Count; i++)
                {
                    treeView1.Nodes[i].Name = "Anchor" + (i + 1).ToString();
                    treeView1.Nodes[i].Text = "Anchor" + (i + 1).ToString() + "[" + treeView1.Nodes[i].Nodes.Count + "]";
                }
                showALLMarkerTypeanchor(linkageMap.mapFile.markerNames, linkageMap.anchorID, ref dataGridView1);
                isChangeAnchor = true;
            }
        }

        /// <summary>
        /// Item on the anchor root menu. It calls addNewGroup, which adds an empty anchor while the
        /// status is 0.
        /// </summary>
        private void newGroupToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            addNewGroup();
        }

        /// <summary>
        /// De-anchors a whole anchor. Its markers lose their anchor, and later anchors are
        /// renumbered, so their grid numbers drop by one.
        /// </summary>
        private void deleteGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The selected node is the anchor root this menu opened on.
            int istart = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            // The list and the root are removed at the same index. The markers stay in the grid,
            // now with anchor 0.
            linkageMap.anchorID.RemoveAt(istart);
            treeView1.Nodes.RemoveAt(istart);
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                treeView1.Nodes[i].Name = "Anchor" + (i + 1).ToString();
                treeView1.Nodes[i].Text = "Anchor" + (i + 1).ToString() + "[" + treeView1.Nodes[i].Nodes.Count + "]";
            }
            showALLMarkerTypeanchor(linkageMap.mapFile.markerNames, linkageMap.anchorID, ref dataGridView1);
            isChangeAnchor = true;
        }

        /// <summary>
        /// The menu gets one item per root, in order, so an item's index is its target anchor's
        /// index.
        /// </summary>
        private void moveToToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // The list is rebuilt each time the submenu is entered, so it shows the roots as they
            // are now.
            moveToToolStripMenuItem.DropDownItems.Clear();
            int gnum = treeView1.Nodes.Count;
            for (int i = 0; i < gnum; i++)
            {
                moveToToolStripMenuItem.DropDownItems.Add(treeView1.Nodes[i].Name);
            }
        }

        /// <summary>
        /// Choosing the marker's own anchor removes the marker and appends it again, which moves it
        /// to the end.
        /// </summary>
        private void moveToToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Anchor children carry the marker id in Name.
            int markid = Convert.ToInt32(treeView1.SelectedNode.Name);
            int startID = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);
            int gro = moveToToolStripMenuItem.DropDownItems.IndexOf(e.ClickedItem);
            // Remove by value drops the first matching id. The marker is then appended to the
            // target list, and the child node to the target root's end.
            linkageMap.anchorID[startID].Remove(markid);
            linkageMap.anchorID[gro].Add(markid);
            TreeNode tempnode = treeView1.SelectedNode;
            treeView1.Nodes[startID].Nodes.Remove(treeView1.SelectedNode);
            treeView1.Nodes[gro].Nodes.Add(tempnode);
            // Only the source and target roots are relabeled, each from its own index.
            treeView1.Nodes[startID].Name = "Anchor" + (startID + 1).ToString();
            treeView1.Nodes[startID].Text = treeView1.Nodes[startID].Name + "[" + treeView1.Nodes[startID].Nodes.Count + "]";
            treeView1.Nodes[startID].Expand();
            treeView1.Nodes[gro].Name = "Anchor" + (gro + 1).ToString();
            treeView1.Nodes[gro].Text = treeView1.Nodes[gro].Name + "[" + treeView1.Nodes[gro].Nodes.Count + "]";
            treeView1.Nodes[gro].Expand();
            showALLMarkerTypeanchor(linkageMap.mapFile.markerNames, linkageMap.anchorID, ref dataGridView1);
            isChangeAnchor = true;
        }

        /// <summary>
        /// Removes by position, so the anchor's children and its anchorID list must be in the same
        /// order.
        /// </summary>
        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The parent root's index is also the anchor's index in anchorID.
            int startID = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);
            int markID = treeView1.Nodes[startID].Nodes.IndexOf(treeView1.SelectedNode);
            linkageMap.anchorID[startID].RemoveAt(markID);
            treeView1.Nodes[startID].Nodes.RemoveAt(markID);
            treeView1.Nodes[startID].Text = treeView1.Nodes[startID].Name + "[" + treeView1.Nodes[startID].Nodes.Count + "]";
            // A marker that leaves every anchor turns white with 0 in column 2 on this redraw.
            showALLMarkerTypeanchor(linkageMap.mapFile.markerNames, linkageMap.anchorID, ref dataGridView1);
            isChangeAnchor = true;
        }

        /// 根据连锁群上移
        private void upToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After the swap, only roots of unordered groups (Stepnum <= 1) are renamed GroupN;
            // ordered chromosomes keep their ChrName as text.
            int istart = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            if (istart > 0)
            {
                // chromosomes and the roots move by the same step, so index i stays the same group
                // in both.
                ChrData tempChr = linkageMap.chromosomes[istart];
                linkageMap.chromosomes.RemoveAt(istart);
                linkageMap.chromosomes.Insert(istart - 1, tempChr);
                TreeNode tempnode = treeView1.SelectedNode;
                treeView1.Nodes.RemoveAt(istart);
                treeView1.Nodes.Insert(istart - 1, tempnode);
                if (linkageMap.chromosomes[istart - 1].Stepnum <= 1)
                {
                    treeView1.Nodes[istart - 1].Name = "Group" + (istart).ToString();
                    treeView1.Nodes[istart - 1].Text = treeView1.Nodes[istart - 1].Name + "[" + treeView1.Nodes[istart - 1].Nodes.Count + "]";
                }
                if (linkageMap.chromosomes[istart].Stepnum <= 1)
                {
                    treeView1.Nodes[istart].Name = "Group" + (istart + 1).ToString();
                    treeView1.Nodes[istart].Text = treeView1.Nodes[istart].Name + "[" + treeView1.Nodes[istart].Nodes.Count + "]";
                }
                // Column 3 numbers groups by position, so the two swapped groups change their
                // numbers in the grid.
                showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
                isChangeGroup = true;
                outEventType = 2;
                outEventMessage = string.Empty;
                EventOut(this, new EventArgs());
            }
        }

        //根据连锁群下移
        private void downToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The last group cannot move down.
            int istart = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            if (istart < treeView1.Nodes.Count - 1)
            {
                ChrData tempChr = linkageMap.chromosomes[istart];
                linkageMap.chromosomes.RemoveAt(istart);
                linkageMap.chromosomes.Insert(istart + 1, tempChr);
                TreeNode tempnode = treeView1.SelectedNode;
                treeView1.Nodes.RemoveAt(istart);
                treeView1.Nodes.Insert(istart + 1, tempnode);
                // Only the two swapped roots are relabeled, and only when they are unordered
                // groups.
                if (linkageMap.chromosomes[istart + 1].Stepnum <= 1)
                {
                    treeView1.Nodes[istart + 1].Name = "Group" + (istart + 2).ToString();
                    treeView1.Nodes[istart + 1].Text = treeView1.Nodes[istart + 1].Name + "[" + treeView1.Nodes[istart + 1].Nodes.Count + "]";
                }
                if (linkageMap.chromosomes[istart].Stepnum <= 1)
                {
                    treeView1.Nodes[istart].Name = "Group" + (istart + 1).ToString();
                    treeView1.Nodes[istart].Text = treeView1.Nodes[istart].Name + "[" + treeView1.Nodes[istart].Nodes.Count + "]";
                }
                showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
                isChangeGroup = true;
                outEventType = 2;
                outEventMessage = string.Empty;
                EventOut(this, new EventArgs());
            }
        }

        //增加新组
        private void newGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Item on the group root menu that adds an empty group at the end.
            addNewGroup();
        }

        /// <summary>
        /// Every marker of the group goes to the unlinked list and the group is removed. The
        /// remaining unordered groups are renumbered by position, which needs tree roots and
        /// chromosomes to match index for index.
        /// </summary>
        private void unlinkToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The selected node is the group root. Its markers are appended to unlinkedMarkers in
            // group order.
            int istart = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            ChrData tempChr = linkageMap.chromosomes[istart];
            for (int i = 0; i < tempChr.MarkerId.Count; i++)
            {
                linkageMap.unlinkedMarkers.Add(tempChr.MarkerId[i]);
            }
            // Both removals use the same index, so later roots and chromosomes shift up together.
            linkageMap.chromosomes.RemoveAt(istart);
            treeView1.Nodes.RemoveAt(istart);
            // Ordered chromosomes keep their names, and only unordered groups are relabeled with
            // their new position.
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                if (linkageMap.chromosomes[i].Stepnum <= 1)
                {
                    treeView1.Nodes[i].Name = "Group" + (i + 1).ToString();
                    treeView1.Nodes[i].Text = "Group" + (i + 1).ToString() + "[" + treeView1.Nodes[i].Nodes.Count + "]";
                }
            }
            showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
            showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }

        /// <summary>
        /// Same as Unlink, but the markers go to the deleted list.
        /// </summary>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The markers join delMarkers in group order before the group is removed.
            int istart = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            ChrData tempChr = linkageMap.chromosomes[istart];
            for (int i = 0; i < tempChr.MarkerId.Count; i++)
            {
                linkageMap.delMarkers.Add(tempChr.MarkerId[i]);
            }
            linkageMap.chromosomes.RemoveAt(istart);
            treeView1.Nodes.RemoveAt(istart);
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                if (linkageMap.chromosomes[i].Stepnum <= 1)
                {
                    treeView1.Nodes[i].Name = "Group" + (i + 1).ToString();
                    treeView1.Nodes[i].Text = "Group" + (i + 1).ToString() + "[" + treeView1.Nodes[i].Nodes.Count + "]";
                }
            }
            // Only the deleted root is redrawn, because the unlinked list is not touched.
            showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
            showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }
        //单连锁群排序
        private void orderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A type 4 notice goes out before Ordering raises its own start message.
            outEventType = 4;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
            // The root's index is passed as the group index for the single-group path.
            int istart = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            Ordering(istart);
            isChangeGroup = true;
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }

        //marker上移
        private void upToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The tree child and the MarkerId entry move by the same step, so both keep one order.
            int istart = treeView1.SelectedNode.Parent.Nodes.IndexOf(treeView1.SelectedNode);
            // The group's root index, which is also its index in chromosomes.
            int ichrstart = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);
            if (istart > 0)
            {
                TreeNode tempnode = treeView1.SelectedNode;
                treeView1.Nodes[ichrstart].Nodes.RemoveAt(istart);
                treeView1.Nodes[ichrstart].Nodes.Insert(istart - 1, tempnode);
                int tempint = linkageMap.chromosomes[ichrstart].MarkerId[istart];
                linkageMap.chromosomes[ichrstart].MarkerId.RemoveAt(istart);
                linkageMap.chromosomes[ichrstart].MarkerId.Insert(istart - 1, tempint);
                // MarkerNames is rebuilt from the reordered ids with GetNames, rather than moved
                // by the same step.
                linkageMap.chromosomes[ichrstart].MarkerNames = linkageMap.GetNames(linkageMap.chromosomes[ichrstart].MarkerId);
                isChangeGroup = true;
                outEventType = 2;
                outEventMessage = string.Empty;
                EventOut(this, new EventArgs());
            }
        }

        //marker下移
        private void downToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            int istart = treeView1.SelectedNode.Parent.Nodes.IndexOf(treeView1.SelectedNode);
            int ichrstart = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);
            // The last marker cannot move down.
            if (istart < treeView1.Nodes[ichrstart].Nodes.Count - 1)
            {
                TreeNode tempnode = treeView1.SelectedNode;
                treeView1.Nodes[ichrstart].Nodes.RemoveAt(istart);
                treeView1.Nodes[ichrstart].Nodes.Insert(istart + 1, tempnode);
                int tempint = linkageMap.chromosomes[ichrstart].MarkerId[istart];
                linkageMap.chromosomes[ichrstart].MarkerId.RemoveAt(istart);
                linkageMap.chromosomes[ichrstart].MarkerId.Insert(istart + 1, tempint);
                linkageMap.chromosomes[ichrstart].MarkerNames = linkageMap.GetNames(linkageMap.chromosomes[ichrstart].MarkerId);
                isChangeGroup = true;
                outEventType = 2;
                outEventMessage = string.Empty;
                EventOut(this, new EventArgs());
            }
        }

        //移动marker到组
        private void moveToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // Items use each root's Text, such as Group3[4] or a chromosome name. There is one
            // item per root, so an item's index is the root's index.
            moveToolStripMenuItem.DropDownItems.Clear();
            int gnum = treeView1.Nodes.Count;
            for (int i = 0; i < gnum; i++)
            {
                moveToolStripMenuItem.DropDownItems.Add(treeView1.Nodes[i].Text);
            }
        }

        /// <summary>
        /// State 3 moves the marker to the end of the chosen group. The target is redrawn first,
        /// and the source too when it is a different group.
        /// </summary>
        private void moveToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The marker id comes from the child's Name. GroupMarkerMove takes the target as the
            // 1-based group number gro + 1.
            int localMarkerID = Convert.ToInt32(treeView1.SelectedNode.Name);
            int startID = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);
            int gro = moveToolStripMenuItem.DropDownItems.IndexOf(e.ClickedItem);
            int moveID = localMarkerID;
            int targeID = gro + 1;
            int state = 3;
            linkageMap.GroupMarkerMove(moveID, targeID, state);
            showChromosomeOne(gro, ref linkageMap.chromosomes, ref treeView1, true);
            // When the target is the marker's own group, one redraw covers both.
            if (startID != gro)
            {
                showChromosomeOne(startID, ref linkageMap.chromosomes, ref treeView1, true);
            }
            showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }

        /// <summary>
        /// The marker leaves the group's MarkerId and joins the unlinked list; the root is then
        /// rebuilt from the chromosome.
        /// </summary>
        private void unlinkToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // The parent root's index, and then the child's position, which must equal the
            // marker's position in MarkerId.
            int startID = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);
            int markID = treeView1.Nodes[startID].Nodes.IndexOf(treeView1.SelectedNode);
            int moveID = linkageMap.chromosomes[startID].MarkerId[markID];
            linkageMap.chromosomes[startID].MarkerId.RemoveAt(markID);
            linkageMap.chromosomes[startID].MarkerNames.RemoveAt(markID);
            linkageMap.unlinkedMarkers.Add(moveID);
            // The child is removed here, and showChromosomeOne then clears and rebuilds the root
            // from the updated lists anyway.
            treeView1.Nodes[startID].Nodes.RemoveAt(markID);
            showChromosomeOne(startID, ref linkageMap.chromosomes, ref treeView1, true);
            showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
            showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }

        /// <summary>
        /// Same as Unlink for one marker, except that the marker joins delMarkers and the deleted
        /// root is redrawn.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int startID = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);
            int markID = treeView1.Nodes[startID].Nodes.IndexOf(treeView1.SelectedNode);
            int moveID = linkageMap.chromosomes[startID].MarkerId[markID];
            linkageMap.chromosomes[startID].MarkerId.RemoveAt(markID);
            linkageMap.chromosomes[startID].MarkerNames.RemoveAt(markID);
            linkageMap.delMarkers.Add(moveID);
            treeView1.Nodes[startID].Nodes.RemoveAt(markID);
            showChromosomeOne(startID, ref linkageMap.chromosomes, ref treeView1, true);
            showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
            showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }

        //根据连锁群上移
        private void upToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Up on a chromosome root. It works like the group-root Up, except that the entry is
            // removed by reference.
            int istart = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            if (istart > 0)
            {
                ChrData tempChr = linkageMap.chromosomes[istart];
                linkageMap.chromosomes.Remove(tempChr);
                linkageMap.chromosomes.Insert(istart - 1, tempChr);
                TreeNode tempnode = treeView1.SelectedNode;
                treeView1.Nodes.RemoveAt(istart);
                treeView1.Nodes.Insert(istart - 1, tempnode);
                if (linkageMap.chromosomes[istart - 1].Stepnum <= 1)
                {
                    treeView1.Nodes[istart - 1].Name = "Group" + (istart).ToString();
                    treeView1.Nodes[istart - 1].Text = treeView1.Nodes[istart - 1].Name + "[" + treeView1.Nodes[istart - 1].Nodes.Count + "]";
                }
                if (linkageMap.chromosomes[istart].Stepnum <= 1)
                {
                    treeView1.Nodes[istart].Name = "Group" + (istart + 1).ToString();
                    treeView1.Nodes[istart].Text = treeView1.Nodes[istart].Name + "[" + treeView1.Nodes[istart].Nodes.Count + "]";
                }
                showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
                isChangeGroup = true;
                outEventType = 2;
                outEventMessage = string.Empty;
                EventOut(this, new EventArgs());
            }
        }

        //根据连锁群下移
        private void downToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Down on a chromosome root, with the same swap and relabeling rules as Up.
            int istart = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            if (istart < treeView1.Nodes.Count - 1)
            {
                ChrData tempChr = linkageMap.chromosomes[istart];
                linkageMap.chromosomes.Remove(tempChr);
                linkageMap.chromosomes.Insert(istart + 1, tempChr);
                TreeNode tempnode = treeView1.SelectedNode;
                treeView1.Nodes.RemoveAt(istart);
                treeView1.Nodes.Insert(istart + 1, tempnode);
                if (linkageMap.chromosomes[istart + 1].Stepnum <= 1)
                {
                    treeView1.Nodes[istart + 1].Name = "Group" + (istart + 2).ToString();
                    treeView1.Nodes[istart + 1].Text = treeView1.Nodes[istart + 1].Name + "[" + treeView1.Nodes[istart + 1].Nodes.Count + "]";
                }
                if (linkageMap.chromosomes[istart].Stepnum <= 1)
                {
                    treeView1.Nodes[istart].Name = "Group" + (istart + 1).ToString();
                    treeView1.Nodes[istart].Text = treeView1.Nodes[istart].Name + "[" + treeView1.Nodes[istart].Nodes.Count + "]";
                }
                showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
                isChangeGroup = true;
                outEventType = 2;
                outEventMessage = string.Empty;
                EventOut(this, new EventArgs());
            }
        }

        //增加新组
        private void newChromosomeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Even from a chromosome root, this adds an empty unordered group at the end.
            addNewGroup();
        }

        /// <summary>
        /// Unlink on a chromosome root. All of its markers go to unlinkedMarkers, and the
        /// chromosome with its distances is dropped.
        /// </summary>
        private void unlinkToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            int istart = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            ChrData tempChr = linkageMap.chromosomes[istart];
            for (int i = 0; i < tempChr.MarkerId.Count; i++)
            {
                linkageMap.unlinkedMarkers.Add(tempChr.MarkerId[i]);
            }
            linkageMap.chromosomes.RemoveAt(istart);
            treeView1.Nodes.RemoveAt(istart);
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                if (linkageMap.chromosomes[i].Stepnum <= 1)
                {
                    treeView1.Nodes[i].Name = "Group" + (i + 1).ToString();
                    treeView1.Nodes[i].Text = "Group" + (i + 1).ToString() + "[" + treeView1.Nodes[i].Nodes.Count + "]";
                }
            }
            showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
            showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }

        /// <summary>
        /// Delete on a chromosome root. All of its markers go to delMarkers, and the chromosome is
        /// dropped.
        /// </summary>
        private void deleteChromosomeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int istart = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            ChrData tempChr = linkageMap.chromosomes[istart];
            for (int i = 0; i < tempChr.MarkerId.Count; i++)
            {
                linkageMap.delMarkers.Add(tempChr.MarkerId[i]);
            }
            linkageMap.chromosomes.RemoveAt(istart);
            treeView1.Nodes.RemoveAt(istart);
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                if (linkageMap.chromosomes[i].Stepnum <= 1)
                {
                    treeView1.Nodes[i].Name = "Group" + (i + 1).ToString();
                    treeView1.Nodes[i].Text = "Group" + (i + 1).ToString() + "[" + treeView1.Nodes[i].Nodes.Count + "]";
                }
            }
            showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
            showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }
        //单连锁群排序
        private void orderToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Event type 4 is raised before single-group ordering starts.
            this.outEventType = 4;
            this.outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
            // Runs the single-group path of Ordering on this chromosome's index.
            int istart = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            Ordering(istart);
        }

        /// <summary>
        /// A type 4 notice first, then Rippling on this root's index, which skips groups that are
        /// not ordered.
        /// </summary>
        private void ripplingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.outEventType = 4;
            this.outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
            int istart = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            Rippling(istart);
        }

        /// <summary>
        /// Only opens the edit box. BeforeLabelEdit decides whether editing may start, and
        /// AfterLabelEdit stores the name.
        /// </summary>
        private void renameToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            treeView1.SelectedNode.BeginEdit();
        }

        private void invertMarkersToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            int istart = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            int count = treeView1.Nodes[istart].Nodes.Count;
            // GroupReverse works on the chromosome at this root's index, and the root is then
            // rebuilt from it.
            linkageMap.GroupReverse(istart);
            showChromosomeOne(istart, ref linkageMap.chromosomes, ref treeView1, true);
            isChangeGroup = true;
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }

        /// <summary>
        /// An empty chromosome gets a placeholder marker (id 1, name NULL, distance 0) before
        /// plotting. It is added to the chromosome that linkageMap holds, so it stays after the
        /// plot window opens.
        /// </summary>
        private void linkageMapToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // SelectedNode.Index is the root's position among the roots, which is the same as its
            // index in chromosomes.
            ChrData chr = linkageMap.chromosomes[treeView1.SelectedNode.Index];
            // The map file's SpaceType is copied onto the chromosome before plotting.
            chr.SpaceType = linkageMap.mapFile.markerSpaceType;

            if (chr.MarkerId.Count == 0)
            {
                chr.MarkerId.Clear();
                chr.MarkerNames.Clear();
                chr.Dis.Clear();
                chr.MarkerId.Add(1);
                chr.MarkerNames.Add("NULL");
                chr.Dis.Add(0);
            }
            FormPlotLinkageMap formPlotLinkageMap = new FormPlotLinkageMap(chr);
            formPlotLinkageMap.Show();
        }

        /// <summary>
        /// Splits an ordered chromosome at the largest value from GetInterval. Markers before pos
        /// go to &lt;name&gt;a and the rest to &lt;name&gt;b, whose distances are shifted so its
        /// first marker sits at 0. Distances 0, 5, 30, 32 with pos 2 give 0, 5 and 0, 2. Groups
        /// with fewer than two markers are left alone.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // count is the root's child count, which showChromosomes makes equal to
            // MarkerNames.Count.
            int istart = treeView1.Nodes.IndexOf(treeView1.SelectedNode);
            int count = treeView1.Nodes[istart].Nodes.Count;
            if (count <= 1)
            {
                return;
            }
            // The position of the largest value in a becomes the split index pos, and Dis[pos]
            // becomes the b half's zero.
            List<double> a = linkageMap.GetInterval(linkageMap.chromosomes[istart].Dis);
            double max = 0;
            int pos = 0;
            for (int i = 0; i < a.Count; i++)
            {
                // The strict comparison keeps the first of equal largest values. If no value is
                // above 0, pos stays 0 and the a half is empty.
                if (max < a[i])
                {
                    max = a[i];
                    pos = i;
                }
            }

            // The name suffix, spacing fields, Stepnum and Attribute are copied, so both halves
            // stay ordered chromosomes with Tags after the redraw.
            ChrData chr1 = new ChrData();
            chr1.ChrName = linkageMap.chromosomes[istart].ChrName + "a";
            chr1.SpaceType = linkageMap.chromosomes[istart].SpaceType;
            chr1.SpaceUnit = linkageMap.chromosomes[istart].SpaceUnit;
            chr1.Stepnum = linkageMap.chromosomes[istart].Stepnum;
            chr1.Attribute = linkageMap.chromosomes[istart].Attribute;

            for (int i = 0; i < pos; i++)
            {
                chr1.MarkerId.Add(linkageMap.chromosomes[istart].MarkerId[i]);
                chr1.MarkerNames.Add(linkageMap.chromosomes[istart].MarkerNames[i]);
                chr1.Dis.Add(linkageMap.chromosomes[istart].Dis[i]);
            }
            ChrData chr2 = new ChrData();
            chr2.ChrName = linkageMap.chromosomes[istart].ChrName + "b";
            chr2.SpaceType = linkageMap.chromosomes[istart].SpaceType;
            chr2.SpaceUnit = linkageMap.chromosomes[istart].SpaceUnit;
            chr2.Stepnum = linkageMap.chromosomes[istart].Stepnum;
            chr2.Attribute = linkageMap.chromosomes[istart].Attribute;
            // t0 is the distance of the b half's first marker. It is taken off every distance in
            // that half.
            double t0 = linkageMap.chromosomes[istart].Dis[pos];
            for (int i = pos; i < count; i++)
            {
                chr2.MarkerId.Add(linkageMap.chromosomes[istart].MarkerId[i]);
                chr2.MarkerNames.Add(linkageMap.chromosomes[istart].MarkerNames[i]);
                chr2.Dis.Add(linkageMap.chromosomes[istart].Dis[i] - t0);
            }
            // The original is replaced at its index by the a half, with the b half right after it,
            // so later chromosomes move down by one.
            linkageMap.chromosomes.RemoveAt(istart);
            linkageMap.chromosomes.Insert(istart, chr1);
            linkageMap.chromosomes.Insert(istart + 1, chr2);
            // The whole tree is redrawn, because a root was added and every later index moved.
            showChromosomes(ref linkageMap.chromosomes, ref treeView1);
            showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }

        private void upToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // The parent root's index, and then the marker's position under it.
            int chrsta = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);
            int markersta = treeView1.SelectedNode.Parent.Nodes.IndexOf(treeView1.SelectedNode);
            // The first marker cannot move up; state 1 moves one step up.
            if (markersta > 0)
            {
                int moveID = linkageMap.chromosomes[chrsta].MarkerId[markersta];
                // GroupMarkerMove takes the group as a 1-based number, so 1 is added to the root
                // index.
                int targeID = chrsta + 1;
                int state = 1;
                linkageMap.GroupMarkerMove(moveID, targeID, state);
                showChromosomeOne(chrsta, ref linkageMap.chromosomes, ref treeView1, true);
                isChangeGroup = true;
                outEventType = 2;
                outEventMessage = string.Empty;
                EventOut(this, new EventArgs());
            }
        }

        private void downToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Same lookup as Up, used for the one-step move down.
            int chrsta = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);
            int markersta = treeView1.SelectedNode.Parent.Nodes.IndexOf(treeView1.SelectedNode);
            // The last marker cannot move down; state 2 moves one step down.
            if (markersta < linkageMap.chromosomes[chrsta].MarkerId.Count - 1)
            {
                int moveID = linkageMap.chromosomes[chrsta].MarkerId[markersta];
                int targeID = chrsta + 1;
                int state = 2;
                linkageMap.GroupMarkerMove(moveID, targeID, state);
                showChromosomeOne(chrsta, ref linkageMap.chromosomes, ref treeView1, true);
                isChangeGroup = true;
                outEventType = 2;
                outEventMessage = string.Empty;
                EventOut(this, new EventArgs());
            }
        }

        //移动marker到组
        private void moveToToolStripMenuItem2_MouseEnter(object sender, EventArgs e)
        {
            // Move End to list for chromosome markers, with one item per root.
            moveToToolStripMenuItem2.DropDownItems.Clear();
            int gnum = treeView1.Nodes.Count;
            for (int i = 0; i < gnum; i++)
            {
                moveToToolStripMenuItem2.DropDownItems.Add(treeView1.Nodes[i].Text);
            }
        }

        private void moveToToolStripMenuItem2_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Same as the group-marker version: state 3 appends to the chosen group, then the
            // target is redrawn, and the source too when it differs.
            int localMarkerID = Convert.ToInt32(treeView1.SelectedNode.Name);
            int startID = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);
            int gro = moveToToolStripMenuItem2.DropDownItems.IndexOf(e.ClickedItem);
            int moveID = localMarkerID;
            int targeID = gro + 1;
            int state = 3;
            linkageMap.GroupMarkerMove(moveID, targeID, state);
            showChromosomeOne(gro, ref linkageMap.chromosomes, ref treeView1, true);
            if (startID != gro)
            {
                showChromosomeOne(startID, ref linkageMap.chromosomes, ref treeView1, true);
            }
            showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }

        /// <summary>
        /// Roots without a Tag are unordered groups. Their items are hidden rather than left out,
        /// so an item's index still equals its root's index.
        /// </summary>
        private void tryToolStripMenuItem2_MouseEnter(object sender, EventArgs e)
        {
            int startID = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);
            tryToolStripMenuItem2.DropDownItems.Clear();
            int gnum = treeView1.Nodes.Count;
            for (int i = 0; i < gnum; i++)
            {
                tryToolStripMenuItem2.DropDownItems.Add(treeView1.Nodes[i].Text);
                if (treeView1.Nodes[i].Tag == null)
                {
                    tryToolStripMenuItem2.DropDownItems[i].Visible = false;
                }
            }
        }

        private void tryToolStripMenuItem2_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int localMarkerID = Convert.ToInt32(treeView1.SelectedNode.Name);
            int startID = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);
            int gro = tryToolStripMenuItem2.DropDownItems.IndexOf(e.ClickedItem);
            int moveID = localMarkerID;
            int targeID = gro + 1;
            // State 4 with the 1-based target. Only ordered chromosomes can be picked, because the
            // other items are hidden.
            int state = 4;
            linkageMap.GroupMarkerMove(moveID, targeID, state);
            // The target is redrawn first, then the source when it is a different root.
            showChromosomeOne(gro, ref linkageMap.chromosomes, ref treeView1, true);
            if (startID != gro)
            {
                showChromosomeOne(startID, ref linkageMap.chromosomes, ref treeView1, true);
            }
            showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }

        private void unlinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int startID = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);
            int markID = treeView1.Nodes[startID].Nodes.IndexOf(treeView1.SelectedNode);
            int moveID = linkageMap.chromosomes[startID].MarkerId[markID];
            // The target is one past the last group, and this handler then refreshes the unlinked
            // list. The delete handler below uses two past the last and refreshes the deleted
            // list.
            int targeID = linkageMap.chromosomes.Count + 1;
            int state = 3;
            linkageMap.GroupMarkerMove(moveID, targeID, state);
            // Only the source root and the unlinked root are redrawn, because no group gained the
            // marker.
            showChromosomeOne(startID, ref linkageMap.chromosomes, ref treeView1, true);
            showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
            showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }

        private void deleteToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            int startID = treeView1.Nodes.IndexOf(treeView1.SelectedNode.Parent);
            int markID = treeView1.Nodes[startID].Nodes.IndexOf(treeView1.SelectedNode);
            int moveID = linkageMap.chromosomes[startID].MarkerId[markID];
            // Two past the last group selects the deleted list in GroupMarkerMove, as the comment
            // above the unlink handler describes.
            int targeID = linkageMap.chromosomes.Count + 2;
            int state = 3;
            linkageMap.GroupMarkerMove(moveID, targeID, state);
            showChromosomeOne(startID, ref linkageMap.chromosomes, ref treeView1, true);
            showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
            showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }

        /// <summary>
        /// One item per root, so an unlinked marker can go to a group or to a chromosome.
        /// </summary>
        private void linkToToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            linkToToolStripMenuItem.DropDownItems.Clear();
            int gnum = treeView1.Nodes.Count;
            for (int i = 0; i < gnum; i++)
            {
                linkToToolStripMenuItem.DropDownItems.Add(treeView1.Nodes[i].Text);
            }
        }

        /// <summary>
        /// The marker comes from the unlinked root, treeView2.Nodes[0], so only the target group
        /// and the unlinked list are redrawn.
        /// </summary>
        private void linkToToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Unlinked children carry the marker id in Name.
            int localMarkerID = Convert.ToInt32(treeView2.SelectedNode.Name);
            int startID = treeView2.Nodes[0].Nodes.IndexOf(treeView2.SelectedNode);
            int gro = linkToToolStripMenuItem.DropDownItems.IndexOf(e.ClickedItem);
            int moveID = localMarkerID;
            int targeID = gro + 1;
            int state = 3;
            linkageMap.GroupMarkerMove(moveID, targeID, state);
            showChromosomeOne(gro, ref linkageMap.chromosomes, ref treeView1, true);
            showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
            showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }

        /// <summary>
        /// The unlinked-marker Try list offers only roots with a Tag and hides the rest, keeping
        /// item and root indexes equal.
        /// </summary>
        private void tryToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            tryToolStripMenuItem.DropDownItems.Clear();
            int gnum = treeView1.Nodes.Count;
            for (int i = 0; i < gnum; i++)
            {
                tryToolStripMenuItem.DropDownItems.Add(treeView1.Nodes[i].Text);
                if (treeView1.Nodes[i].Tag == null)
                {
                    tryToolStripMenuItem.DropDownItems[i].Visible = false;
                }
            }
        }

        private void tryToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int localMarkerID = Convert.ToInt32(treeView2.SelectedNode.Name);
            int startID = treeView2.Nodes[0].Nodes.IndexOf(treeView2.SelectedNode);
            int gro = tryToolStripMenuItem.DropDownItems.IndexOf(e.ClickedItem);
            int moveID = localMarkerID;
            int targeID = gro + 1;
            // State 4 into the chosen ordered chromosome, then the target root and the unlinked
            // list are redrawn.
            int state = 4;
            linkageMap.GroupMarkerMove(moveID, targeID, state);
            showChromosomeOne(gro, ref linkageMap.chromosomes, ref treeView1, true);
            showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
            showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }

        private void deleteToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            int localMarkerID = Convert.ToInt32(treeView2.SelectedNode.Name);
            // List.Remove drops only the first occurrence of the id.
            linkageMap.unlinkedMarkers.Remove(localMarkerID);
            // The id is appended to the end of delMarkers.
            linkageMap.delMarkers.Add(localMarkerID);
            showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
            showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
            showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }

        /// <summary>
        /// Move End to list for deleted markers, with one item per root.
        /// </summary>
        private void toolStripMenuItem2_MouseEnter(object sender, EventArgs e)
        {
            toolStripMenuItem2.DropDownItems.Clear();
            int gnum = treeView1.Nodes.Count;
            for (int i = 0; i < gnum; i++)
            {
                toolStripMenuItem2.DropDownItems.Add(treeView1.Nodes[i].Text);
            }
        }

        private void toolStripMenuItem2_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The marker comes from the DeletedMarkers root, so the deleted list is redrawn
            // instead of the unlinked one.
            int localMarkerID = Convert.ToInt32(treeView2.SelectedNode.Name);
            int startID = treeView2.Nodes[1].Nodes.IndexOf(treeView2.SelectedNode);
            int gro = toolStripMenuItem2.DropDownItems.IndexOf(e.ClickedItem);
            int moveID = localMarkerID;
            int targeID = gro + 1;
            int state = 3;
            linkageMap.GroupMarkerMove(moveID, targeID, state);
            showChromosomeOne(gro, ref linkageMap.chromosomes, ref treeView1, true);
            showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
            showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }

        /// <summary>
        /// Try list for deleted markers, with roots that have no Tag hidden.
        /// </summary>
        private void toolStripMenuItem3_MouseEnter(object sender, EventArgs e)
        {
            toolStripMenuItem3.DropDownItems.Clear();
            int gnum = treeView1.Nodes.Count;
            for (int i = 0; i < gnum; i++)
            {
                toolStripMenuItem3.DropDownItems.Add(treeView1.Nodes[i].Text);
                if (treeView1.Nodes[i].Tag == null)
                {
                    toolStripMenuItem3.DropDownItems[i].Visible = false;
                }
            }
        }

        private void toolStripMenuItem3_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int localMarkerID = Convert.ToInt32(treeView2.SelectedNode.Name);
            int startID = treeView2.Nodes[1].Nodes.IndexOf(treeView2.SelectedNode);
            int gro = toolStripMenuItem3.DropDownItems.IndexOf(e.ClickedItem);
            int moveID = localMarkerID;
            int targeID = gro + 1;
            // State 4 with the 1-based target, taking the marker out of the deleted list.
            int state = 4;
            linkageMap.GroupMarkerMove(moveID, targeID, state);
            showChromosomeOne(gro, ref linkageMap.chromosomes, ref treeView1, true);
            showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
            showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }

        private void unlinkToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            int localMarkerID = Convert.ToInt32(treeView2.SelectedNode.Name);
            // The id is appended to unlinkedMarkers, and its first occurrence is dropped from
            // delMarkers.
            linkageMap.unlinkedMarkers.Add(localMarkerID);
            linkageMap.delMarkers.Remove(localMarkerID);
            showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
            showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
            showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
            isChangeGroup = true;
            outEventType = 2;
            outEventMessage = string.Empty;
            EventOut(this, new EventArgs());
        }

        /// <summary>
        /// Remembers the row for the Anchor to menu. The table menu exists only before grouping.
        /// RowIndex is -1 on the header row, and the menu handlers reject that value.
        /// </summary>
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            dataNumRow = e.RowIndex;
            if (genomeStatus == 0)
            {
                // Swapping the menu on each press keeps Anchor to away once groups exist. Before
                // any press, the designer's menu is attached.
                dataGridView1.ContextMenuStrip = contextMenuStripDataTable;
            }
            else
            {
                dataGridView1.ContextMenuStrip = null;
            }
        }

        private void moveToToolStripMenuItem1_MouseEnter(object sender, EventArgs e)
        {
            moveToToolStripMenuItem1.DropDownItems.Clear();
            // Targets are offered only for a marker whose anchor column is 0, so the table cannot
            // anchor a marker twice. One item per root keeps item index equal to anchor index,
            // which is why roots with a Tag are added disabled rather than omitted.
            if (dataNumRow >= 0 && genomeStatus == 0)
            {
                // Column 2 is the anchor number written by showALLMarkerTypeanchor. Only 0,
                // meaning unanchored, gets any items.
                int ID = Convert.ToInt32(dataGridView1.Rows[dataNumRow].Cells[2].Value);
                if (ID == 0)
                {
                    int gnum = treeView1.Nodes.Count;
                    for (int i = 0; i < gnum; i++)
                    {
                        if (treeView1.Nodes[i].Tag != null)
                        {
                            moveToToolStripMenuItem1.DropDownItems.Add(treeView1.Nodes[i].Text);
                            moveToToolStripMenuItem1.DropDownItems[i].Enabled = false;
                        }
                        else
                        {
                            moveToToolStripMenuItem1.DropDownItems.Add(treeView1.Nodes[i].Name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The marker is added as a child and to anchorID together, and only the target anchor is
        /// renumbered.
        /// </summary>
        private void moveToToolStripMenuItem1_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (dataNumRow >= 0 && genomeStatus == 0)
            {
                // Column 0 is the marker id, and column 1, the marker name, becomes the child's
                // text.
                int markid = Convert.ToInt32(dataGridView1.Rows[dataNumRow].Cells[0].Value);
                int gro = moveToToolStripMenuItem1.DropDownItems.IndexOf(e.ClickedItem);
                TreeNode child = new TreeNode();
                child.ContextMenuStrip = contextMenuStripAnchorMarker;
                child.Name = markid.ToString();
                child.Text = dataGridView1.Rows[dataNumRow].Cells[1].Value.ToString();
                // The child is appended at the end of the chosen root.
                treeView1.Nodes[gro].Nodes.Add(child);
                treeView1.Nodes[gro].Expand();

                treeView1.Nodes[gro].Name = "Anchor" + (gro + 1).ToString();
                treeView1.Nodes[gro].Text = "Anchor" + (gro + 1).ToString() + "[" + treeView1.Nodes[gro].Nodes.Count + "]";
                // anchorID gets the id at its end, matching the child added at the end of the
                // root, so positions still line up.
                linkageMap.anchorID[gro].Add(markid);
                showALLMarkerTypeanchor(linkageMap.mapFile.markerNames, linkageMap.anchorID, ref dataGridView1);
                isChangeAnchor = true;
            }
        }

        private void treeView1_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // Expand state is saved in the group file, so a collapse marks that file changed.
            // Before grouping this state is not saved.
            if (genomeStatus >= 1)
            {
                isChangeGroup = true;
            }
        }

        /// <summary>
        /// Same rule as AfterCollapse: from status 1 on, expanding marks the group file changed.
        /// </summary>
        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (genomeStatus >= 1)
            {
                isChangeGroup = true;
            }
        }

        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Label is null when the edit ends without a change. The edited node is replaced by a
            // clone whose text is then set from ChrName, so the tree shows the stored name whether
            // the edit was accepted or refused. A name is trimmed, must not be empty, and must
            // differ from every other ordered chromosome.
            if (e.Label != null)
            {
                // The position of the edited root. Only roots reach this point, because
                // BeforeLabelEdit refuses every other node.
                int starind = treeView1.Nodes.IndexOf(e.Node);
                TreeNode tempNode = (TreeNode)e.Node.Clone();
                string name = e.Label.Trim();
                // EndEdit(true) cancels the edit box before the node is removed and its clone put
                // back.
                e.Node.EndEdit(true);
                e.Node.Remove();
                treeView1.Nodes.Insert(starind, tempNode);
                if (name != string.Empty)
                {
                    bool existname = false;
                    for (int i = 0; i < linkageMap.chromosomes.Count; i++)
                    {
                        if (i != starind)
                        {
                            // Only roots with a Tag, which are ordered chromosomes, count as
                            // duplicates.
                            if((treeView1.Nodes[i].Tag!=null)&&(name == linkageMap.chromosomes[i].ChrName))
                            {
                                existname = true;
                            }
                        }
                    }
                    if (existname)
                    {
                        MessageBox.Show("Duplicated chromosome name!", appName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Cancelling leaves ChrName unchanged, and the text set below shows the
                        // stored name.
                        e.CancelEdit = true;
                    }
                    else
                    {
                        // Only ChrName changes. The chromosome keeps its place, Stepnum and
                        // distances.
                        linkageMap.chromosomes[starind].ChrName = name;
                        isChangeGroup = true;
                    }
                }
                else
                {
                    MessageBox.Show("Invalid chromosome name!", appName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.CancelEdit = true;
                }
                // The root now at starind is the clone, so its text and Tag are set here from the
                // stored chromosome.
                treeView1.Nodes[starind].Text = linkageMap.chromosomes[starind].ChrName;
                treeView1.Nodes[starind].Tag = linkageMap.chromosomes[starind];
            }
        }

        /// <summary>
        /// Runs before the edit box opens, and setting CancelEdit stops editing from starting.
        /// </summary>
        private void treeView1_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Only ordered chromosome roots, the ones with a Tag, may be renamed. Markers, for
            // which IndexOf gives -1, and unordered groups are refused.
            int starind = treeView1.Nodes.IndexOf(e.Node);
            if (starind != -1)
            {
                if (treeView1.Nodes[starind].Tag == null)
                {
                    e.CancelEdit = true;
                    return;
                }
            }
            else
            {
                e.CancelEdit = true;
            }
        }

        private void treeView1_DragDrop(object sender, DragEventArgs e)
        {
            // The payload is the TreeNode that treeView1_ItemDrag passed to DoDragDrop.
            TreeNode moveNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
            Point pt;
            // Drop coordinates arrive in screen space and are converted to the tree's client space
            // for GetNodeAt.
            pt = ((TreeView)(sender)).PointToClient(new Point(e.X, e.Y));
            TreeNode targeNode = treeView1.GetNodeAt(pt);
            // Dropping on empty space, where there is no node under the pointer, does nothing.
            if (targeNode != null)
            {
                // A node with a parent and no children is a marker, so the dragged marker takes
                // its position. Anything else, including an empty group root, appends with targeID
                // -1.
                if ((targeNode.Parent != null) && (targeNode.Nodes.Count == 0))
                {
                    MoveGroupMarker(moveNode.Parent.Index, targeNode.Parent.Index, moveNode.Index, targeNode.Index);
                }
                else
                {
                    MoveGroupMarker(moveNode.Parent.Index, targeNode.Index, moveNode.Index, -1);
                }
            }
        }

        /// <summary>
        /// A TreeNode payload gets the Move effect, and any other data gets no drop.
        /// </summary>
        private void treeView1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Sets the same effect as DragEnter on every move over the tree.
        /// </summary>
        private void treeView1_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                e.Effect = DragDropEffects.Move;
                Point pt;
                pt = ((TreeView)(sender)).PointToClient(new Point(e.X, e.Y));
                TreeNode targeNode = treeView1.GetNodeAt(pt);
                // Selecting the node under the pointer during the drag highlights the drop target.
                treeView1.SelectedNode = targeNode;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-click does not move the TreeView selection by itself. Selecting here makes
            // the context-menu handlers act on the node that was clicked.
            treeView1.SelectedNode = treeView1.GetNodeAt(e.X, e.Y);
        }

        /// <summary>
        /// A click with any button selects the clicked node, so the menus act on that node.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            treeView1.SelectedNode = e.Node;
            return;
        }

        private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only level-1 nodes (markers) start a drag with the left button, so DragDrop can use
            // moveNode.Parent without a null check.
            if (treeView1.SelectedNode.Level == 1 && e.Button == MouseButtons.Left)
            {
                // The level test reads SelectedNode, which treeView1_MouseDown has just set to the
                // node under the pointer. The payload is the dragged TreeNode itself.
                this.DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }

        //targeID=-1 表示目标组的末端
        private void MoveGroupMarker(int movegroupID, int targegroupID, int moveID, int targeID)
        {
            // Status 0 edits anchorID, status 1 edits MarkerId, and status 2 or more goes through
            // GroupMarkerMove. In the first two branches the list entry and the tree child are
            // removed and inserted at the same indexes, so position j in the list stays position j
            // under the root.
            if (genomeStatus == 0)
            {
                // The marker id is read before any removal, from the same position as the dragged
                // child.
                int movemarkerid = linkageMap.anchorID[movegroupID][moveID];
                // The node is cloned before the original is removed so that the copy can be
                // inserted at the target.
                TreeNode tempnode = (TreeNode)treeView1.Nodes[movegroupID].Nodes[moveID].Clone();
                if (movegroupID == targegroupID)
                {
                    //Type0.Type1
                    if (targeID != -1)
                    {
                        // moveID equal to targeID matches neither branch, so nothing moves and
                        // only the labels and grid are refreshed.
                        if (moveID > targeID)
                        {
                            linkageMap.anchorID[movegroupID].RemoveAt(moveID);
                            treeView1.Nodes[movegroupID].Nodes.RemoveAt(moveID);
                            linkageMap.anchorID[targegroupID].Insert(targeID, movemarkerid);
                            treeView1.Nodes[targegroupID].Nodes.Insert(targeID, tempnode);
                            treeView1.SelectedNode = (TreeNode)(treeView1.Nodes[targegroupID].Nodes[targeID]);
                        }
                        else if (moveID < targeID)
                        {
                            linkageMap.anchorID[movegroupID].RemoveAt(moveID);
                            treeView1.Nodes[movegroupID].Nodes.RemoveAt(moveID);
                            // Removing the marker first shifts every later index down by one, so
                            // the insert uses targeID - 1. A marker moved from 1 onto 4 ends at
                            // index 3, just above the marker it was dropped on.
                            linkageMap.anchorID[targegroupID].Insert(targeID - 1, movemarkerid);
                            treeView1.Nodes[targegroupID].Nodes.Insert(targeID - 1, tempnode);
                            treeView1.SelectedNode = (TreeNode)(treeView1.Nodes[targegroupID].Nodes[targeID - 1]);
                        }
                    }                        //Type2
                    else
                    {
                        // A drop on the marker's own root appends it to the end of the same
                        // anchor.
                        linkageMap.anchorID[movegroupID].RemoveAt(moveID);
                        treeView1.Nodes[movegroupID].Nodes.RemoveAt(moveID);
                        linkageMap.anchorID[targegroupID].Add(movemarkerid);
                        treeView1.Nodes[targegroupID].Nodes.Add(tempnode);
                        treeView1.SelectedNode = (TreeNode)(treeView1.Nodes[targegroupID].Nodes[treeView1.Nodes[targegroupID].Nodes.Count - 1]); ;
                    }
                }
                else//Type 3
                {
                    // Across anchors no index shift is needed, because the removal is from a
                    // different list. The marker lands just above the one it was dropped on.
                    if (targeID != -1)
                    {
                        linkageMap.anchorID[movegroupID].RemoveAt(moveID);
                        treeView1.Nodes[movegroupID].Nodes.RemoveAt(moveID);
                        linkageMap.anchorID[targegroupID].Insert(targeID, movemarkerid);
                        treeView1.Nodes[targegroupID].Nodes.Insert(targeID, tempnode);
                        treeView1.SelectedNode = (TreeNode)(treeView1.Nodes[targegroupID].Nodes[targeID]);
                    }
                    else
                    {
                        linkageMap.anchorID[movegroupID].RemoveAt(moveID);
                        treeView1.Nodes[movegroupID].Nodes.RemoveAt(moveID);
                        linkageMap.anchorID[targegroupID].Add(movemarkerid);
                        treeView1.Nodes[targegroupID].Nodes.Add(tempnode);
                        treeView1.SelectedNode = (TreeNode)(treeView1.Nodes[targegroupID].Nodes[treeView1.Nodes[targegroupID].Nodes.Count - 1]); ;
                    }
                }
                // Both root texts get fresh counts from their Names.
                treeView1.Nodes[movegroupID].Text = treeView1.Nodes[movegroupID].Name + "[" + treeView1.Nodes[movegroupID].Nodes.Count + "]";
                treeView1.Nodes[targegroupID].Text = treeView1.Nodes[targegroupID].Name + "[" + treeView1.Nodes[targegroupID].Nodes.Count + "]";
                treeView1.Nodes[movegroupID].Expand();
                treeView1.Nodes[targegroupID].Expand();
                // Grid column 2 is redrawn, because a marker may have changed anchor.
                showALLMarkerTypeanchor(linkageMap.mapFile.markerNames, linkageMap.anchorID, ref dataGridView1);
                isChangeAnchor = true;
            }
            else if (genomeStatus == 1)
            {
                // The same splice as at status 0, applied to MarkerId. MarkerNames is rebuilt
                // afterwards, and Dis is not touched.
                int movemarkerid = linkageMap.chromosomes[movegroupID].MarkerId[moveID];
                TreeNode tempnode = (TreeNode)treeView1.Nodes[movegroupID].Nodes[moveID].Clone();
                if (movegroupID == targegroupID)
                {
                    //Type0.Type1
                    if (targeID != -1)
                    {
                        if (moveID > targeID)
                        {
                            linkageMap.chromosomes[movegroupID].MarkerId.RemoveAt(moveID);
                            treeView1.Nodes[movegroupID].Nodes.RemoveAt(moveID);
                            linkageMap.chromosomes[targegroupID].MarkerId.Insert(targeID, movemarkerid);
                            treeView1.Nodes[targegroupID].Nodes.Insert(targeID, tempnode);
                            treeView1.SelectedNode = (TreeNode)(treeView1.Nodes[targegroupID].Nodes[targeID]);
                        }
                        else if (moveID < targeID)
                        {
                            linkageMap.chromosomes[movegroupID].MarkerId.RemoveAt(moveID);
                            treeView1.Nodes[movegroupID].Nodes.RemoveAt(moveID);
                            linkageMap.chromosomes[targegroupID].MarkerId.Insert(targeID - 1, movemarkerid);
                            treeView1.Nodes[targegroupID].Nodes.Insert(targeID - 1, tempnode);
                            treeView1.SelectedNode = (TreeNode)(treeView1.Nodes[targegroupID].Nodes[targeID - 1]);
                        }
                    }
                    //Type2
                    else
                    {
                        linkageMap.chromosomes[movegroupID].MarkerId.RemoveAt(moveID);
                        treeView1.Nodes[movegroupID].Nodes.RemoveAt(moveID);
                        linkageMap.chromosomes[targegroupID].MarkerId.Add(movemarkerid);
                        treeView1.Nodes[targegroupID].Nodes.Add(tempnode);
                        treeView1.SelectedNode = (TreeNode)(treeView1.Nodes[targegroupID].Nodes[treeView1.Nodes[targegroupID].Nodes.Count - 1]); ;
                    }
                }
                else//Type 3
                {
                    if (targeID != -1)
                    {
                        linkageMap.chromosomes[movegroupID].MarkerId.RemoveAt(moveID);
                        treeView1.Nodes[movegroupID].Nodes.RemoveAt(moveID);
                        linkageMap.chromosomes[targegroupID].MarkerId.Insert(targeID, movemarkerid);
                        treeView1.Nodes[targegroupID].Nodes.Insert(targeID, tempnode);
                        treeView1.SelectedNode = (TreeNode)(treeView1.Nodes[targegroupID].Nodes[targeID]);
                    }
                    else
                    {
                        linkageMap.chromosomes[movegroupID].MarkerId.RemoveAt(moveID);
                        treeView1.Nodes[movegroupID].Nodes.RemoveAt(moveID);
                        linkageMap.chromosomes[targegroupID].MarkerId.Add(movemarkerid);
                        treeView1.Nodes[targegroupID].Nodes.Add(tempnode);
                        treeView1.SelectedNode = (TreeNode)(treeView1.Nodes[targegroupID].Nodes[treeView1.Nodes[targegroupID].Nodes.Count - 1]); ;
                    }
                }
                // GetNames rebuilds both name lists from the moved ids, so the names follow
                // MarkerId.
                linkageMap.chromosomes[movegroupID].MarkerNames = linkageMap.GetNames(linkageMap.chromosomes[movegroupID].MarkerId);
                linkageMap.chromosomes[targegroupID].MarkerNames = linkageMap.GetNames(linkageMap.chromosomes[targegroupID].MarkerId);
                treeView1.Nodes[movegroupID].Text = treeView1.Nodes[movegroupID].Name + "[" + treeView1.Nodes[movegroupID].Nodes.Count + "]";
                treeView1.Nodes[targegroupID].Text = treeView1.Nodes[targegroupID].Name + "[" + treeView1.Nodes[targegroupID].Nodes.Count + "]";
                treeView1.Nodes[movegroupID].Expand();
                treeView1.Nodes[targegroupID].Expand();
                showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
                isChangeGroup = true;
            }
            else if (genomeStatus >= 2)
            {
                // Once groups are ordered, markers are not spliced into MarkerId directly as in
                // the branches above. Every move goes through GroupMarkerMove, one step per call,
                // where state 1 is one step up, state 2 one step down and state 3 appends to the
                // end of a group.
                int movemarkerid = linkageMap.chromosomes[movegroupID].MarkerId[moveID];
                // starPos counts the one-step moves, and targetPos holds the GroupMarkerMove state
                // used for each of them.
                int starPos = 0;
                int targetPos = 0;
                if (movegroupID == targegroupID)
                {
                    //Type0.Type1
                    if (targeID != -1)
                    {
                        // When moveID equals targeID, neither branch runs and starPos stays 0, so
                        // the loop below does nothing and only the redraw happens.
                        if (moveID > targeID)
                        {
                            // Dragging up within a group works like this: a marker at index 5
                            // dropped on the marker at index 2 gives starPos 3, so three up-steps
                            // leave it at index 2.
                            starPos = moveID - targeID;
                            targetPos = 1;
                        }
                        else if (moveID < targeID)
                        {
                            starPos = targeID - moveID;
                            targetPos = 2;
                        }
                    }
                    else //Type2
                    {
                        // A drop on the group root walks the marker to the end. With 10 markers
                        // and moveID 3 that is 10 - 1 - 3 = 6 down-steps, ending at index 9.
                        starPos = linkageMap.chromosomes[movegroupID].MarkerId.Count - 1 - moveID;
                        targetPos = 2;
                    }
                    for (int i = 0; i < starPos; i++)
                    {
                        // targegroupID is a 0-based tree index, but GroupMarkerMove takes the
                        // group as 1-based.
                        linkageMap.GroupMarkerMove(movemarkerid, targegroupID + 1, targetPos);
                    }
                    showChromosomeOne(targegroupID, ref linkageMap.chromosomes, ref treeView1, true);
                }
                else//Type 3
                {
                    int type = 3;
                    // The marker is first appended to the end of the target group. The up-steps
                    // below then walk it back to the drop position.
                    linkageMap.GroupMarkerMove(movemarkerid, targegroupID + 1, type);
                    if (targeID != -1)
                    {
                        int stap = 0;
                        int ttype = 1;
                        // Count here already includes the appended marker. For example, a target
                        // with 5 markers has 6 after the append, with the new one at index 5;
                        // dropped on index 2 this gives 6 - 1 - 2 = 3 up-steps.
                        stap = linkageMap.chromosomes[targegroupID].MarkerId.Count - 1 - targeID;
                        for (int i = 0; i < stap; i++)
                        {
                            linkageMap.GroupMarkerMove(movemarkerid, targegroupID + 1, ttype);
                        }
                    }
                    // The source is redrawn before the target. Both roots stay at their indexes,
                    // because no chromosome was added or removed.
                    showChromosomeOne(movegroupID, ref linkageMap.chromosomes, ref treeView1, true);
                    showChromosomeOne(targegroupID, ref linkageMap.chromosomes, ref treeView1, true);
                }
                // Column 3 is redrawn, because the marker may now be in a different group.
                showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
                isChangeGroup = true;
            }

        }

        /// <summary>
        /// Selects the clicked node, so the lower tree's menus act on it.
        /// </summary>
        private void treeView2_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            treeView2.SelectedNode = e.Node;
            return;
        }

        /// <summary>
        /// The expand state of the two lower roots is saved in the group file, so from status 1 on
        /// these events mark that file changed.
        /// </summary>
        private void treeView2_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (genomeStatus >= 1)
            {
                isChangeGroup = true;
            }
        }

        private void treeView2_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (genomeStatus >= 1)
            {
                isChangeGroup = true;
            }
        }

        /// <summary>
        /// Selects the node under the pointer before the menu opens, as treeView1_MouseDown does.
        /// Empty space clears the selection.
        /// </summary>
        private void treeView2_MouseDown(object sender, MouseEventArgs e)
        {
            treeView2.SelectedNode = treeView2.GetNodeAt(e.X, e.Y);
            return;
        }

        private void deleteToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Only the UnlinkedMarkers root has this menu. All unlinked markers move to the
            // deleted list.
            if (treeView2.SelectedNode.Name == treeView2.Nodes[0].Name)
            {
                // The ids are appended to delMarkers in unlinked order, and then the unlinked list
                // is emptied.
                List<int> alllinked = new List<int>(linkageMap.unlinkedMarkers);
                linkageMap.delMarkers.AddRange(alllinked);
                linkageMap.unlinkedMarkers.Clear();
                showUnlinkedMarkers(linkageMap.mapFile.markerNames, linkageMap.unlinkedMarkers, ref treeView2);
                showDelMarkers(linkageMap.mapFile.markerNames, linkageMap.delMarkers, ref treeView2);
                showALLMarkerType(linkageMap.mapFile.markerNames, linkageMap.chromosomes, ref dataGridView1);
                isChangeGroup = true;
                outEventType = 2;
                outEventMessage = string.Empty;
                EventOut(this, new EventArgs());
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer container, and with it the menus, when disposing is true, then
        /// disposes the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid fills the left panel, and the right panel is split
        /// horizontally with treeView1 above and treeView2 below. treeView2 gets its two fixed
        /// roots here, UnlinkedMarkers with the Delete-all menu and DeletedMarkers with none.
        /// treeView1 allows drops and label editing, and its background menu is
        /// contextMenuStripLinked. Each menu item is wired to its handler, except
        /// tryToolStripMenuItem1, which has none and starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            TreeNode treeNode1 = new TreeNode("UnlinkedMarkers[0]");
            TreeNode treeNode2 = new TreeNode("DeletedMarkers[0]");
            this.contextMenuStripDel = new ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem3 = new ToolStripMenuItem();
            this.splitContainer1 = new SplitContainer();
            this.groupBox1 = new GroupBox();
            this.dataGridView1 = new DataGridView();
            this.contextMenuStripDataTable = new ContextMenuStrip(this.components);
            this.moveToToolStripMenuItem1 = new ToolStripMenuItem();
            this.groupBox2 = new GroupBox();
            this.splitContainer2 = new SplitContainer();
            this.treeView1 = new TreeView();
            this.contextMenuStripLinked = new ContextMenuStrip(this.components);
            this.newGroupToolStripMenuItem1 = new ToolStripMenuItem();
            this.treeView2 = new TreeView();
            this.contextMenuStripGroup = new ContextMenuStrip(this.components);
            this.upToolStripMenuItem = new ToolStripMenuItem();
            this.downToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.orderToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.unlinkToolStripMenuItem2 = new ToolStripMenuItem();
            this.removeToolStripMenuItem = new ToolStripMenuItem();
            this.newGroupToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStripGroupMarker = new ContextMenuStrip(this.components);
            this.upToolStripMenuItem1 = new ToolStripMenuItem();
            this.downToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.moveToolStripMenuItem = new ToolStripMenuItem();
            this.tryToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.unlinkToolStripMenuItem4 = new ToolStripMenuItem();
            this.deleteToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStripChromosome = new ContextMenuStrip(this.components);
            this.upToolStripMenuItem2 = new ToolStripMenuItem();
            this.downToolStripMenuItem2 = new ToolStripMenuItem();
            this.invertMarkersToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.renameToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.orderToolStripMenuItem1 = new ToolStripMenuItem();
            this.ripplingToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.unlinkToolStripMenuItem1 = new ToolStripMenuItem();
            this.deleteChromosomeToolStripMenuItem = new ToolStripMenuItem();
            this.newChromosomeToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.linkageMapToolStripMenuItem1 = new ToolStripMenuItem();
            this.contextMenuStripChrMarker = new ContextMenuStrip(this.components);
            this.upToolStripMenuItem3 = new ToolStripMenuItem();
            this.downToolStripMenuItem3 = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.moveToToolStripMenuItem2 = new ToolStripMenuItem();
            this.tryToolStripMenuItem2 = new ToolStripMenuItem();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.unlinkToolStripMenuItem = new ToolStripMenuItem();
            this.deleteToolStripMenuItem2 = new ToolStripMenuItem();
            this.contextMenuStripAnchor = new ContextMenuStrip(this.components);
            this.upToolStripMenuItem4 = new ToolStripMenuItem();
            this.downToolStripMenuItem4 = new ToolStripMenuItem();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.deleteGroupToolStripMenuItem = new ToolStripMenuItem();
            this.newGroupToolStripMenuItem2 = new ToolStripMenuItem();
            this.contextMenuStripAnchorMarker = new ContextMenuStrip(this.components);
            this.moveToToolStripMenuItem = new ToolStripMenuItem();
            this.deleteToolStripMenuItem1 = new ToolStripMenuItem();
            this.contextMenuStripUnlinkedMarkers = new ContextMenuStrip(this.components);
            this.linkToToolStripMenuItem = new ToolStripMenuItem();
            this.tryToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.deleteToolStripMenuItem4 = new ToolStripMenuItem();
            this.contextMenuStripDeletedMarkers = new ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripMenuItem();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.unlinkToolStripMenuItem3 = new ToolStripMenuItem();
            this.contextMenuStripDel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStripDataTable.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.contextMenuStripLinked.SuspendLayout();
            this.contextMenuStripGroup.SuspendLayout();
            this.contextMenuStripGroupMarker.SuspendLayout();
            this.contextMenuStripChromosome.SuspendLayout();
            this.contextMenuStripChrMarker.SuspendLayout();
            this.contextMenuStripAnchor.SuspendLayout();
            this.contextMenuStripAnchorMarker.SuspendLayout();
            this.contextMenuStripUnlinkedMarkers.SuspendLayout();
            this.contextMenuStripDeletedMarkers.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripDel
            // 
            this.contextMenuStripDel.Items.AddRange(new ToolStripItem[] {
            this.deleteToolStripMenuItem3});
            this.contextMenuStripDel.Name = "contextMenuStrip1";
            this.contextMenuStripDel.Size = new Size(114, 26);
            // 
            // deleteToolStripMenuItem3
            // 
            this.deleteToolStripMenuItem3.Name = "deleteToolStripMenuItem3";
            this.deleteToolStripMenuItem3.Size = new Size(113, 22);
            this.deleteToolStripMenuItem3.Text = "Delete";
            this.deleteToolStripMenuItem3.Click += new System.EventHandler(this.deleteToolStripMenuItem3_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Margin = new Padding(3, 4, 3, 4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Size = new Size(759, 570);
            this.splitContainer1.SplitterDistance = 457;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Margin = new Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 4, 3, 4);
            this.groupBox1.Size = new Size(457, 570);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Marker Information";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowDrop = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.contextMenuStripDataTable;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(3, 18);
            this.dataGridView1.Margin = new Padding(3, 4, 3, 4);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 40;
            dataGridViewCellStyle3.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new Size(451, 548);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
            // 
            // contextMenuStripDataTable
            // 
            this.contextMenuStripDataTable.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripDataTable.Items.AddRange(new ToolStripItem[] {
            this.moveToToolStripMenuItem1});
            this.contextMenuStripDataTable.Name = "contextMenuStripDataTable";
            this.contextMenuStripDataTable.Size = new Size(126, 26);
            // 
            // moveToToolStripMenuItem1
            // 
            this.moveToToolStripMenuItem1.Name = "moveToToolStripMenuItem1";
            this.moveToToolStripMenuItem1.Size = new Size(125, 22);
            this.moveToToolStripMenuItem1.Text = "Anchor to";
            this.moveToToolStripMenuItem1.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.moveToToolStripMenuItem1_DropDownItemClicked);
            this.moveToToolStripMenuItem1.MouseEnter += new System.EventHandler(this.moveToToolStripMenuItem1_MouseEnter);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.splitContainer2);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new Point(0, 0);
            this.groupBox2.Margin = new Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(3, 4, 3, 4);
            this.groupBox2.Size = new Size(297, 570);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Group";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(3, 18);
            this.splitContainer2.Margin = new Padding(3, 4, 3, 4);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.treeView1);
            this.splitContainer2.Panel2.Controls.Add(this.treeView2);
            this.splitContainer2.Size = new Size(291, 548);
            this.splitContainer2.SplitterDistance = 373;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.ContextMenuStrip = this.contextMenuStripLinked;
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.treeView1.HotTracking = true;
            this.treeView1.Indent = 35;
            this.treeView1.ItemHeight = 20;
            this.treeView1.LabelEdit = true;
            this.treeView1.Location = new Point(0, 0);
            this.treeView1.Margin = new Padding(3, 4, 3, 4);
            this.treeView1.Name = "treeView1";
            this.treeView1.ShowNodeToolTips = true;
            this.treeView1.Size = new Size(291, 373);
            this.treeView1.TabIndex = 0;
            this.treeView1.BeforeLabelEdit += new NodeLabelEditEventHandler(this.treeView1_BeforeLabelEdit);
            this.treeView1.AfterLabelEdit += new NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.AfterCollapse += new TreeViewEventHandler(this.treeView1_AfterCollapse);
            this.treeView1.AfterExpand += new TreeViewEventHandler(this.treeView1_AfterExpand);
            this.treeView1.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            this.treeView1.DragDrop += new DragEventHandler(this.treeView1_DragDrop);
            this.treeView1.DragEnter += new DragEventHandler(this.treeView1_DragEnter);
            this.treeView1.DragOver += new DragEventHandler(this.treeView1_DragOver);
            this.treeView1.MouseDown += new MouseEventHandler(this.treeView1_MouseDown);
            // 
            // contextMenuStripLinked
            // 
            this.contextMenuStripLinked.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripLinked.Items.AddRange(new ToolStripItem[] {
            this.newGroupToolStripMenuItem1});
            this.contextMenuStripLinked.Name = "contextMenuStripLinked";
            this.contextMenuStripLinked.Size = new Size(153, 48);
            this.contextMenuStripLinked.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripLinked_Opening);
            // 
            // newGroupToolStripMenuItem1
            // 
            this.newGroupToolStripMenuItem1.Name = "newGroupToolStripMenuItem1";
            this.newGroupToolStripMenuItem1.Size = new Size(136, 22);
            this.newGroupToolStripMenuItem1.Text = "New Group";
            this.newGroupToolStripMenuItem1.Click += new System.EventHandler(this.newGroupToolStripMenuItem1_Click);
            // 
            // treeView2
            // 
            this.treeView2.Dock = DockStyle.Fill;
            this.treeView2.Location = new Point(0, 0);
            this.treeView2.Margin = new Padding(3, 4, 3, 4);
            this.treeView2.Name = "treeView2";
            treeNode1.ContextMenuStrip = this.contextMenuStripDel;
            treeNode1.Name = "UnlinkedMarkers";
            treeNode1.Text = "UnlinkedMarkers[0]";
            treeNode2.Name = "DeletedMarkers";
            treeNode2.Text = "DeletedMarkers[0]";
            this.treeView2.Nodes.AddRange(new TreeNode[] {
            treeNode1,
            treeNode2});
            this.treeView2.Size = new Size(291, 170);
            this.treeView2.TabIndex = 0;
            this.treeView2.AfterCollapse += new TreeViewEventHandler(this.treeView2_AfterCollapse);
            this.treeView2.AfterExpand += new TreeViewEventHandler(this.treeView2_AfterExpand);
            this.treeView2.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeView2_NodeMouseClick);
            this.treeView2.MouseDown += new MouseEventHandler(this.treeView2_MouseDown);
            // 
            // contextMenuStripGroup
            // 
            this.contextMenuStripGroup.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripGroup.Items.AddRange(new ToolStripItem[] {
            this.upToolStripMenuItem,
            this.downToolStripMenuItem,
            this.toolStripSeparator1,
            this.orderToolStripMenuItem,
            this.toolStripSeparator9,
            this.unlinkToolStripMenuItem2,
            this.removeToolStripMenuItem,
            this.newGroupToolStripMenuItem});
            this.contextMenuStripGroup.Name = "contextMenuStripGroup";
            this.contextMenuStripGroup.Size = new Size(137, 148);
            // 
            // upToolStripMenuItem
            // 
            this.upToolStripMenuItem.Name = "upToolStripMenuItem";
            this.upToolStripMenuItem.Size = new Size(136, 22);
            this.upToolStripMenuItem.Text = "Up";
            this.upToolStripMenuItem.Click += new System.EventHandler(this.upToolStripMenuItem_Click);
            // 
            // downToolStripMenuItem
            // 
            this.downToolStripMenuItem.Name = "downToolStripMenuItem";
            this.downToolStripMenuItem.Size = new Size(136, 22);
            this.downToolStripMenuItem.Text = "Down";
            this.downToolStripMenuItem.Click += new System.EventHandler(this.downToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(133, 6);
            // 
            // orderToolStripMenuItem
            // 
            this.orderToolStripMenuItem.Name = "orderToolStripMenuItem";
            this.orderToolStripMenuItem.Size = new Size(136, 22);
            this.orderToolStripMenuItem.Text = "Ordering";
            this.orderToolStripMenuItem.Click += new System.EventHandler(this.orderToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(133, 6);
            // 
            // unlinkToolStripMenuItem2
            // 
            this.unlinkToolStripMenuItem2.Name = "unlinkToolStripMenuItem2";
            this.unlinkToolStripMenuItem2.Size = new Size(136, 22);
            this.unlinkToolStripMenuItem2.Text = "Unlink";
            this.unlinkToolStripMenuItem2.Click += new System.EventHandler(this.unlinkToolStripMenuItem2_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new Size(136, 22);
            this.removeToolStripMenuItem.Text = "Delete";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // newGroupToolStripMenuItem
            // 
            this.newGroupToolStripMenuItem.Name = "newGroupToolStripMenuItem";
            this.newGroupToolStripMenuItem.Size = new Size(136, 22);
            this.newGroupToolStripMenuItem.Text = "New Group";
            this.newGroupToolStripMenuItem.Click += new System.EventHandler(this.newGroupToolStripMenuItem_Click);
            // 
            // contextMenuStripGroupMarker
            // 
            this.contextMenuStripGroupMarker.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripGroupMarker.Items.AddRange(new ToolStripItem[] {
            this.upToolStripMenuItem1,
            this.downToolStripMenuItem1,
            this.toolStripSeparator3,
            this.moveToolStripMenuItem,
            this.tryToolStripMenuItem1,
            this.toolStripSeparator10,
            this.unlinkToolStripMenuItem4,
            this.deleteToolStripMenuItem});
            this.contextMenuStripGroupMarker.Name = "contextMenuStripMarker";
            this.contextMenuStripGroupMarker.Size = new Size(141, 148);
            // 
            // upToolStripMenuItem1
            // 
            this.upToolStripMenuItem1.Name = "upToolStripMenuItem1";
            this.upToolStripMenuItem1.Size = new Size(152, 22);
            this.upToolStripMenuItem1.Text = "Up";
            this.upToolStripMenuItem1.Click += new System.EventHandler(this.upToolStripMenuItem1_Click);
            // 
            // downToolStripMenuItem1
            // 
            this.downToolStripMenuItem1.Name = "downToolStripMenuItem1";
            this.downToolStripMenuItem1.Size = new Size(152, 22);
            this.downToolStripMenuItem1.Text = "Down";
            this.downToolStripMenuItem1.Click += new System.EventHandler(this.downToolStripMenuItem1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(149, 6);
            // 
            // moveToolStripMenuItem
            // 
            this.moveToolStripMenuItem.Name = "moveToolStripMenuItem";
            this.moveToolStripMenuItem.Size = new Size(152, 22);
            this.moveToolStripMenuItem.Text = "Move End to";
            this.moveToolStripMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.moveToolStripMenuItem_DropDownItemClicked);
            this.moveToolStripMenuItem.MouseEnter += new System.EventHandler(this.moveToolStripMenuItem_MouseEnter);
            // 
            // tryToolStripMenuItem1
            // 
            this.tryToolStripMenuItem1.Name = "tryToolStripMenuItem1";
            this.tryToolStripMenuItem1.Size = new Size(152, 22);
            this.tryToolStripMenuItem1.Text = "Try";
            this.tryToolStripMenuItem1.Visible = false;
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(149, 6);
            // 
            // unlinkToolStripMenuItem4
            // 
            this.unlinkToolStripMenuItem4.Name = "unlinkToolStripMenuItem4";
            this.unlinkToolStripMenuItem4.Size = new Size(152, 22);
            this.unlinkToolStripMenuItem4.Text = "Unlink";
            this.unlinkToolStripMenuItem4.Click += new System.EventHandler(this.unlinkToolStripMenuItem4_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new Size(152, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // contextMenuStripChromosome
            // 
            this.contextMenuStripChromosome.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripChromosome.Items.AddRange(new ToolStripItem[] {
            this.upToolStripMenuItem2,
            this.downToolStripMenuItem2,
            this.invertMarkersToolStripMenuItem1,
            this.toolStripMenuItem1,
            this.renameToolStripMenuItem1,
            this.toolStripSeparator4,
            this.orderToolStripMenuItem1,
            this.ripplingToolStripMenuItem,
            this.toolStripSeparator5,
            this.unlinkToolStripMenuItem1,
            this.deleteChromosomeToolStripMenuItem,
            this.newChromosomeToolStripMenuItem,
            this.toolStripSeparator2,
            this.linkageMapToolStripMenuItem1});
            this.contextMenuStripChromosome.Name = "contextMenuStripGroup2";
            this.contextMenuStripChromosome.Size = new Size(145, 264);
            // 
            // upToolStripMenuItem2
            // 
            this.upToolStripMenuItem2.Name = "upToolStripMenuItem2";
            this.upToolStripMenuItem2.Size = new Size(144, 22);
            this.upToolStripMenuItem2.Text = "Up";
            this.upToolStripMenuItem2.Click += new System.EventHandler(this.upToolStripMenuItem2_Click);
            // 
            // downToolStripMenuItem2
            // 
            this.downToolStripMenuItem2.Name = "downToolStripMenuItem2";
            this.downToolStripMenuItem2.Size = new Size(144, 22);
            this.downToolStripMenuItem2.Text = "Down";
            this.downToolStripMenuItem2.Click += new System.EventHandler(this.downToolStripMenuItem2_Click);
            // 
            // invertMarkersToolStripMenuItem1
            // 
            this.invertMarkersToolStripMenuItem1.Name = "invertMarkersToolStripMenuItem1";
            this.invertMarkersToolStripMenuItem1.Size = new Size(144, 22);
            this.invertMarkersToolStripMenuItem1.Text = "Reverse";
            this.invertMarkersToolStripMenuItem1.Click += new System.EventHandler(this.invertMarkersToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(144, 22);
            this.toolStripMenuItem1.Text = "Split to Two";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // renameToolStripMenuItem1
            // 
            this.renameToolStripMenuItem1.Name = "renameToolStripMenuItem1";
            this.renameToolStripMenuItem1.Size = new Size(144, 22);
            this.renameToolStripMenuItem1.Text = "Rename";
            this.renameToolStripMenuItem1.Click += new System.EventHandler(this.renameToolStripMenuItem1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(141, 6);
            // 
            // orderToolStripMenuItem1
            // 
            this.orderToolStripMenuItem1.Name = "orderToolStripMenuItem1";
            this.orderToolStripMenuItem1.Size = new Size(144, 22);
            this.orderToolStripMenuItem1.Text = "Ordering";
            this.orderToolStripMenuItem1.Click += new System.EventHandler(this.orderToolStripMenuItem1_Click);
            // 
            // ripplingToolStripMenuItem
            // 
            this.ripplingToolStripMenuItem.Name = "ripplingToolStripMenuItem";
            this.ripplingToolStripMenuItem.Size = new Size(144, 22);
            this.ripplingToolStripMenuItem.Text = "Rippling";
            this.ripplingToolStripMenuItem.Click += new System.EventHandler(this.ripplingToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(141, 6);
            // 
            // unlinkToolStripMenuItem1
            // 
            this.unlinkToolStripMenuItem1.Name = "unlinkToolStripMenuItem1";
            this.unlinkToolStripMenuItem1.Size = new Size(144, 22);
            this.unlinkToolStripMenuItem1.Text = "Unlink";
            this.unlinkToolStripMenuItem1.Click += new System.EventHandler(this.unlinkToolStripMenuItem1_Click);
            // 
            // deleteChromosomeToolStripMenuItem
            // 
            this.deleteChromosomeToolStripMenuItem.Name = "deleteChromosomeToolStripMenuItem";
            this.deleteChromosomeToolStripMenuItem.Size = new Size(144, 22);
            this.deleteChromosomeToolStripMenuItem.Text = "Delete";
            this.deleteChromosomeToolStripMenuItem.Click += new System.EventHandler(this.deleteChromosomeToolStripMenuItem_Click);
            // 
            // newChromosomeToolStripMenuItem
            // 
            this.newChromosomeToolStripMenuItem.Name = "newChromosomeToolStripMenuItem";
            this.newChromosomeToolStripMenuItem.Size = new Size(144, 22);
            this.newChromosomeToolStripMenuItem.Text = "New Group";
            this.newChromosomeToolStripMenuItem.Click += new System.EventHandler(this.newChromosomeToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(141, 6);
            // 
            // linkageMapToolStripMenuItem1
            // 
            this.linkageMapToolStripMenuItem1.Name = "linkageMapToolStripMenuItem1";
            this.linkageMapToolStripMenuItem1.Size = new Size(144, 22);
            this.linkageMapToolStripMenuItem1.Text = "Linkage Map";
            this.linkageMapToolStripMenuItem1.Click += new System.EventHandler(this.linkageMapToolStripMenuItem1_Click);
            // 
            // contextMenuStripChrMarker
            // 
            this.contextMenuStripChrMarker.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripChrMarker.Items.AddRange(new ToolStripItem[] {
            this.upToolStripMenuItem3,
            this.downToolStripMenuItem3,
            this.toolStripSeparator6,
            this.moveToToolStripMenuItem2,
            this.tryToolStripMenuItem2,
            this.toolStripSeparator11,
            this.unlinkToolStripMenuItem,
            this.deleteToolStripMenuItem2});
            this.contextMenuStripChrMarker.Name = "contextMenuStripMarker2";
            this.contextMenuStripChrMarker.Size = new Size(141, 148);
            // 
            // upToolStripMenuItem3
            // 
            this.upToolStripMenuItem3.Name = "upToolStripMenuItem3";
            this.upToolStripMenuItem3.Size = new Size(140, 22);
            this.upToolStripMenuItem3.Text = "Up";
            this.upToolStripMenuItem3.Click += new System.EventHandler(this.upToolStripMenuItem3_Click);
            // 
            // downToolStripMenuItem3
            // 
            this.downToolStripMenuItem3.Name = "downToolStripMenuItem3";
            this.downToolStripMenuItem3.Size = new Size(140, 22);
            this.downToolStripMenuItem3.Text = "Down";
            this.downToolStripMenuItem3.Click += new System.EventHandler(this.downToolStripMenuItem3_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(137, 6);
            // 
            // moveToToolStripMenuItem2
            // 
            this.moveToToolStripMenuItem2.Name = "moveToToolStripMenuItem2";
            this.moveToToolStripMenuItem2.Size = new Size(140, 22);
            this.moveToToolStripMenuItem2.Text = "Move End to";
            this.moveToToolStripMenuItem2.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.moveToToolStripMenuItem2_DropDownItemClicked);
            this.moveToToolStripMenuItem2.MouseEnter += new System.EventHandler(this.moveToToolStripMenuItem2_MouseEnter);
            // 
            // tryToolStripMenuItem2
            // 
            this.tryToolStripMenuItem2.Name = "tryToolStripMenuItem2";
            this.tryToolStripMenuItem2.Size = new Size(140, 22);
            this.tryToolStripMenuItem2.Text = "Try";
            this.tryToolStripMenuItem2.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.tryToolStripMenuItem2_DropDownItemClicked);
            this.tryToolStripMenuItem2.MouseEnter += new System.EventHandler(this.tryToolStripMenuItem2_MouseEnter);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new Size(137, 6);
            // 
            // unlinkToolStripMenuItem
            // 
            this.unlinkToolStripMenuItem.Name = "unlinkToolStripMenuItem";
            this.unlinkToolStripMenuItem.Size = new Size(140, 22);
            this.unlinkToolStripMenuItem.Text = "Unlink";
            this.unlinkToolStripMenuItem.Click += new System.EventHandler(this.unlinkToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem2
            // 
            this.deleteToolStripMenuItem2.Name = "deleteToolStripMenuItem2";
            this.deleteToolStripMenuItem2.Size = new Size(140, 22);
            this.deleteToolStripMenuItem2.Text = "Delete";
            this.deleteToolStripMenuItem2.Click += new System.EventHandler(this.deleteToolStripMenuItem2_Click);
            // 
            // contextMenuStripAnchor
            // 
            this.contextMenuStripAnchor.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripAnchor.Items.AddRange(new ToolStripItem[] {
            this.upToolStripMenuItem4,
            this.downToolStripMenuItem4,
            this.toolStripSeparator7,
            this.deleteGroupToolStripMenuItem,
            this.newGroupToolStripMenuItem2});
            this.contextMenuStripAnchor.Name = "contextMenuStrip1";
            this.contextMenuStripAnchor.Size = new Size(137, 98);
            // 
            // upToolStripMenuItem4
            // 
            this.upToolStripMenuItem4.Name = "upToolStripMenuItem4";
            this.upToolStripMenuItem4.Size = new Size(136, 22);
            this.upToolStripMenuItem4.Text = "Up";
            this.upToolStripMenuItem4.Click += new System.EventHandler(this.upToolStripMenuItem4_Click);
            // 
            // downToolStripMenuItem4
            // 
            this.downToolStripMenuItem4.Name = "downToolStripMenuItem4";
            this.downToolStripMenuItem4.Size = new Size(136, 22);
            this.downToolStripMenuItem4.Text = "Down";
            this.downToolStripMenuItem4.Click += new System.EventHandler(this.downToolStripMenuItem4_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(133, 6);
            // 
            // deleteGroupToolStripMenuItem
            // 
            this.deleteGroupToolStripMenuItem.Name = "deleteGroupToolStripMenuItem";
            this.deleteGroupToolStripMenuItem.Size = new Size(136, 22);
            this.deleteGroupToolStripMenuItem.Text = "De-anchor";
            this.deleteGroupToolStripMenuItem.Click += new System.EventHandler(this.deleteGroupToolStripMenuItem_Click);
            // 
            // newGroupToolStripMenuItem2
            // 
            this.newGroupToolStripMenuItem2.Name = "newGroupToolStripMenuItem2";
            this.newGroupToolStripMenuItem2.Size = new Size(136, 22);
            this.newGroupToolStripMenuItem2.Text = "New Group";
            this.newGroupToolStripMenuItem2.Click += new System.EventHandler(this.newGroupToolStripMenuItem2_Click);
            // 
            // contextMenuStripAnchorMarker
            // 
            this.contextMenuStripAnchorMarker.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripAnchorMarker.Items.AddRange(new ToolStripItem[] {
            this.moveToToolStripMenuItem,
            this.deleteToolStripMenuItem1});
            this.contextMenuStripAnchorMarker.Name = "contextMenuStripMarkerAnchor";
            this.contextMenuStripAnchorMarker.Size = new Size(141, 48);
            // 
            // moveToToolStripMenuItem
            // 
            this.moveToToolStripMenuItem.Name = "moveToToolStripMenuItem";
            this.moveToToolStripMenuItem.Size = new Size(140, 22);
            this.moveToToolStripMenuItem.Text = "Move End to";
            this.moveToToolStripMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.moveToToolStripMenuItem_DropDownItemClicked);
            this.moveToToolStripMenuItem.MouseEnter += new System.EventHandler(this.moveToToolStripMenuItem_MouseEnter);
            // 
            // deleteToolStripMenuItem1
            // 
            this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            this.deleteToolStripMenuItem1.Size = new Size(140, 22);
            this.deleteToolStripMenuItem1.Text = "De-Anchor";
            this.deleteToolStripMenuItem1.Click += new System.EventHandler(this.deleteToolStripMenuItem1_Click);
            // 
            // contextMenuStripUnlinkedMarkers
            // 
            this.contextMenuStripUnlinkedMarkers.Items.AddRange(new ToolStripItem[] {
            this.linkToToolStripMenuItem,
            this.tryToolStripMenuItem,
            this.toolStripSeparator8,
            this.deleteToolStripMenuItem4});
            this.contextMenuStripUnlinkedMarkers.Name = "contextMenuStripDel";
            this.contextMenuStripUnlinkedMarkers.Size = new Size(152, 76);
            // 
            // linkToToolStripMenuItem
            // 
            this.linkToToolStripMenuItem.Name = "linkToToolStripMenuItem";
            this.linkToToolStripMenuItem.Size = new Size(151, 22);
            this.linkToToolStripMenuItem.Text = "Move End to";
            this.linkToToolStripMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.linkToToolStripMenuItem_DropDownItemClicked);
            this.linkToToolStripMenuItem.MouseEnter += new System.EventHandler(this.linkToToolStripMenuItem_MouseEnter);
            // 
            // tryToolStripMenuItem
            // 
            this.tryToolStripMenuItem.Name = "tryToolStripMenuItem";
            this.tryToolStripMenuItem.Size = new Size(151, 22);
            this.tryToolStripMenuItem.Text = "Try";
            this.tryToolStripMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.tryToolStripMenuItem_DropDownItemClicked);
            this.tryToolStripMenuItem.MouseEnter += new System.EventHandler(this.tryToolStripMenuItem_MouseEnter);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(148, 6);
            // 
            // deleteToolStripMenuItem4
            // 
            this.deleteToolStripMenuItem4.Name = "deleteToolStripMenuItem4";
            this.deleteToolStripMenuItem4.Size = new Size(151, 22);
            this.deleteToolStripMenuItem4.Text = "Delete";
            this.deleteToolStripMenuItem4.Click += new System.EventHandler(this.deleteToolStripMenuItem4_Click);
            // 
            // contextMenuStripDeletedMarkers
            // 
            this.contextMenuStripDeletedMarkers.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripSeparator12,
            this.unlinkToolStripMenuItem3});
            this.contextMenuStripDeletedMarkers.Name = "contextMenuStripDel";
            this.contextMenuStripDeletedMarkers.Size = new Size(152, 76);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(151, 22);
            this.toolStripMenuItem2.Text = "Move End to";
            this.toolStripMenuItem2.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.toolStripMenuItem2_DropDownItemClicked);
            this.toolStripMenuItem2.MouseEnter += new System.EventHandler(this.toolStripMenuItem2_MouseEnter);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new Size(151, 22);
            this.toolStripMenuItem3.Text = "Try";
            this.toolStripMenuItem3.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.toolStripMenuItem3_DropDownItemClicked);
            this.toolStripMenuItem3.MouseEnter += new System.EventHandler(this.toolStripMenuItem3_MouseEnter);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new Size(148, 6);
            // 
            // unlinkToolStripMenuItem3
            // 
            this.unlinkToolStripMenuItem3.Name = "unlinkToolStripMenuItem3";
            this.unlinkToolStripMenuItem3.Size = new Size(151, 22);
            this.unlinkToolStripMenuItem3.Text = "Unlink";
            this.unlinkToolStripMenuItem3.Click += new System.EventHandler(this.unlinkToolStripMenuItem3_Click);
            // 
            // MAPControlFile
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "MAPControlFile";
            this.Size = new Size(759, 570);
            this.contextMenuStripDel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStripDataTable.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.contextMenuStripLinked.ResumeLayout(false);
            this.contextMenuStripGroup.ResumeLayout(false);
            this.contextMenuStripGroupMarker.ResumeLayout(false);
            this.contextMenuStripChromosome.ResumeLayout(false);
            this.contextMenuStripChrMarker.ResumeLayout(false);
            this.contextMenuStripAnchor.ResumeLayout(false);
            this.contextMenuStripAnchorMarker.ResumeLayout(false);
            this.contextMenuStripUnlinkedMarkers.ResumeLayout(false);
            this.contextMenuStripDeletedMarkers.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
