using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Diagnostics;

namespace ICIM
{
    public class MessageEventArgs : EventArgs
    {
        public string Message = String.Empty;
        public string RunningTime = String.Empty;
        public bool IsError = false;
    }

    /// <summary>
    /// Runs the engine on one input file of a project. The engine and its library are copied from
    /// the Kernel folder into the input's folder, the control file is written there, and the engine
    /// runs as a process with that folder as its working folder. Every event is raised on the thread
    /// that called Start_running when it has a message loop.
    /// </summary>
    public class Running
    {
        public delegate void RunningMessageEventHandler(Running runningIcim, MessageEventArgs e);

        public event RunningMessageEventHandler eventRunningOutputMessage;
        public event RunningMessageEventHandler eventRunningErrorMessage;
        public event RunningMessageEventHandler eventRunningStart;
        public event RunningMessageEventHandler eventRunningExite;
        public event RunningMessageEventHandler eventRunningStop;
        public event RunningMessageEventHandler eventTimeTick;

        public Process DosBox { get; private set; }

        public int numApp;
        public string inputPath;
        public string filePath;
        public string folderFile;
        public string fileName;
        public string fileNameEXE = "ICIMEngine.exe";
        public string fileNameLib = global::ICIM.Properties.Settings.Default.App_fortranLibName;
        public string fileNameMIO = "ICIM.mio";
        public string fileNamePar;
        public string fileNameLog;

        private SynchronizationContext context;
        private System.Windows.Forms.Timer timer;
        private DateTime startTime;

        /// <summary>
        /// inputPathRel is relative to the project, e.g. "BIP\pop1\pop1.bip". The parameter and log
        /// files and the results carry the input's name up to its first '.', as the input's FileBase
        /// names them.
        /// </summary>
        public Running(int numApp, Project project, string inputPathRel)
        {
            this.numApp = numApp;
            this.inputPath = inputPathRel;
            this.filePath = project.GetPathAbs(inputPathRel);
            this.folderFile = Path.GetDirectoryName(filePath);
            this.fileName = Path.GetFileName(filePath);
            string stem = fileName.Remove(fileName.IndexOf('.'));
            this.fileNamePar = stem + ".par";
            this.fileNameLog = stem + ".log";
        }

        public void Start_running()
        {
            context = SynchronizationContext.Current;
            string kernel = ICIMGlobalSetting.GetKernelPath();
            File.Copy(Path.Combine(kernel, fileNameEXE), Path.Combine(folderFile, fileNameEXE), true);
            File.Copy(Path.Combine(kernel, fileNameLib), Path.Combine(folderFile, fileNameLib), true);
            File.WriteAllText(Path.Combine(folderFile, fileNameMIO),
                "software=" + numApp + "\n" +
                "module=" + Path.GetExtension(fileName).TrimStart('.').ToLower() + "\n" +
                "input=" + fileName + "\n" +
                "par=" + fileNamePar + "\n" +
                "log=" + fileNameLog + "\n" +
                "resultsStem=" + Path.GetFileNameWithoutExtension(fileNamePar) + "\n", Encoding.ASCII);

            DosBox = new Process();
            DosBox.StartInfo.FileName = Path.Combine(folderFile, fileNameEXE);
            DosBox.StartInfo.Arguments = fileNameMIO;
            DosBox.StartInfo.WorkingDirectory = folderFile;
            DosBox.StartInfo.UseShellExecute = false;
            DosBox.StartInfo.CreateNoWindow = true;
            DosBox.StartInfo.RedirectStandardOutput = true;
            DosBox.StartInfo.RedirectStandardError = true;
            DosBox.EnableRaisingEvents = true;
            DosBox.OutputDataReceived += (sender, e) => Post(eventRunningOutputMessage, e.Data, false);
            DosBox.ErrorDataReceived += (sender, e) => Post(eventRunningErrorMessage, e.Data, true);
            DosBox.Exited += DosBox_Exited;
            DosBox.Start();
            DosBox.BeginOutputReadLine();
            DosBox.BeginErrorReadLine();

            startTime = DateTime.Now;
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 1000;
            timer.Tick += Timer_Tick;
            timer.Start();
            Raise(eventRunningStart, "Start running: " + filePath);
        }

        /// <summary>
        /// The timer stops before anything else, so no time tick follows the stop event. The exit
        /// event still follows when the killed process has ended.
        /// </summary>
        public void Stop_running()
        {
            StopTimer();
            try
            {
                if (DosBox != null && !DosBox.HasExited)
                    DosBox.Kill();
            }
            catch (InvalidOperationException)
            {
            }
            Raise(eventRunningStop, "Stop running: " + filePath);
        }

        private void StopTimer()
        {
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
                timer = null;
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            MessageEventArgs args = new MessageEventArgs();
            TimeSpan time = DateTime.Now - startTime;
            args.RunningTime = ((int)time.TotalHours).ToString("00") + ":" + time.Minutes.ToString("00") + ":" + time.Seconds.ToString("00");
            if (eventTimeTick != null)
                eventTimeTick(this, args);
        }

        /// <summary>
        /// Raised on a process thread: waiting for the exit here lets the last output lines be
        /// posted before the exit event.
        /// </summary>
        private void DosBox_Exited(object sender, EventArgs e)
        {
            ((Process)sender).WaitForExit();
            Send(state =>
            {
                StopTimer();
                Raise(eventRunningExite, "Exit running: " + filePath);
            });
        }

        private void Post(RunningMessageEventHandler handler, string message, bool isError)
        {
            if (message != null)
                Send(state => Raise(handler, message, isError));
        }

        /// <summary>
        /// Posts to the starting thread's context, in order; with no context (no message loop) the
        /// event is raised on the process thread at once.
        /// </summary>
        private void Send(SendOrPostCallback callback)
        {
            if (context != null)
                context.Post(callback, null);
            else
                callback(null);
        }

        private void Raise(RunningMessageEventHandler handler, string message, bool isError = false)
        {
            MessageEventArgs args = new MessageEventArgs();
            args.Message = message;
            args.IsError = isError;
            if (handler != null)
                handler(this, args);
        }
    }
}
