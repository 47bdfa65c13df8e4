/*
 * Provides a dialog that applies permission operations to a batch of files and folders typed into
 * a text box, one path per line. Each of the three action buttons parses the text into a
 * deduplicated queue in RunACLFiles, sets the GenMode/RestoreMode flags, and starts a 200 ms
 * timer. On each tick the timer handler runs one item through icacls or takeown and advances the
 * progress bar. When the queue is used up, the handler deletes the temporary folder and re-enables
 * the buttons. The form refuses to close while the timer runs, and the queue, counters and mode
 * flags are shared state that only the click handlers and the tick handler change.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
namespace CalveNex {
    /// <summary>
    /// ACLs管理窗体类
    /// 提供对文件和文件夹的ACLs（访问控制列表）的管理功能，包括还原、解锁和生成ACLs文件
    /// </summary>
    public class ACLsManager:Form {
        // 主程序实例引用，用于调用主程序的方法
        private CalveNex calveNex;
        // 控制操作模式：是否为还原模式
       private bool RestoreMode = false;
        // 控制操作模式：是否为生成模式
        private bool GenMode = false;
        // 最大操作数量，用于进度条显示
        private int MaxACL = 0;
        // 当前操作进度值
        private int ACLValue = 0;
        // 批量操作的主文件夹列表
        private ComboBox RunACLFolder = new ComboBox();
        // 批量操作的文件列表
        private ComboBox RunACLFiles = new ComboBox();
        // ACLs文件存放路径，位于程序运行目录下的"Generate ACLs"文件夹
        private string GenACLsPath = Application.StartupPath + "\\Generate ACLs";
        // Windows窗体设计器所创建的组件
        private System.ComponentModel.IContainer components = null;
        // 核心操作结果显示控件
        private TextBox ResultUnACL;
        // ACLs操作结果信息区域
        private GroupBox ACLsOutputInfo;
        // ACLs操作对象指定区域
        private GroupBox ACLsTextGP;
        // 用于输入路径的多行文本框（批量操作）
        private TextBox ACLsCustom;
        // 配置ACLs按钮
        private Button ConfigACLs;
        // 进度条，显示批量操作进度
        private ProgressBar ProgressStateUI;
        // 配置ACLs定时器，用于分批执行操作
        private Timer ConfigACLsTimer;
        // 解锁ACLs按钮
        private Button DeACLs;
        // 关闭按钮
        private Button Exitbum;
        // 生成ACLs按钮
        private Button ACLsGen;
        // 打开ACLs文件夹按钮
        private Button OpenACLsFolder;
        /// <summary>
        /// ACLsManager构造函数
        /// 初始化窗体并设置初始提示信息
        /// </summary>
        /// <param name="calveNex">主程序实例引用</param>
        public ACLsManager(CalveNex calveNex) {
            // This must run first: it creates ConfigACLsTimer and ResultUnACL, and both are used
            // in the next lines, so they would be null before it.
            InitializeComponent();
            // 绑定窗体关闭事件处理程序
            FormClosing += new FormClosingEventHandler(this.ACLsClosing);
            // Tick is wired here rather than in InitializeComponent, so ConfigACLsProgram is the
            // only handler and runs once per 200 ms interval while the timer is enabled.
            ConfigACLsTimer.Tick += new EventHandler(this.ConfigACLsProgram);
            // 保存主程序实例引用
            this.calveNex=calveNex;
            // 显示欢迎信息
            ResultUnACL.AppendText("ACLs Info: Welcome! "+this.Text+"!\r\n");
            // 显示功能说明：Config ACLs
            ResultUnACL.AppendText("【1】Config ACLs: Restore an access control list (ACLs) for files/folders, and after restoration, require TrustedInstaller permission to delete or modify files/folders.\r\n");
            // 显示功能说明：Unlock ACLs
            ResultUnACL.AppendText("【2】Unlock ACLs: Take all permissions of files/folders. Unlock files/folders Protected by TrustedInstaller.\r\n");
            // 显示功能说明：Generate ACLs File
            ResultUnACL.AppendText("【3】Generate ACLs File: Generates an access control list (ACLs) *.aclcm file for a file/folder.\r\n");
        }
        /// <summary>
        /// 设置按钮启用状态的公共方法
        /// 用于在批量操作期间禁用按钮，防止用户重复操作
        /// </summary>
        /// <param name="Status">按钮状态，true为启用，false为禁用</param>
        public void SetButton(bool Status) {
            // 同时设置解锁ACLs按钮和生成ACLs按钮的状态
            DeACLs.Enabled=ACLsGen.Enabled=Status;
            // 查看（ACLs文件夹）的按钮状态在执行操作时保持可用，方便用户查看输出文件
            ConfigACLs.Enabled=Exitbum.Enabled =Status;
        }
        /// <summary>
        /// 窗体关闭事件处理方法
        /// 在关闭窗体前进行一些清理工作和状态检查
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">关闭事件参数</param>
        private void ACLsClosing(object sender, FormClosingEventArgs e) {
            // 如果还在执行批量操作（定时器正在运行），取消关闭操作
            if(ConfigACLsTimer.Enabled) {
                // Closing is blocked for as long as a batch is in progress. The main program's
                // AMDEasyGoUI_Default is called only when the close actually goes ahead.
                e.Cancel=true;
            }else {
                // 调用主程序的方法恢复UI默认状态
                calveNex.AMDEasyGoUI_Default();
            }
        }
        /// <summary>
        /// 还原文件或文件夹的ACLs方法
        /// 使用icacls命令行工具还原指定文件或文件夹的访问控制列表
        /// </summary>
        /// <param name="FileInput">要还原ACLs的文件或文件夹路径</param>
        public void RestoreDLLFolder(string FileInput) {
            // 定义临时存放ACLs信息的位置
            string AclsInfo = "C:\\ProgramData\\awACLManTemp";
            // 如果临时目录不存在，则创建目录
            if(!Directory.Exists("C:\\ProgramData\\awACLManTemp")) {
                // Any failure to create the temporary folder is ignored here. In the file branch,
                // the write that follows is also wrapped, so nothing is written and icacls gets a
                // missing file.
                try {
                    // The same temporary folder is deleted recursively by ConfigACLsProgram after
                    // the last item, whatever the mode, so it is recreated on demand for each
                    // batch.
                    Directory.CreateDirectory("C:\\ProgramData\\awACLManTemp");
                }catch { }
            }
            // 判断输入路径是文件还是文件夹
            if(File.Exists(FileInput)) {
                // 如果是文件，处理文件的还原操作
                string FileName = Path.GetFileName(FileInput);
                // The restore file is named after the item's leaf name, e.g. C:\Tools\x.dll gives
                // x.dll.aclcm. The template's placeholder receives that same name, so the entry
                // inside matches the item being restored.
                string aclsFile = FileName+".aclcm";
                // 获取文件的ACLs信息字符串，使用替换方式将文件名插入到ACL字符串中
                string fileACLs = global::CalveNex.Properties.Resources.ACLsFs.Replace("*k*",FileName);
                // 将ACLs信息写入临时文件
                try {
                    // File.Create overwrites any existing file of the same name. Two inputs with
                    // the same leaf name in different folders reuse one temporary file, each
                    // written and consumed in turn.
                    using(FileStream fs=File.Create(AclsInfo+"\\"+aclsFile)) {
                        // The text is written as little-endian UTF-16 without a byte-order mark.
                        using(StreamWriter sw=new StreamWriter(fs, new UnicodeEncoding(false, false))) {
                            // WriteLine adds a trailing line break after the template text.
                            sw.WriteLine(fileACLs);
                        }
                    }
                }catch { }
                // 构建icacls命令行参数用于还原ACLs
                string CMDCommandInfo = "\""+GetUpperDirectory(FileInput, 1)+"\" /restore \""+AclsInfo+"\\"+aclsFile+"\"";
                // 执行icacls命令还原文件ACLs
                try {
                    // The process is created, run to completion and closed synchronously. Because
                    // this runs on the UI thread from the timer, the form is unresponsive until
                    // icacls exits.
                    Process pcs=new Process();
                    pcs.StartInfo.UseShellExecute=false;
                    pcs.StartInfo.CreateNoWindow=true;
                    pcs.StartInfo.RedirectStandardOutput=true;
                    pcs.StartInfo.RedirectStandardError=true;
                    // icacls is called by its full System32 path rather than looked up through
                    // PATH.
                    pcs.StartInfo.FileName="C:\\Windows\\System32\\icacls.exe";
                    // Trace for C:\Tools\x.dll: the arguments become "C:\Tools" /restore
                    // "C:\ProgramData\awACLManTemp\x.dll.aclcm". icacls applies the entries in the
                    // file to items inside the named parent directory.
                    pcs.StartInfo.Arguments=CMDCommandInfo;
                    pcs.Start();
                    // The exit code is not read, so the message below is appended whether or not
                    // icacls succeeded.
                    pcs.WaitForExit();
                    pcs.Close();
                }catch { }
                // 在输出区域显示操作结果
                ResultUnACL.AppendText("ACLs Info: Restore ["+FileInput+"] file!\r\n");
            }else if(Directory.Exists(FileInput)) {
                // 如果是文件夹，处理文件夹的还原操作
                string DirectoryName = Path.GetFileName(FileInput);
                // A folder is handled like a file: C:\Tools\Sub gives Sub.aclcm, and icacls is
                // pointed at its parent C:\Tools.
                string aclsFile = DirectoryName+".aclcm";
                // 获取文件夹的ACLs信息字符串，使用替换方式将文件夹名插入到ACL字符串中
                string DirACLsInfo = global::CalveNex.Properties.Resources.ACLsFd.Replace("*j*",DirectoryName);
                // 将ACLs信息写入临时文件
                using(FileStream fs=File.Create(AclsInfo+"\\"+aclsFile)) {
                    // This writes in the same UTF-16 format as the file branch, so both templates
                    // reach icacls encoded alike.
                    using(StreamWriter sw=new StreamWriter(fs, new UnicodeEncoding(false, false))) {
                        sw.WriteLine(DirACLsInfo);
                    }
                }
                // 构建icacls命令行参数用于还原ACLs
                string CMDCommandInfo = "\""+GetUpperDirectory(FileInput, 1)+"\" /restore \""+AclsInfo+"\\"+aclsFile+"\"";
                // 执行icacls命令还原文件夹ACLs
                try {
                    // This is the same synchronous icacls run as in the file branch; any exception
                    // from starting it is swallowed.
                    Process pcs=new Process();
                    pcs.StartInfo.UseShellExecute=false;
                    pcs.StartInfo.CreateNoWindow=true;
                    pcs.StartInfo.RedirectStandardOutput=true;
                    pcs.StartInfo.RedirectStandardError=true;
                    pcs.StartInfo.FileName="C:\\Windows\\System32\\icacls.exe";
                    pcs.StartInfo.Arguments=CMDCommandInfo;
                    pcs.Start();
                    pcs.WaitForExit();
                    // The process is closed only after WaitForExit returns, so the restore has
                    // finished before the success line is shown.
                    pcs.Close();
                }catch { }
                // 在输出区域显示操作结果
                ResultUnACL.AppendText("ACLs Info: Restore ["+FileInput+"] folder!\r\n");
            }
        }
        /// <summary>
        /// 生成文件或文件夹的ACLs方法
        /// 将指定文件或文件夹的访问控制列表写入输出目录中的文件，并使用icacls命令行工具按该文件还原
        /// </summary>
        /// <param name="FileInput">要生成ACLs的文件或文件夹路径</param>
        public void GenDLLFolder(string FileInput) {
            // 如果ACLs输出目录不存在，则创建目录
            if(!Directory.Exists(GenACLsPath)) {
                // The output folder lives under the program directory and is never deleted by this
                // class, so generated files persist across batches.
                try {
                    // If creation fails, the File.Create below throws; in the file branch that is
                    // caught and nothing is written.
                    Directory.CreateDirectory(GenACLsPath);
                }catch { }
            }
            // 判断输入路径是文件还是文件夹
            if(File.Exists(FileInput)) {
                // 如果是文件，处理文件的ACLs生成和保存
                string FileName = Path.GetFileName(FileInput);
                // The naming rule is the same as in RestoreDLLFolder, so a generated file carries
                // the same name that method would use in the temporary folder.
                string aclsFile = FileName+".aclcm";
                // 获取文件的ACLs信息字符串，使用替换方式将文件名插入到ACL字符串中
                string fileACLs = global::CalveNex.Properties.Resources.ACLsFs.Replace("*k*",FileName);
                // 将ACLs信息写入指定输出文件
                try {
                    // The same resource template as the restore path is written, but to
                    // GenACLsPath, so the user keeps a copy after the batch ends.
                    using(FileStream fs=File.Create(GenACLsPath+"\\"+aclsFile)) {
                        // The encoding matches RestoreDLLFolder, so a file from this folder can be
                        // used with icacls /restore as it is.
                        using(StreamWriter sw=new StreamWriter(fs, new UnicodeEncoding(false, false))) {
                            sw.WriteLine(fileACLs);
                        }
                    }
                }catch { }
                // 构建icacls命令行参数用于按生成的ACLs文件还原
                string CMDCommandInfo = "\""+GetUpperDirectory(FileInput, 1)+"\" /restore \""+GenACLsPath+"\\"+aclsFile+"\"";
                // 执行icacls命令按生成的ACLs文件还原文件ACLs
                try {
                    // After writing, icacls immediately restores from the kept file, so generating
                    // also applies the template to the item.
                    Process pcs=new Process();
                    pcs.StartInfo.UseShellExecute=false;
                    pcs.StartInfo.CreateNoWindow=true;
                    pcs.StartInfo.RedirectStandardOutput=true;
                    pcs.StartInfo.RedirectStandardError=true;
                    pcs.StartInfo.FileName="C:\\Windows\\System32\\icacls.exe";
                    // The arguments point at the kept file under GenACLsPath instead of the
                    // temporary folder, e.g. "C:\Tools" /restore "<startup>\Generate
                    // ACLs\x.dll.aclcm".
                    pcs.StartInfo.Arguments=CMDCommandInfo;
                    pcs.Start();
                    pcs.WaitForExit();
                    // Close releases the process handle; the output and error streams are
                    // redirected but never read.
                    pcs.Close();
                }catch { }
                // 在输出区域显示文件生成成功的信息
                ResultUnACL.AppendText("ACLs Info: Generate ["+GenACLsPath+"\\"+aclsFile+"] ACLs file!\r\n");
            }else if(Directory.Exists(FileInput)) {
                // 如果是文件夹，处理文件夹的ACLs生成和保存
                string DirectoryName = Path.GetFileName(FileInput);
                // For folders the ACLsFd template and its *j* placeholder are used, as in
                // RestoreDLLFolder.
                string aclsFile = DirectoryName+".aclcm";
                // 获取文件夹的ACLs信息字符串，使用替换方式将文件夹名插入到ACL字符串中
                string DirACLsInfo = global::CalveNex.Properties.Resources.ACLsFd.Replace("*j*",DirectoryName);
                // 将ACLs信息写入指定输出文件
                using(FileStream fs=File.Create(GenACLsPath+"\\"+aclsFile)) {
                    // An existing file with the same name in the output folder is replaced.
                    using(StreamWriter sw=new StreamWriter(fs, new UnicodeEncoding(false, false))) {
                        // The template text plus a line break becomes the whole file content.
                        sw.WriteLine(DirACLsInfo);
                    }
                }
                // 构建icacls命令行参数用于按生成的ACLs文件还原
                string CMDCommandInfo = "\""+GetUpperDirectory(FileInput, 1)+"\" /restore \""+GenACLsPath+"\\"+aclsFile+"\"";
                // 执行icacls命令按生成的ACLs文件还原文件夹ACLs
                try {
                    // Same icacls restore call as the file branch, aimed at the folder's parent
                    // directory.
                    Process pcs=new Process();
                    pcs.StartInfo.UseShellExecute=false;
                    pcs.StartInfo.CreateNoWindow=true;
                    pcs.StartInfo.RedirectStandardOutput=true;
                    pcs.StartInfo.RedirectStandardError=true;
                    pcs.StartInfo.FileName="C:\\Windows\\System32\\icacls.exe";
                    pcs.StartInfo.Arguments=CMDCommandInfo;
                    pcs.Start();
                    pcs.WaitForExit();
                    // Any exception while starting icacls is caught, and the message below is
                    // still appended.
                    pcs.Close();
                }catch { }
                // 在输出区域显示文件夹ACLs生成成功的信息
                ResultUnACL.AppendText("ACLs Info: Restore ["+GenACLsPath+"\\"+aclsFile+"] ACLs file!\r\n");
            }
        }
         /// <summary>
        /// 解锁文件或文件夹ACLs方法
        /// 通过更改文件或文件夹所有权和权限来解除TrustedInstaller等高权限保护
        /// </summary>
        /// <param name="FileInput">要解锁的文件或文件夹路径</param>
        public void UnlockACLs(string FileInput) {
            // One try covers both steps, so an exception in takeown skips the grant, and either
            // failure still leads to the unlock message below.
            try {
                // 更改文件所有权
                Process pcs=new Process();
                // Window suppression and stream redirection are set up the same way as for every
                // icacls call in this class.
                pcs.StartInfo.UseShellExecute=false;
                pcs.StartInfo.CreateNoWindow=true;
                pcs.StartInfo.RedirectStandardOutput=true;
                pcs.StartInfo.RedirectStandardError=true;
                // takeown is called by its full System32 path.
                pcs.StartInfo.FileName="C:\\Windows\\System32\\takeown.exe";
                // Only /F is passed, so for a folder only the folder itself changes owner, not its
                // contents.
                pcs.StartInfo.Arguments="/F \""+FileInput+"\"";
                // Start launches takeown for the one path in FileInput.
                pcs.Start();
                pcs.WaitForExit();
                // The exit code is read before Close, because it is no longer available once the
                // process object is closed.
                int takeownExit=pcs.ExitCode;
                // The handle is released before the grant step starts.
                pcs.Close();
                // 获取所有权成功后授予管理员完全权限
                if(takeownExit==0) {
                    // The grant runs only when takeown exits with 0; otherwise the permissions are
                    // left unchanged.
                    Process grant=new Process();
                    grant.StartInfo.UseShellExecute=false;
                    grant.StartInfo.CreateNoWindow=true;
                    grant.StartInfo.RedirectStandardOutput=true;
                    grant.StartInfo.RedirectStandardError=true;
                    // The second step is run by icacls from System32.
                    grant.StartInfo.FileName="C:\\Windows\\System32\\icacls.exe";
                    // /grant:r replaces any explicit grants for Administrators with full control
                    // (F). There is no /T, so child items are not changed.
                    grant.StartInfo.Arguments="\""+FileInput+"\" /grant:r Administrators:F";
                    grant.Start();
                    // The grant finishes before the message is written.
                    grant.WaitForExit();
                    // The grant process handle is released.
                    grant.Close();
                }
            }catch { }
            // 在输出区域显示解锁操作成功的信息
            ResultUnACL.AppendText("ACLs Info: Unlock ["+FileInput+"] ACLs!\r\n");
        }
        /// <summary>
        /// 定时器触发的批量操作执行方法
        /// 采用分批执行方式，避免界面卡顿
        /// 每200ms执行一个文件/文件夹的操作，更新进度条并继续执行下一个操作
        /// </summary>
        /// <param name="myObject">定时器对象（系统参数）</param>
        /// <param name="myEventArgs">定时器事件参数（系统参数）</param>
        private void ConfigACLsProgram(object myObject, EventArgs myEventArgs) {
            // 检查是否还有待处理的项目
            if(ACLValue<MaxACL) {
                // 根据当前模式执行相应的操作
                if(GenMode) {
                    // 执行生成ACLs操作
                    GenDLLFolder(RunACLFiles.Items[ACLValue].ToString());
                }else if(RestoreMode) {
                    // 执行还原ACLs操作
                    RestoreDLLFolder(RunACLFiles.Items[ACLValue].ToString());
                }else {
                    // 执行解锁ACLs操作
                    UnlockACLs(RunACLFiles.Items[ACLValue].ToString());
                }
                // 增加到下一个待处理项目
                ACLValue++;
                // 更新进度条，安全处理可能发生的异常
                try {
                    // ACLValue never exceeds Maximum, since both are set from the same count. The
                    // try only absorbs an out-of-range assignment. Trace with 3 items: ticks 1–3
                    // process items 0–2 and set Value to 1, 2, 3; tick 4 takes the else branch.
                    ProgressStateUI.Value=ACLValue;
                }catch { }
            }else {
                // 处理完所有项目后，停止定时器
                ConfigACLsTimer.Stop();
                // 清除操作列表
                RunACLFolder.Items.Clear();
                // Clearing both queues means a later batch starts empty even if it does not clear
                // them itself.
                RunACLFiles.Items.Clear();
                // 重置操作计数器
                MaxACL=0;
                // Resetting both counters makes the next tick, if any, fall straight into this
                // branch again instead of indexing the cleared list.
                ACLValue=0;
                // 如果临时目录存在则清理它（用于临时存储ACLs信息）
                if(Directory.Exists("C:\\ProgramData\\awACLManTemp")) {
                    // The temporary folder is removed even after unlock or generate batches, which
                    // do not use it.
                    try {
                        // The recursive delete removes every .aclcm file left in the folder;
                        // failures such as a locked file are ignored.
                        Directory.Delete("C:\\ProgramData\\awACLManTemp", true);
                    }catch { }
                }
                // 在输出区域显示操作完成的信息
                ResultUnACL.AppendText("ACLs Info: Operation completed!\r\n");
                // 重新启用操作按钮以便进行下一次操作
                SetButton(true);
            }
        }
        /// <summary>
        /// 配置ACLs按钮的点击事件处理方法
        /// 遍历ACLsCustom文本框中的每一行，尝试将其作为文件夹或文件，
        /// 并将有效的路径分别添加到RunACLFolder和RunACLFiles控件中，
        /// 然后设置操作模式为还原模式，并启动定时器执行实际操作
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">事件参数</param>
        private void ConfigACLs_Click(object sender, EventArgs e) {
            // The raw text is checked before AutoWrap changes it, so input made only of whitespace
            // starts nothing and leaves the buttons as they are.
            String ACLs = ACLsCustom.Text;
            // 确保输入中有内容
            if (!string.IsNullOrEmpty(ACLs)&&!string.IsNullOrWhiteSpace(ACLs)&&ACLs!=string.Empty) {
                // 禁用按钮防止重复操作冲突
                this.SetButton(false);//禁用外部按钮,防止冲突
                // Queues left over from a previous batch are discarded before the new input is
                // parsed.
                RunACLFolder.Items.Clear();
                // RunACLFiles is the queue the timer reads, by index, from 0 to MaxACL-1.
                RunACLFiles.Items.Clear();
                // 自动处理格式问题，替换常见分隔符确保路径正确分割
                this.AutoWrap();
                // 遍历输入框中的每一行
                for(int FileMax = 0; FileMax<ACLsCustom.Lines.Count<System.String>(); FileMax++) {
                    // 获取当前行
                    string CustomFolderRun = ACLsCustom.Lines[FileMax].ToString();
                    // 移除可能包含的引号，确保路径格式正确
                    CustomFolderRun=CustomFolderRun.Replace("\"", String.Empty);
                    // 判断是否是有效的文件夹路径
                    if(Directory.Exists(CustomFolderRun)) {
                        // 如果是文件夹且未重复添加，则添加到文件夹工作队列
                        if(!RunACLFolder.Items.Contains(CustomFolderRun)) {
                            // Items.Contains compares strings exactly, so C:\A and c:\a both get
                            // queued.
                            RunACLFolder.Items.Add(CustomFolderRun);
                        }
                    }else {
                        // 判断是否是有效的文件路径
                        if(File.Exists(CustomFolderRun)) {
                            // 如果是文件且未重复添加，则添加到文件工作队列
                            if(!RunACLFiles.Items.Contains(CustomFolderRun)) {
                                // Lines that are neither an existing folder nor an existing file,
                                // including blank lines, are dropped without a message.
                                RunACLFiles.Items.Add(CustomFolderRun);
                            }
                        }
                    }
                }
                // 如果文件夹列表不为空，将这些文件夹也添加到文件列表中
                if(RunACLFolder.Items.Count>0) { 
                    // Folders are appended only after every file. Input "C:\d1" then "C:\f.txt"
                    // gives the queue C:\f.txt, C:\d1.
                    for(int FolderMax = 0; FolderMax<RunACLFolder.Items.Count; FolderMax++) {
                        // ToString returns the stored path string unchanged.
                        string FolderAll = RunACLFolder.Items[FolderMax].ToString();
                        // 如果文件夹未重复添加，则添加到文件工作队列
                        if(!RunACLFiles.Items.Contains(FolderAll)) {
                            // This Contains check keeps a folder from being queued twice.
                            RunACLFiles.Items.Add(FolderAll);
                        }
                    }
                }
                // 验证是否有有效项目待操作
                if(RunACLFiles.Items.Count>0) {
                    // 设置操作模式为还原模式
                    GenMode=false;
                    // This mode pair makes ConfigACLsProgram call RestoreDLLFolder for each item.
                    RestoreMode=true;
                    // 设置批量操作参数
                    MaxACL=ProgressStateUI.Maximum=RunACLFiles.Items.Count;
                    // The progress bar range and the loop bound are set from the same count, which
                    // keeps Value within range during the run.
                    ACLValue=ProgressStateUI.Value=0;
                    // 启动定时器开始执行分批操作
                    ConfigACLsTimer.Start();
                }else {
                    // 如果没有找到有效项目，则重新启用按钮
                    SetButton(true);
                }
            }
        }
        /// <summary>
        /// 解锁ACLs按钮的点击事件处理方法
        /// 类似于ConfigACLs_Click方法，但执行的是解锁ACLs操作，
        /// 用于解除TrustedInstaller等高权限对文件/文件夹的保护
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">事件参数</param>
        private void DeACLs_Click(object sender, EventArgs e) {
            // This handler parses input the same way ConfigACLs_Click does; only the mode flags
            // set before the timer starts differ.
            String ACLs = ACLsCustom.Text;
            // 确保输入中有内容
            if (!string.IsNullOrEmpty(ACLs)&&!string.IsNullOrWhiteSpace(ACLs)&&ACLs!=string.Empty) {
                // 禁用按钮防止重复操作冲突
                this.SetButton(false);//禁用外部按钮,防止冲突
                // The folder queue is reset here too, since this handler rebuilds it from the
                // current text.
                RunACLFolder.Items.Clear();
                // The item queue shared with the timer is reset.
                RunACLFiles.Items.Clear();
                // 自动处理格式问题，替换常见分隔符确保路径正确分割
                this.AutoWrap();
                // 遍历输入框中的每一行
                for(int FileMax = 0; FileMax<ACLsCustom.Lines.Count<System.String>(); FileMax++) {
                    // 获取当前行
                    string CustomFolderRun = ACLsCustom.Lines[FileMax].ToString();
                    // 移除可能包含的引号，确保路径格式正确
                    CustomFolderRun=CustomFolderRun.Replace("\"", String.Empty);
                    // 判断是否是有效的文件夹路径
                    if(Directory.Exists(CustomFolderRun)) {
                        // 如果是文件夹且未重复添加，则添加到文件夹工作队列
                        if(!RunACLFolder.Items.Contains(CustomFolderRun)) {
                            // The folder is remembered here and appended after all files below.
                            RunACLFolder.Items.Add(CustomFolderRun);
                        }
                    }else {
                        // 判断是否是有效的文件路径
                        if(File.Exists(CustomFolderRun)) {
                            // 如果是文件且未重复添加，则添加到文件工作队列
                            if(!RunACLFiles.Items.Contains(CustomFolderRun)) {
                                // A file is queued at most once, in the order it first appears.
                                RunACLFiles.Items.Add(CustomFolderRun);
                            }
                        }
                    }
                }
                // 如果文件夹列表不为空，将这些文件夹也添加到文件列表中
                if(RunACLFolder.Items.Count>0) {
                    // Folders follow files in the queue, in the order they were typed.
                    for(int FolderMax = 0; FolderMax<RunACLFolder.Items.Count; FolderMax++) {
                        // The folder path is read back as a string for the duplicate check.
                        string FolderAll = RunACLFolder.Items[FolderMax].ToString();
                        // 如果文件夹未重复添加，则添加到文件工作队列
                        if(!RunACLFiles.Items.Contains(FolderAll)) {
                            // The folder is appended to the end of the queue the timer walks.
                            RunACLFiles.Items.Add(FolderAll);
                        }
                    }
                }
                // 验证是否有有效项目待操作
                if(RunACLFiles.Items.Count>0) {
                    // 设置操作模式为解锁模式（false表示非还原模式，false表示非生成模式）
                    GenMode=false;
                    // With both flags false, the tick handler falls through to UnlockACLs.
                    RestoreMode=false;
                    // 设置批量操作参数
                    MaxACL=ProgressStateUI.Maximum=RunACLFiles.Items.Count;
                    // Progress starts at 0 of N, and the first item is handled on the first tick,
                    // 200 ms after Start.
                    ACLValue=ProgressStateUI.Value=0;
                    // 启动定时器开始执行分批操作
                    ConfigACLsTimer.Start();
                }else {
                    // 如果没有找到有效项目，则重新启用按钮
                    SetButton(true);
                }
            }
        }
        /// <summary>
        /// 生成ACLs文件按钮的点击事件处理方法
        /// 类似于ConfigACLs_Click方法，但执行的是生成ACLs文件的操作，
        /// 生成的文件将保存在指定输出目录中
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">事件参数</param>
        private void ACLsGen_Click(object sender, EventArgs e) {
            // This third parsing handler matches the other two; only GenMode differs.
            String ACLs = ACLsCustom.Text;
            // 确保输入中有内容
            if (!string.IsNullOrEmpty(ACLs)&&!string.IsNullOrWhiteSpace(ACLs)&&ACLs!=string.Empty) {
                // 禁用按钮防止重复操作冲突
                this.SetButton(false);//禁用外部按钮,防止冲突
                // The folder list is reset before parsing.
                RunACLFolder.Items.Clear();
                // The item list is reset before parsing.
                RunACLFiles.Items.Clear();
                // 自动处理格式问题，替换常见分隔符确保路径正确分割
                this.AutoWrap();
                // 遍历输入框中的每一行
                for (int FileMax = 0; FileMax<ACLsCustom.Lines.Count<System.String>(); FileMax++) {
                    // 获取当前行
                    string CustomFolderRun = ACLsCustom.Lines[FileMax].ToString();
                    // 移除可能包含的引号，确保路径格式正确
                    CustomFolderRun = CustomFolderRun.Replace("\"", String.Empty);
                    // 判断是否是有效的文件夹路径
                    if (Directory.Exists(CustomFolderRun)) {
                        // 如果是文件夹且未重复添加，则添加到文件夹工作队列
                        if(!RunACLFolder.Items.Contains(CustomFolderRun)) {
                            // Existing folders are collected separately from files.
                            RunACLFolder.Items.Add(CustomFolderRun);
                        }
                    }else {
                        // 判断是否是有效的文件路径
                        if (File.Exists(CustomFolderRun)) {
                            // 如果是文件且未重复添加，则添加到文件工作队列
                            if(!RunACLFiles.Items.Contains(CustomFolderRun)) {
                                // Existing files are queued directly.
                                RunACLFiles.Items.Add(CustomFolderRun);
                            }
                        }
                    }
                }
                // 如果文件夹列表不为空，将这些文件夹也添加到文件列表中
                if (RunACLFolder.Items.Count>0) {
                    // Folders are merged in after the files.
                    for (int FolderMax = 0; FolderMax<RunACLFolder.Items.Count; FolderMax++) {
                        // The folder path is read as a string.
                        string FolderAll = RunACLFolder.Items[FolderMax].ToString();
                        // 如果文件夹未重复添加，则添加到文件工作队列
                        if(!RunACLFiles.Items.Contains(FolderAll)) {
                            // Folders already present are skipped.
                            RunACLFiles.Items.Add(FolderAll);
                        }
                    }
                }
                // 验证是否有有效项目待操作
                if (RunACLFiles.Items.Count>0) {
                    // 设置操作模式为生成模式（true表示生成模式）
                    GenMode=true;
                    // GenMode is checked first in ConfigACLsProgram, so it wins even if
                    // RestoreMode were also set.
                    RestoreMode=false;
                    // 设置批量操作参数
                    MaxACL=ProgressStateUI.Maximum=RunACLFiles.Items.Count;
                    // The counter and the bar restart at 0 for this batch.
                    ACLValue=ProgressStateUI.Value=0;
                    // 启动定时器开始执行分批操作
                    ConfigACLsTimer.Start();
                }else {
                    // 如果没有找到有效项目，则重新启用按钮
                    SetButton(true);
                }
            }
        }
        /// <summary>
        /// 打开ACLs文件夹按钮的点击事件处理方法
        /// 打开存储生成的ACLs文件的目录，如果目录不存在则创建它
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">事件参数</param>
        private void OpenACLsFolder_Click(object sender, EventArgs e) {
            // 如果ACLs输出文件夹存在，则打开它
            if(Directory.Exists(GenACLsPath)) {
                // This starts Explorer in the /e view on the output folder. Start failures are
                // ignored.
                try {
                    // 使用系统资源管理器打开文件夹
                    Process.Start("Explorer.exe", "/e, "+GenACLsPath);
                }catch { }
            }else {
                // 如果文件夹不存在，则先创建它然后打开
                try {
                    // If creation fails, the exception skips the Explorer call as well.
                    Directory.CreateDirectory(GenACLsPath);
                    // Once the folder is created, it is opened the same way as in the branch
                    // above.
                    Process.Start("Explorer.exe", "/e, "+GenACLsPath);
                }catch { }
            }
        }
        /// <summary>
        /// 确保输入路径格式的自动包装方法
        /// 将输入框中的各种分隔符（星号、全角符号等）自动替换为换行符，
        /// 这样能确保每行明确分离，方便进行路径匹配
        /// </summary>
        public void AutoWrap() {
            // 确保换行准确性
            if (ACLsCustom.Text.Contains("*")) {
                // 将普通星号替换为换行
                ACLsCustom.Text=ACLsCustom.Text.Replace("*", "\r\n");
            }
            // The full-width asterisk is also a separator, so pasting "C:\a＊C:\b" yields two
            // lines.
            if(ACLsCustom.Text.Contains("＊")) {
                // 将全角星号替换为换行
                ACLsCustom.Text=ACLsCustom.Text.Replace("＊", "\r\n");
            }
            // Asterisk and vertical bar cannot appear in Windows paths, so using them as
            // separators never splits a valid path. The rewrite also changes the visible text.
            if(ACLsCustom.Text.Contains("|")) {
                // 将垂直线替换为换行
                ACLsCustom.Text=ACLsCustom.Text.Replace("|", "\r\n");
            }
            // Each Contains check avoids reassigning Text when there is nothing to replace.
            if(ACLsCustom.Text.Contains("｜")) {
                // 将全角竖线替换为换行
                ACLsCustom.Text=ACLsCustom.Text.Replace("｜", "\r\n");
            }
        }
        /// <summary>
        /// 关闭按钮的点击事件处理方法
        /// 关闭当前窗口
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">事件参数</param>
        private void Exitbum_Click(object sender, EventArgs e) {
            // 关闭当前窗体
            this.Close();
        }
        /// <summary>
        /// 获取上级目录的通用方法
        /// 根据指定的参数向上获取特定层数的父级目录
        /// </summary>
        /// <param name="inputPath">输入路径（可能是文件或文件夹）</param>
        /// <param name="FolderCount">要获取的层级数 1表示返回父级目录 2表示返回上两级目录 依此类推</param>
        /// <returns>返回指定层级的父级目录路径，如果无法获取则返回已获取到的路径</returns>
        public string GetUpperDirectory(string inputPath, int FolderCount) {
            // The result starts as the input, so FolderCount of 0 or less returns the path
            // unchanged.
            string inputPathGet = inputPath;
            // If GetParent throws, for example on an empty or malformed path, the path reached so
            // far is returned. Trace: C:\Tools\x.dll with 1 gives C:\Tools; C:\ gives C:\ because
            // its parent is null.
            try {
                // 循环获取FolderCount次父级目录
                for(int generationRun = 0; generationRun<FolderCount; generationRun++) {
                    // 检查当前目录是否有父目录
                    if (Directory.GetParent(inputPathGet)!=null) {
                        // 更新路径为父目录
                        inputPathGet= Directory.GetParent(inputPathGet).FullName;
                    }else {
                        // 如果没有父目录了，返回当前路径
                        return inputPathGet;
                    }
                }
            }catch { }
            // This is reached after FolderCount successful steps, or after an exception.
            return inputPathGet;
        }
        /// <summary>
        /// 重写窗体资源释放方法，确保资源得到正确释放
        /// </summary>
        /// <param name="disposing">如果要释放托管资源为true，否则为false</param>
        protected override void Dispose(bool disposing) {
            // 释放Windows窗体设计器创建的资源
            if (disposing && (components!=null)) {
                // components owns the timer, so disposing it stops and releases ConfigACLsTimer.
                components.Dispose();
            }
            // The base Form releases its child controls and window handle.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the fixed 949x596 dialog and wires every button's Click handler. The timer is
        /// created inside components with a 200 ms interval, but its Tick handler is attached in
        /// the constructor.
        /// </summary>
        private void InitializeComponent() {
            // 创建组件容器
            this.components=new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ACLsManager));
            // 初始化结果显示文本框
            this.ResultUnACL=new System.Windows.Forms.TextBox();
            // 初始化ACLs操作信息区域
            this.ACLsOutputInfo=new System.Windows.Forms.GroupBox();
            // 初始化ACLs指定区域
            this.ACLsTextGP=new System.Windows.Forms.GroupBox();
            this.ACLsCustom=new System.Windows.Forms.TextBox();
            // 初始化各个按钮控件
            this.ConfigACLs=new System.Windows.Forms.Button();
            this.ProgressStateUI=new System.Windows.Forms.ProgressBar();
            this.ConfigACLsTimer=new System.Windows.Forms.Timer(this.components);
            this.DeACLs=new System.Windows.Forms.Button();
            this.Exitbum=new System.Windows.Forms.Button();
            this.ACLsGen=new System.Windows.Forms.Button();
            this.OpenACLsFolder=new System.Windows.Forms.Button();
            // 挂起布局以批量添加控件
            this.ACLsOutputInfo.SuspendLayout();
            this.ACLsTextGP.SuspendLayout();
            this.SuspendLayout();
            // 配置结果显示文本框属性
            this.ResultUnACL.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
            this.ResultUnACL.Font=new System.Drawing.Font("Segoe UI", 8.25F);
            this.ResultUnACL.Location=new System.Drawing.Point(8, 28);
            this.ResultUnACL.Margin=new System.Windows.Forms.Padding(5);
            this.ResultUnACL.Multiline=true;
            this.ResultUnACL.Name="ResultUnACL";
            this.ResultUnACL.ReadOnly=true;
            this.ResultUnACL.ScrollBars=System.Windows.Forms.ScrollBars.Both;
            this.ResultUnACL.Size=new System.Drawing.Size(890, 207);
            this.ResultUnACL.TabIndex=0;
            this.ResultUnACL.TabStop=false;
            // 配置ACLs操作输出信息区域
            this.ACLsOutputInfo.Controls.Add(this.ResultUnACL);
            this.ACLsOutputInfo.Location=new System.Drawing.Point(13, 13);
            this.ACLsOutputInfo.Margin=new System.Windows.Forms.Padding(4);
            this.ACLsOutputInfo.Name="ACLsOutputInfo";
            this.ACLsOutputInfo.Padding=new System.Windows.Forms.Padding(4);
            this.ACLsOutputInfo.Size=new System.Drawing.Size(907, 244);
            this.ACLsOutputInfo.TabIndex=0;
            this.ACLsOutputInfo.TabStop=false;
            this.ACLsOutputInfo.Text="ACLs Output";
            // 配置ACLsCustom文本框
            this.ACLsCustom.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
            this.ACLsCustom.Font=new System.Drawing.Font("Segoe UI", 8.25F);
            this.ACLsCustom.Location=new System.Drawing.Point(8, 28);
            this.ACLsCustom.Margin=new System.Windows.Forms.Padding(5);
            this.ACLsCustom.Multiline=true;
            this.ACLsCustom.Name="ACLsCustom";
            this.ACLsCustom.ScrollBars=System.Windows.Forms.ScrollBars.Both;
            this.ACLsCustom.Size=new System.Drawing.Size(890, 207);
            this.ACLsCustom.TabIndex=1;
            this.ACLsCustom.TabStop=false;
            // 配置ACLs指定区域
            this.ACLsTextGP.Controls.Add(this.ACLsCustom);
            this.ACLsTextGP.Location=new System.Drawing.Point(13, 265);
            this.ACLsTextGP.Margin=new System.Windows.Forms.Padding(4);
            this.ACLsTextGP.Name="ACLsTextGP";
            this.ACLsTextGP.Padding=new System.Windows.Forms.Padding(4);
            this.ACLsTextGP.Size=new System.Drawing.Size(907, 244);
            this.ACLsTextGP.TabIndex=0;
            this.ACLsTextGP.TabStop=false;
            this.ACLsTextGP.Text="Config ACLs with Folder | Files";
            // 配置配置ACLs按钮
            this.ConfigACLs.FlatAppearance.BorderColor=System.Drawing.Color.DarkSlateGray;
            this.ConfigACLs.FlatAppearance.MouseDownBackColor=System.Drawing.Color.GreenYellow;
            this.ConfigACLs.FlatAppearance.MouseOverBackColor=System.Drawing.Color.Green;
            this.ConfigACLs.FlatStyle=System.Windows.Forms.FlatStyle.Flat;
            this.ConfigACLs.Font=new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ConfigACLs.Location=new System.Drawing.Point(744, 517);
            this.ConfigACLs.Margin=new System.Windows.Forms.Padding(4);
            this.ConfigACLs.Name="ConfigACLs";
            this.ConfigACLs.Size=new System.Drawing.Size(100, 28);
            this.ConfigACLs.TabIndex=5;
            this.ConfigACLs.Text="Config ACLs";
            this.ConfigACLs.UseVisualStyleBackColor=true;
            this.ConfigACLs.Click+=new System.EventHandler(this.ConfigACLs_Click);
            // 配置进度条
            this.ProgressStateUI.ForeColor=System.Drawing.Color.DarkOliveGreen;
            this.ProgressStateUI.Location=new System.Drawing.Point(13, 522);
            this.ProgressStateUI.Name="ProgressStateUI";
            this.ProgressStateUI.Size=new System.Drawing.Size(380, 23);
            this.ProgressStateUI.Step=1;
            this.ProgressStateUI.Style=System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ProgressStateUI.TabIndex=0;
            // 配置批量操作定时器
            this.ConfigACLsTimer.Interval=200;
            // 配置解锁ACLs按钮
            this.DeACLs.FlatAppearance.BorderColor=System.Drawing.Color.DarkSlateGray;
            this.DeACLs.FlatAppearance.MouseDownBackColor=System.Drawing.Color.GreenYellow;
            this.DeACLs.FlatAppearance.MouseOverBackColor=System.Drawing.Color.Green;
            this.DeACLs.FlatStyle=System.Windows.Forms.FlatStyle.Flat;
            this.DeACLs.Font=new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeACLs.Location=new System.Drawing.Point(636, 517);
            this.DeACLs.Margin=new System.Windows.Forms.Padding(4);
            this.DeACLs.Name="DeACLs";
            this.DeACLs.Size=new System.Drawing.Size(100, 28);
            this.DeACLs.TabIndex=4;
            this.DeACLs.Text="Unlock ACLs";
            this.DeACLs.UseVisualStyleBackColor=true;
            this.DeACLs.Click+=new System.EventHandler(this.DeACLs_Click);
            // 配置关闭按钮
            this.Exitbum.FlatAppearance.BorderColor=System.Drawing.Color.DarkSlateGray;
            this.Exitbum.FlatAppearance.MouseDownBackColor=System.Drawing.Color.GreenYellow;
            this.Exitbum.FlatAppearance.MouseOverBackColor=System.Drawing.Color.Green;
            this.Exitbum.FlatStyle=System.Windows.Forms.FlatStyle.Flat;
            this.Exitbum.Font=new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Exitbum.Location=new System.Drawing.Point(852, 517);
            this.Exitbum.Margin=new System.Windows.Forms.Padding(4);
            this.Exitbum.Name="Exitbum";
            this.Exitbum.Size=new System.Drawing.Size(68, 28);
            this.Exitbum.TabIndex=6;
            this.Exitbum.Text="Close";
            this.Exitbum.UseVisualStyleBackColor=true;
            this.Exitbum.Click+=new System.EventHandler(this.Exitbum_Click);
            // 配置生成ACLs按钮
            this.ACLsGen.FlatAppearance.BorderColor=System.Drawing.Color.DarkSlateGray;
            this.ACLsGen.FlatAppearance.MouseDownBackColor=System.Drawing.Color.GreenYellow;
            this.ACLsGen.FlatAppearance.MouseOverBackColor=System.Drawing.Color.Green;
            this.ACLsGen.FlatStyle=System.Windows.Forms.FlatStyle.Flat;
            this.ACLsGen.Font=new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ACLsGen.Location=new System.Drawing.Point(400, 517);
            this.ACLsGen.Margin=new System.Windows.Forms.Padding(4);
            this.ACLsGen.Name="ACLsGen";
            this.ACLsGen.Size=new System.Drawing.Size(142, 28);
            this.ACLsGen.TabIndex=2;
            this.ACLsGen.Text="Generate ACLs File";
            this.ACLsGen.UseVisualStyleBackColor=true;
            this.ACLsGen.Click+=new System.EventHandler(this.ACLsGen_Click);
            // 配置ACLs文件夹打开按钮
            this.OpenACLsFolder.FlatAppearance.BorderColor=System.Drawing.Color.MidnightBlue;
            this.OpenACLsFolder.FlatAppearance.MouseDownBackColor=System.Drawing.Color.GreenYellow;
            this.OpenACLsFolder.FlatAppearance.MouseOverBackColor=System.Drawing.Color.Green;
            this.OpenACLsFolder.FlatStyle=System.Windows.Forms.FlatStyle.Flat;
            this.OpenACLsFolder.Font=new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OpenACLsFolder.Location=new System.Drawing.Point(550, 517);
            this.OpenACLsFolder.Margin=new System.Windows.Forms.Padding(4);
            this.OpenACLsFolder.Name="OpenACLsFolder";
            this.OpenACLsFolder.Size=new System.Drawing.Size(78, 28);
            this.OpenACLsFolder.TabIndex=3;
            this.OpenACLsFolder.Text="Explorer";
            this.OpenACLsFolder.UseVisualStyleBackColor=true;
            this.OpenACLsFolder.Click+=new System.EventHandler(this.OpenACLsFolder_Click);
            // 配置基础窗口参数
            this.AutoScaleDimensions=new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize=new System.Drawing.Size(933, 557);
            // 添加所有控件到窗口
            this.Controls.Add(this.OpenACLsFolder);
            this.Controls.Add(this.ACLsGen);
            this.Controls.Add(this.Exitbum);
            this.Controls.Add(this.DeACLs);
            this.Controls.Add(this.ProgressStateUI);
            this.Controls.Add(this.ConfigACLs);
            this.Controls.Add(this.ACLsTextGP);
            this.Controls.Add(this.ACLsOutputInfo);
            this.Font=new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon=((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin=new System.Windows.Forms.Padding(4);
            this.MaximizeBox=false;
            this.MaximumSize=new System.Drawing.Size(949, 596);
            this.MinimumSize=new System.Drawing.Size(949, 596);
            this.Name="ACLsManager";
            this.StartPosition=System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text="Icacls ACLs Manager";
            // 恢复布局
            this.ACLsOutputInfo.ResumeLayout(false);
            this.ACLsOutputInfo.PerformLayout();
            this.ACLsTextGP.ResumeLayout(false);
            this.ACLsTextGP.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
