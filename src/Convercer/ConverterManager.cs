/*
 * Runs batch video conversion for the list view of a MainForm by driving the FuncDLL engine one
 * item at a time. StartConvert snapshots a media array and a ConvertOption for each visible item,
 * or one merged set, then calls ConvertNext and loops while the IsConverting count stays positive,
 * consuming codes from the FunctionIdens queue: 0 stops the current file, 1 marks failure and
 * stops everything, 2 moves to the next item. ConvertNext copies the chosen item's data into
 * unmanaged memory, picks an output name that does not clash, and reports the item's state to its
 * window. Most state is static, so every instance shares the form, the code queue, the options
 * source and the profile. EditMediaMetaInfo runs after a conversion: it writes tag metadata into
 * each output part and then calls the item's ConvertSuccessed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using static VideoConVerterApp.StructDLL;
using ProjectInfoManger;
using static ProjectInfoManger.ProjectInfoManager;
using VideoConVerterApp.CustContrls;
using Downloader;
using System.Runtime.InteropServices;
using static VideoConVerterApp.ShowMessage;
using System.IO;
using System.Diagnostics;
using ProFile.Controls;
using VideoConVerterApp;
using DRM.MessagePro;

namespace VideoConVerterApp.Convercer
{
    class ConverterManager
    {
        #region Declare variables.

        /// <summary>
        /// Lock and monitor for _functionIdens. The FunctionIdens getter waits on it and the setter
        /// pulses it.
        /// </summary>
        private static object _waitIdentity = new Object();
        /// <summary>
        /// Held by StartConvert around each read of FunctionIdens, so only one reader consumes a
        /// code at a time.
        /// </summary>
        private static object _lockIdent = new object();
        /// <summary>
        /// Serializes ConvertNext so that advancing _convertIndex and starting a job happen as one
        /// step.
        /// </summary>
        private static object _lockCallConvert = new object();
        /// <summary>
        /// FIFO queue of the control codes 0, 1 and 2 that StartConvert's loop acts on. It is
        /// guarded by _waitIdentity.
        /// </summary>
        private static List<int> _functionIdens = new List<int>();

        /// <summary>
        /// Backing delegate for ConvertStateChanged. It is raised only from the IsConverting
        /// setter.
        /// </summary>
        private static EventHandler _signalCommandExec;

        /// <summary>
        /// Static, so the form passed to the most recently constructed ConverterManager is the one
        /// that every static member reads.
        /// </summary>
        private static MainForm _mainForm;
        //判断当前转换状态
        private static int _covertCount = 0;
        /// <summary>
        /// Published state. It is true while _covertCount is above zero.
        /// </summary>
        private static bool _converting;
        //MergeFilesToOneFile
        private static bool _isMergeFiles;
        /// <summary>
        /// When true, every visible item converts with LastOptionItem's options and split settings
        /// instead of its own.
        /// </summary>
        private static bool _isApplyToAll;
        /// <summary>
        /// Options source read by GetMediaOptionInfo in merge mode and in apply-to-all mode, so it
        /// must be set before StartConvert in either case.
        /// </summary>
        private static PlayListItem _lastOptionItem = null;
        private static bool _isSuccess;
        /// <summary>
        /// Index among visible items only, not among all list items. StartConvert sets it to -1 so
        /// that the first ConvertNext increments it to 0.
        /// </summary>
        private int _convertIndex;

        /// <summary>
        /// One MediaItem array per visible item, or in merge mode a single array holding the media
        /// of all visible items. It is filled by GetMediaOptionInfo.
        /// </summary>
        private MediaItem[][] converterItemsInfo;
        /// <summary>
        /// Parallel to converterItemsInfo, so the same index gives an item's media and its options.
        /// </summary>
        private ConvertOption[] converterItemsOption;

        /// <summary>
        /// Profile lookup used by CheckResolution, which calls it without a null check, so it must
        /// be assigned before conversion starts.
        /// </summary>
        private static ProfileManager _convertProFile;
        #endregion

        #region Define construstion function.
        /// <summary>
        /// constructs.

        /// </summary>
        public ConverterManager(MainForm mainFrm)
        {
            _convertIndex = 0;
            _mainForm = mainFrm;
        }
        #endregion

        #region Define event.
        /// <summary>
        /// Custom accessors add and remove handlers with a compare-and-swap loop, so two threads
        /// subscribing at once cannot drop each other's handler and no lock is taken.
        /// </summary>
        public static event EventHandler ConvertStateChanged
        {
            add
            {
                EventHandler saveEvent = _signalCommandExec;
                EventHandler waitEvent;
                do
                {
                    waitEvent = saveEvent;
                    EventHandler newEvent = (EventHandler)Delegate.Combine(waitEvent, value);
                    // CompareExchange returns the delegate it actually found. If another thread
                    // changed the field after the snapshot, this differs from waitEvent and the
                    // loop retries from the newer value.
                    saveEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _signalCommandExec, newEvent, waitEvent);
                }
                while (saveEvent != waitEvent);
            }
            remove
            {
                EventHandler saveEvent = _signalCommandExec;
                EventHandler waitEvent;
                do
                {
                    waitEvent = saveEvent;
                    EventHandler newEvent = (EventHandler)Delegate.Remove(waitEvent, value);
                    // Same retry scheme as add, using Delegate.Remove.
                    saveEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(
                                  ref _signalCommandExec, newEvent, waitEvent);
                }
                while (saveEvent != waitEvent);
            }
        }

        /// <summary>
        /// 判断是否转换中，是的话可以进行"停止"操作
        /// </summary>
        public static bool IsConverting
        {
            get { return _converting; }
            // Works as a counter, not a plain flag: each true adds one and each false subtracts
            // one. The event fires only when the count crosses between zero and positive. For
            // example, true, true, false leaves the count at 1, so it is still converting and the
            // false raises no event.
            set
            {
                _covertCount += value ? 1 : -1;
                bool isConver = _covertCount > 0;
                if (isConver != _converting)
                {
                    _converting = isConver;
                    if (_signalCommandExec != null)
                    {
                        // Raised with a null sender on whichever thread set the property.
                        _signalCommandExec(null, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// 将所有视频文件进行合并转换
        /// </summary>
        public static bool IsMergeFiles
        {
            get { return _isMergeFiles; }
            set { _isMergeFiles = value; }
        }

        /// <summary>
        /// 所有视频文件的转换选项应用于全部文件
        /// </summary>
        public static bool IsApplyToAll
        {
            get { return _isApplyToAll; }
            set { _isApplyToAll = value; }
        }

        /// <summary>
        /// 所有视频文件的转换选项应用于全部文件时的选项来源（详细信息界面中的转换选项应用于全部文件后不再更改的选项值）
        /// </summary>
        public static PlayListItem LastOptionItem
        {
            get { return _lastOptionItem; }
            set { _lastOptionItem = value; }
        }

        /// <summary>
        /// 判断所有视频文件转换成功或失败,可以进行相应的后续操作（如转换成功，则调用“编辑媒体信息”方法对转换后的视频文件添加信息）
        /// </summary>
        public static bool IsSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        #endregion

        #region Stop converter.
        /// <summary>
        /// 停止转换当前文件
        /// </summary>
        private static void StopConverterOne()
        {
            try
            {
                // Aborts only the engine's current job. StartConvert's loop keeps running and
                // waits for the next code; a failure is shown in a message box instead of being
                // thrown.
                FuncDLL.AbortVideo();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to stop.\n" + ex.Message);
            }
        }
        /// <summary>
        /// 停止所有视频文件的转换
        /// </summary>
        private static void StopConverterAll()
        {
            FuncDLL.AbortVideo();
            // Lowers the count by one. That ends StartConvert's loop only if this brings the count
            // to zero.
            IsConverting = false;
        }
        #endregion

        #region Get convert progress.
        /// <summary>
        /// 获取当前转换进度，判断是否全部转换
        /// </summary>
        /// <returns></returns>
        public static long GetConvertProgress()
        {
            // -1 tells the caller that no conversion is running. Otherwise the engine's current
            // position is returned, which pairs with GetConvertProgressMax for a ratio.
            long convertCurrent = -1;
            if (IsConverting)
            {
                FuncDLL.GetCurrentTime();
                convertCurrent= FuncDLL.GetCurrentTime();
            }
            return convertCurrent;
        }

        /// <summary>
        /// 获取当前转换进度，判断是否转换了所有视频文件
        /// </summary>
        /// <returns></returns>
        public static long GetConvertProgressMax()
        {
            // -1 when idle, otherwise the engine's duration, which is the upper bound for
            // GetConvertProgress.
            long convertMax = -1;

            if (IsConverting)
            {
                convertMax = FuncDLL.GetDuration();
            }

            return convertMax;
        }

        /// <summary>
        /// 视频转换结束后执行下一步操作或停止后续转换（0-单文件转换选项应用于全部文件后转换结束执行下一步操作；1-错误信息提示转换失败；2-单文件转换结束后执行下一步操作）
        /// </summary>
        public static int FunctionIdens
        {
            // Consumes the oldest code and blocks while the queue is empty. Code 1 is left at the
            // head, so once it is queued every later read returns 1 until StartConvert clears the
            // queue on the next run.
            private get
            {
                // The count is checked, and the list read, under the lock that the setter adds
                // and pulses under, so a code queued before the Wait is not missed.
                lock(_waitIdentity)
                {
                    if (_functionIdens.Count == 0)
                    {
                        // Wait releases _waitIdentity while blocked and takes it back before
                        // returning, which lets the setter add the code.
                        System.Threading.Monitor.Wait(_waitIdentity);
                    }
                    int ident = _functionIdens[0];
                    if (ident != 1)
                    {
                        _functionIdens.RemoveAt(0);
                    }
                    return ident;
                }
            }

            set
            {
                lock (_waitIdentity)
                {
                    _functionIdens.Add(value);
                    // PulseAll wakes every waiter, not just one, after the new code is added.
                    System.Threading.Monitor.PulseAll(_waitIdentity);
                }
            }
        }

        #endregion

        #region Start convert.
        /// <summary>
        /// 开始转换
        /// </summary>
        internal void StartConvert()
        {
            // Steps run in a fixed order: snapshot the media and options, reset the index, discard
            // codes left from an earlier run (a stale 1 would stop this run at once), then start
            // the first item.
            IsSuccess = true;
            GetMediaOptionInfo(ref converterItemsInfo, ref converterItemsOption);
            _convertIndex = -1;
            lock (_waitIdentity)
            {
                _functionIdens.Clear();
            }
            // StartConvert itself never sets IsConverting to true, so the loop below runs only
            // while some other caller holds the count above zero.
            ConvertNext();
            while (IsConverting)
            {
                int state;
                lock (_lockIdent)
                {
                    // The read blocks until a code is queued, either by ConvertNext or through the
                    // public FunctionIdens setter.
                    state = FunctionIdens;
                }
                switch (state)
                {
                    // 0 stops just the current file. The loop then waits for the code that
                    // follows.
                    case 0:
                        StopConverterOne();
                        break;
                    // 1 records failure and stops all conversion.
                    case 1:
                        IsSuccess = false;
                        StopConverterAll();
                        break;
                    case 2:
                        ConvertNext();
                        break;
                }
            }
        }

        /// <summary>
        /// 判断当前当前转换项目，调用相应转换函数（Convertx86.dll->FuncDLL file）
        /// </summary>
        private void ConvertNext()
        {
            // Each call advances one visible position and then does one of three things: starts an
            // engine job, queues code 2 to pass an item that cannot start, or ends the run when
            // CanConvert finds nothing left.
            lock (_lockCallConvert)
            {
                _convertIndex++;
                int converterRet = -1;
                // CanConvert counts visible items still in ALLOWCONVERT. Zero ends the run through
                // IsConverting = false in the else branch.
                bool canConvert = CanConvert() > 0;

                try
                {
                    if (canConvert)
                    {
                        // Wraps past the end so the scan starts again at the first visible item.
                        // With three visible items, index 3 becomes 0. In merge mode the arrays
                        // have length 1, so the index is always 0 here.
                        if (_convertIndex >= converterItemsInfo.Length)
                        {
                            _convertIndex = 0;
                        }
                        // Maps the visible-only index to a position in the full ItemsList. For
                        // items [visible, hidden, visible] and _convertIndex 1, convertIndexEx is
                        // 0 at i=0, stays 0 at i=1 and becomes 1 at i=2, so i is 2.
                        int convertIndexEx = -1;
                        int i = 0;
                        for (; i < _mainForm.playListView.ItemsList.Count; i++)
                        {
                            if(_mainForm.playListView.ItemsList[i].Visible)
                            {
                                convertIndexEx++;
                            }
                            if (convertIndexEx == _convertIndex)
                            {
                                break;
                            }
                        }

                        PlayListItem curItem = null;
                        // In merge mode the first PlayListItem among the list view's child
                        // controls stands for the whole merged job.
                        if (IsMergeFiles)
                        {
                            foreach (object curItemTmp in _mainForm.playListView.Controls)
                            {
                                if (curItemTmp is PlayListItem)
                                {
                                    curItem = curItemTmp as PlayListItem;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            curItem = _mainForm.playListView.ItemsList[i];
                        }
                        if (curItem == null)
                        {
                            // Returns without queuing a code, leaving StartConvert waiting on
                            // FunctionIdens.
                            return;
                        }
                        // Items in any other state fall through to code 2 below, so the loop moves
                        // on to the next position.
                        if (curItem.ConvertState == ConvertStates.ALLOWCONVERT)
                        {
                            curItem.StopBtn.Enabled = false;
                            // The output path is picked fresh for each start, so an existing file
                            // leads to a numbered name instead of an overwrite. The extension is the
                            // one of the options converted with (the applied or merged options).
                            curItem.VideoOutFileNameEX = converterItemsOption[_convertIndex].outfile = GetFileName(curItem.VideoOutName, converterItemsOption[_convertIndex].outfile);
                            IntPtr pMediaItems = GetMediaItemsPtr(converterItemsInfo[_convertIndex]);
                            IntPtr pOption = GetOptionPtr(converterItemsOption[_convertIndex]);
                            // Passes the number of media entries for this job and the item's
                            // window handle to the engine.
                            converterRet = FuncDLL.StartConvert(pMediaItems, converterItemsInfo[_convertIndex].Length, pOption, IntPtr.Zero, 0, 0, curItem.Handle);
                            if (converterRet == 0)
                            {
                                // 0 means the job started. The item is told synchronously that it
                                // is converting, and no code is queued here; StartConvert waits
                                // until one arrives.
                                FuncDLL.SendMessage(curItem.Handle, PlayListItem.MSG_CONVERTER_CHANGE, (int)ConvertStates.CONVERTING, IntPtr.Zero);
                                curItem.StopBtn.Enabled = true;

                                return;
                            }
                            else
                            {
                                // Any other return marks only this item FAILED and then falls
                                // through to code 2, so the run continues instead of stopping.
                                FuncDLL.SendMessage(curItem.Handle, PlayListItem.MSG_CONVERTER_CHANGE, (int)ConvertStates.FAILED, IntPtr.Zero);
                                curItem.StopBtn.Enabled = true;
                            }
                        }
                        FunctionIdens = 2;
                    }
                    else
                    {
                        IsConverting = false;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Failed to convert.\n" + ex.Message);
                    // A start that throws ends the run as failed, as the engine's failure code does.
                    FunctionIdens = 1;
                }
            }
        }

        /// <summary>
        /// 判断当前是否能够转换（选中文件未转换，则可以进行转换操作）
        /// </summary>
        /// <returns></returns>
        public int CanConvert()
        {
            // In merge mode only the first PlayListItem child is checked, giving 1 if it is
            // ALLOWCONVERT and 0 otherwise. In the other mode the result is the number of visible
            // ALLOWCONVERT items.
            int number = 0;
            if (IsMergeFiles)
            {
                foreach (object curItem in _mainForm.playListView.Controls)
                {
                    if (curItem is PlayListItem)
                    {
                        if ((curItem as PlayListItem).ConvertState != ConvertStates.ALLOWCONVERT)
                        {
                            break;
                        }
                        number = 1;
                        break;
                    }
                }
            }
            else
            {
                    foreach (PlayListItem curItem in _mainForm.playListView.ItemsList)
                    {
                        if (curItem.Visible && curItem.ConvertState == ConvertStates.ALLOWCONVERT)
                        {
                            number += 1;
                        }
                    }
            }
            return number;
        }
        #endregion

        #region Set media info.

        #region SetStringToUTF8.
        /// <summary>
        /// Turns the string into UTF-8 bytes. An empty string gives null.
        /// </summary>
        private static byte[] SetStringToUTF8(String resouceString)
        {
            byte[] bytes = null;
            int reslength = Encoding.UTF8.GetByteCount(resouceString);
            if (reslength > 0)
            {
                char[] chars = resouceString.ToCharArray();
                return Encoding.UTF8.GetBytes(chars);
            }
            return bytes;
        }
        #endregion

        #region GetMetaInfo
        /// <summary>
        /// 获取媒体信息
        /// </summary>
        /// <param name="curSetItem"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        private static MetaDataInfo[] GetMetaInfo(MetaData curSetItem,out int count)
        {
            // Fixed 64 slots. count reports how many leading slots are filled and the rest stay
            // null.
            MetaDataInfo[] infoArr = new MetaDataInfo[64];
            count = 0;
            // Every public field of MetaData is visited by reflection. A field becomes an entry
            // when its value is non-empty and its name maps to a MetadataType, for example
            // TruckNumber "3" becomes a TRACKNUMBER entry holding the byte for '3' followed by
            // zeros.
            System.Reflection.FieldInfo[] curFieldInfo = typeof(MetaData).GetFields();
            int infoLength = curFieldInfo.Length;
            for (int curIndex = 0; curIndex < infoLength; curIndex++)
            {
                System.Reflection.FieldInfo item = curFieldInfo[curIndex];

                object curFieldInfoItem = item.GetValue(curSetItem);

                // The non-empty check here also guarantees that SetStringToUTF8 below never
                // returns null.
                if (curFieldInfoItem != null && curFieldInfoItem.ToString() != "")
                {
                    MetadataType curType = MetadataType.MetadataType_NONE;
                    try
                    {
                        // A field whose upper-cased name is not a MetadataType member throws here.
                        // The error is logged and curType stays NONE, so the field is skipped.
                        // TruckNumber is the TRACKNUMBER tag.
                        curType = (MetadataType)Enum.Parse(typeof(MetadataType), item.Name.ToUpper().Replace("TRUCK", "TRACK"));

                        // An IMAGEPATH that names an existing file without a ".jpg" extension is
                        // re-saved as a JPEG beside it under the same base name, and the entry
                        // then holds the new path. The comparison is case-sensitive, so ".JPG"
                        // files are re-saved as well.
                        if (item.Name.ToUpper() == MetadataType.IMAGEPATH.ToString() && System.IO.File.Exists(curFieldInfoItem.ToString()) && System.IO.Path.GetExtension(curFieldInfoItem.ToString()) != ".jpg")
                        {
                            string dn = System.IO.Path.GetDirectoryName(curFieldInfoItem.ToString());
                            string name = System.IO.Path.GetFileNameWithoutExtension(curFieldInfoItem.ToString());
                            using (System.Drawing.Image img = System.Drawing.Image.FromFile(curFieldInfoItem.ToString()))
                            {
                                img.Save(dn + System.IO.Path.DirectorySeparatorChar + name + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                            }
                            curFieldInfoItem = dn + System.IO.Path.DirectorySeparatorChar + name + ".jpg";
                        }
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteLineError("Failed to get meta info, error:" + ex.Message + ".");
                    }

                    if (curType != 0)
                    {
                        infoArr[count] = new MetaDataInfo();
                        infoArr[count].key = curType;
                        // Each value is copied into a fixed 4096-byte buffer; longer UTF-8 is cut
                        // so that the last byte stays the terminating zero.
                        byte[] value = new byte[4096];
                        byte[] curbt = SetStringToUTF8(curFieldInfoItem.ToString());
                        for (int i = 0; i < curbt.Length && i < value.Length - 1; i++)
                        {
                            value[i] = curbt[i];
                        }
                        infoArr[count].value = value;
                        count++;
                    }
                }
            }
            return infoArr;
        }
        #endregion

        #region SetMediaMetaInfo
        /// <summary>
        /// 为媒体文件编辑媒体信息
        /// </summary>
        /// <param name="curItem"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private static int SetMediaMetaInfo(PlayListItem curItem, string filePath)
        {
            // Packs the item's tags into a MetaDataInfos block in unmanaged memory, passes it with
            // the path as UTF-16 to FuncDLL.SetMetaDataInfo, frees both buffers once the call
            // returns, and returns the engine's result. A null item returns -9999.
            if (curItem != null)
            {
                int count = 0;
                var infoArr = GetMetaInfo(curItem.ItemConfigInfo.MetaDatInfo, out count);
                MetaDataInfos infos = new MetaDataInfos();
                infos.count = count;
                infos.metaDataInfoArr = infoArr;
                int length = System.Runtime.InteropServices.Marshal.SizeOf(typeof(MetaDataInfos));
                IntPtr infoPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(length);
                System.Runtime.InteropServices.Marshal.StructureToPtr(infos, infoPtr, true);
                string outPath = VideoPlay.TrimString(filePath, Encoding.Unicode.GetByteCount(filePath));
                IntPtr outFileName = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(outPath);
                int ret = FuncDLL.SetMetaDataInfo(outFileName, infoPtr);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(outFileName);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(infoPtr);
                return ret;
            }
            return -9999;
        }
        #endregion

        /// <summary>
        /// 对转换后的媒体文件添加媒体信息
        /// </summary>
        /// <param name="obj"></param>
        public static void EditMediaMetaInfo(object obj)
        {
            // Takes object so it fits thread and thread-pool callback signatures; obj is expected
            // to be a PlayListItem.
            PlayListItem playItem = obj as PlayListItem;
            try
            {
                Process[] processes = null;
                // Polls every 500 ms until no process named "ffenc" is running, so tags are
                // written only after it exits. The calling thread blocks for the whole wait.
                do
                {
                    processes = Process.GetProcessesByName("ffenc");
                    System.Threading.Thread.Sleep(500);
                }while (processes != null && processes.Length > 0);
                double blockCount = 0;
                // Output is split when either split setting is non-zero.
                bool isSplitFile = ((playItem.SplitByTime == 0 && playItem.SplitByNumber == 0) ? false : true);

                if (isSplitFile)
                {
                    // A positive SplitByNumber takes precedence and gives the part count directly.
                    if (playItem.SplitByNumber <= 0)
                    {
                        // SplitByTime is in minutes and is multiplied into the same units as
                        // GetTotalTime. For example, 10 minutes is 600,000,000, and a total of
                        // 1,500,000,000 gives 2.5.
                        double time = playItem.SplitByTime * 60 * 1000000L;
                        blockCount = (double)playItem.GetTotalTime() / time;
                        // A last, shorter part counts as a block: 2.5 blocks become 3.
                        if (blockCount % 1 > 0)
                        {
                            blockCount = Math.Ceiling(blockCount);
                        }
                    }
                    else
                    {
                        blockCount = playItem.SplitByNumber;
                    }
                }
                // Uses the saved user setting rather than the static IsMergeFiles. The merged
                // output gets one set of tags, taken from the first item in ItemsTempConverter.
                if (ProjectInfoManager.SysSetInfo.SysUserSetInfo.IsMergeFiles)
                {
                    if (_mainForm.ItemsTempConverter != null && _mainForm.ItemsTempConverter.Count > 0)
                    {
                        PlayListItem curItem = _mainForm.ItemsTempConverter[0];
                        string filePath = playItem.VideoOutFileNameEX;
                        SetMediaMetaInfo(curItem, filePath);
                    }
                }
                else
                {
                    // fi is the zero-based part number. When the output is not split, blockCount
                    // is 0 and the loop still runs once.
                    int fi = 0;
                    // Runs at least once, then once for each further split part, which the engine
                    // names <name>_2.<ext>, <name>_3.<ext> and so on.
                    do
                    {
                        string filePath = playItem.VideoOutFileNameEX;
                        if (fi > 0)
                        {
                            // The part suffix goes before the extension: for fi 1, "out\clip.mp4"
                            // becomes "out\clip_2.mp4".
                            filePath = filePath.Insert(filePath.Length - Path.GetExtension(filePath).Length, "_" + (fi + 1));
                        }
                        SetMediaMetaInfo(playItem, filePath);
                        fi++;
                    }
                    while (fi < blockCount);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown.
                MsgBox.Show("Information", ex.Message, ShowMessage.PicType.error, MessageBoxButtons.OK, true);
            }
            finally
            {
                // ConvertSuccessed runs even after an error, posted to the item's UI thread
                // through BeginInvoke without waiting for it to finish.
                if (playItem.InvokeRequired)
                {
                    playItem.BeginInvoke(new Action(playItem.ConvertSuccessed));
                }
                else
                {
                    playItem.ConvertSuccessed();
                }
            }
        }
        #endregion

        #region private methods.
        /// <summary>
        /// 获取视频文件转换选项中的保存路径和名称
        /// </summary>
        /// <param name="fileName">视频文件路径</param>
        /// <param name="extName">后缀名</param>
        /// <returns></returns>
        private static String GetFileName(string fileName, string extName)
        {
            // Builds the output path from the configured folder plus a backslash. With folder
            // "out", name "clip" and ".mp4", it tries "out\clip.mp4", then "out\clip(1).mp4",
            // "out\clip(2).mp4" and so on until the name does not exist on disk.
            string outputPath = SysSetInfo.SysUserSetInfo.Options.OutPutPath;
            if (outputPath[outputPath.Length - 1] != '\\')
            {
                outputPath += '\\';
            }

            int num = 1;
            string convertFileName = outputPath + fileName + extName;
            while (File.Exists(convertFileName))
            {
                convertFileName = outputPath + fileName + '(' + num + ')' + extName;
                num++;
            }
            return convertFileName;
        }

        /// <summary>
        /// 获取需要转换的媒体文件待转换链表
        /// </summary>
        /// <param name="converterItemsInfo"></param>
        /// <param name="converterItemsOption"></param>
        private static void GetMediaOptionInfo(ref MediaItem[][] converterItemsInfo, ref ConvertOption[] converterItemsOption)
        {
            // Fills the two parallel arrays that ConvertNext indexes by visible position. Both are
            // passed by ref and replaced.
            int num;
            //将视频文件合并转换
            if (IsMergeFiles)
            {
                // Merge mode concatenates every visible item's media into one array and uses one
                // option from LastOptionItem. m_SplitTime is 0 for the merged output, and the
                // resolution is checked against LastOptionItem's profile.
                converterItemsInfo = new MediaItem[1][];
                List<MediaItem> mediaList = new List<MediaItem>();

                for (num = 0; num < _mainForm.playListView.ItemsList.Count; num++)
                {
                    if (_mainForm.playListView.ItemsList[num].Visible)
                    {
                        var mediaItems = VideoPlay.GetMediaItemInfoByListItem(_mainForm.playListView.ItemsList[num]);
                        mediaList.AddRange(mediaItems);
                    }
                }
                converterItemsInfo[0] = mediaList.ToArray();
                converterItemsOption = new ConvertOption[1];
                var option = LastOptionItem.ItemConfigInfo.ConvertOptionInfo;
                option.m_SplitTime = 0;
                var width = option.Width;
                var height = option.Height;
                CheckResolution(ref width, ref height, LastOptionItem);
                option.Width = width;
                option.Height = height;
                converterItemsOption[0] = option;
                return;
            }

            // The visible items are counted first so both arrays can be sized. Each fill loop
            // stops once that many entries are written.
            int number = 0;
            foreach (PlayListItem item in _mainForm.playListView.ItemsList)
            {
                if (item.Visible)
                {
                    number++;
                }
            }
            converterItemsInfo = new MediaItem[number][];
                int index = 0;
                foreach(PlayListItem item in _mainForm.playListView.ItemsList)
                {
                    if(item.Visible)
                    {
                        converterItemsInfo[index] = VideoPlay.GetMediaItemInfoByListItem(item);
                        if(++index >= number)
                        {
                            break;
                        }
                    }
                }
                converterItemsOption = new ConvertOption[number];
                int index2 = 0;
                foreach(PlayListItem curItem in _mainForm.playListView.ItemsList)
                {
                    if(curItem.Visible)
                    {
                        PlayListItem lastOptionItem = IsApplyToAll?LastOptionItem:curItem;
                        ConvertOption convertOption = lastOptionItem.ItemConfigInfo.ConvertOptionInfo;
                        // Split time per part: with no part count it is SplitByTime minutes in
                        // engine units, otherwise the total time divided by the count. For
                        // example, 4 parts of 1,200,000,000 give 300,000,000. In apply-to-all mode
                        // these values also come from LastOptionItem.
                        convertOption.m_SplitTime = lastOptionItem.SplitByNumber <= 0?(lastOptionItem.SplitByTime * 60 * 1000000L):(lastOptionItem.GetTotalTime()/lastOptionItem.SplitByNumber);
                        var width = convertOption.Width;
                        var height = convertOption.Height;
                        CheckResolution(ref width, ref height, lastOptionItem);
                        convertOption.Width = width;
                        convertOption.Height = height;
                        converterItemsOption[index2] = convertOption;
                        if(++index2 >= number)
                        {
                            break;
                        }
                    }
                }
        }

        /// <summary>
        /// Must be assigned before CheckResolution runs, because CheckResolution calls
        /// GetProfileInfo on it directly.
        /// </summary>
        public static ProfileManager ConvertProFile	
    { 
	        get
        {
            return _convertProFile;
        }
	        set
        {
            _convertProFile = value;
        }
    }

        /// <summary>
        /// 判断定宽和定高是否符合转换格式要求
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="pliTemp"></param>
        public static void CheckResolution(ref int width, ref int height,PlayListItem pliTemp)
        {
            // Without a profile, or when any minimum or maximum side is 0, the size is returned
            // unchanged.
            var proInfo = ConvertProFile.GetProfileInfo(pliTemp.ConverterTypeId);
            if (proInfo == null || proInfo.MinResolution.Width == 0 || proInfo.MinResolution.Height == 0 || proInfo.MaxResolution.Width == 0 || proInfo.MaxResolution.Height == 0)
            {
                return;
            }
            int tempint = 0;
            // A width or height of 0 means the source size: the crop size is used, swapped for a
            // quarter turn. With no crop it becomes 320x240 and returns at once, skipping the
            // aspect, limit and rounding steps.
            if (width == 0 || height == 0)
            {
                if (pliTemp.ItemConfigInfo.MediaItemInfo.CropW != 0 && pliTemp.ItemConfigInfo.MediaItemInfo.CropH != 0)
                {
                    // A quarter turn (90 or 270) swaps the crop's sides in the output.
                    bool quarter = (int)pliTemp.ItemConfigInfo.MediaItemInfo.RotateAngle % 180 == 90;
                    width = quarter ? pliTemp.ItemConfigInfo.MediaItemInfo.CropH : pliTemp.ItemConfigInfo.MediaItemInfo.CropW;
                    height = quarter ? pliTemp.ItemConfigInfo.MediaItemInfo.CropW : pliTemp.ItemConfigInfo.MediaItemInfo.CropH;
                }
                else
                {
                    width = 320;
                    height = 240;
                    return;
                }
            }

            // Trims the longer side to the chosen aspect using integer division. For 4:3, 1280x720
            // gives 3840 > 2880, so the width becomes 4*720/3 = 960. For 16:9, 640x480 gives 5760
            // < 7680, so the height becomes 9*640/16 = 360.
            if (pliTemp.ItemConfigInfo.MediaItemInfo.ViewType == ViewTypes._4__3)
            {
                if (width * 3 > height * 4)
                {
                    width = 4 * height / 3;
                }
                else
                {
                    height = 3 * width / 4;
                }
            }
            else if (pliTemp.ItemConfigInfo.MediaItemInfo.ViewType == ViewTypes._16__9)
            {
                if (width * 9 > height * 16)
                {
                    width = 16 * height / 9;
                }
                else
                {
                    height = 9 * width / 16;
                }

            }

            // Below the minimum, the side with the smaller ratio to its minimum is raised to it
            // and the other side is divided by that same ratio, keeping the aspect. With a minimum
            // of 176x144, 160x90 gives ratios 0.909 and 0.625 and becomes 256x144, then is capped
            // at the maximum.
            if (height < proInfo.MinResolution.Height || width < proInfo.MinResolution.Width)
            {
                double proporTemp = (double)width / (double)(proInfo.MinResolution.Width);
                double iHeightWidthRate = (double)height / (double)(proInfo.MinResolution.Height);
                if (proporTemp < iHeightWidthRate)
                {
                    width = proInfo.MinResolution.Width;
                    height = (int)(height / proporTemp);
                }
                else
                {
                    width = (int)(width / iHeightWidthRate);
                    height = proInfo.MinResolution.Height;
                }
                if (width > proInfo.MaxResolution.Width)
                {
                    width = proInfo.MaxResolution.Width;
                }
                if (height > proInfo.MaxResolution.Height)
                {
                    height = proInfo.MaxResolution.Height;
                }
            }
            else if (width > proInfo.MaxResolution.Width || height > proInfo.MaxResolution.Height)
            {
                double proporTemp = (double)width / (double)(proInfo.MaxResolution.Width);
                double iHeightWidthRate = (double)height / (double)(proInfo.MaxResolution.Height);

                if (proporTemp > iHeightWidthRate)
                {
                    width = proInfo.MaxResolution.Width;
                    height = (int)(height / proporTemp);
                }
                else
                {
                    width = (int)(width / iHeightWidthRate);
                    height = proInfo.MaxResolution.Height;
                }

                if (width < proInfo.MinResolution.Width)
                {
                    width = proInfo.MinResolution.Width;
                }
                if (height < proInfo.MinResolution.Height)
                {
                    height = proInfo.MinResolution.Height;
                }
            }

            // Each side is rounded to a multiple of 4: a remainder of 1 rounds down and 2 or 3
            // round up, so 257 becomes 256 and 258 becomes 260.
            if ((tempint = width % 4) != 0)
            {
                width = (tempint <= 1 ? width - tempint : width + (4 - tempint));
            }

            if ((tempint = height % 4) != 0)
            {
                height = (tempint <= 1 ? height - tempint : height + (4 - tempint));
            }
        }

        /// <summary>
        /// 设置视频转换选项链表
        /// </summary>
        /// <param name="convertOption"></param>
        /// <returns></returns>
        private IntPtr GetOptionPtr(ConvertOption convertOption)
        {
            // unregistered gets the IsRegist setting as it is, and the logo file is watermark.png
            // in the startup folder.
            convertOption.unregistered = SysSetInfo.SysUserSetInfo.IsRegist;
            convertOption.logofile = Application.StartupPath + "\\watermark.png";
            // The block is sized from the struct's own cbSize field, which must be at least the
            // marshaled size. The caller receives the unmanaged block.
            IntPtr pOption = Marshal.AllocHGlobal(convertOption.cbSize);
            Marshal.StructureToPtr(convertOption, pOption, false);
            return pOption;
        }

        /// <summary>
        /// 设置转换文件->待转换文件链表
        /// </summary>
        /// <param name="mediaInfoArr"></param>
        /// <returns></returns>
        private IntPtr GetMediaItemsPtr(MediaItem[] mediaInfoArr)
        {
            // Lays the items out as one contiguous array, for example three items of size S in 3*S
            // bytes, with item i at offset i times its size.
            int addrCount = Marshal.SizeOf(typeof(MediaItem)) * mediaInfoArr.Length;
            IntPtr pItems = Marshal.AllocHGlobal(addrCount);

            for (int i = 0; i < mediaInfoArr.Length; i++)
            {
                // Offsets come from each item's Cbsize while the block is sized with
                // Marshal.SizeOf, so the two must match.
                IntPtr ptr = new IntPtr(pItems.ToInt64() + mediaInfoArr[i].Cbsize * i);
                Marshal.StructureToPtr(mediaInfoArr[i], ptr, false);
            }

            return pItems;
        }
        #endregion
    }
}
