/*
 * Lets the user export houses to a .fkt package, a .doc or .xls document, a text file or the
 * clipboard, and import houses from those formats, from a remote disk or from the local database.
 * Whether imported houses are saved locally or sent through CouldHelper depends on
 * HouseGlobal.CurrentUser.SaveModel. Initial must run before either button is used: it picks which
 * group box shows and stores the house list, refresh handler and invoke control that the export
 * and import paths read. A .fkt file is an XML root of housedata elements, each holding one BinHex
 * data element from Disk115Helper and any number of BinHex img elements. InnerExport and
 * GetHouseDataXml write this layout; btnImport_Click and ParseHouseData read it back through
 * ParseCurBuffer and extract the images into fresh folders under the city temp path. Network saves
 * and disk imports run on PostThreadManager threads, and their callbacks, which show the result
 * and close the form, come back through _invokeControl.Invoke.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Threading;
using HouseClient;
using HouseClient.CouldAres;
using HouseCommon;
using DiskCommon;

namespace HouseClientUIControls
{
    public partial class HouseDataExportAndImport : BaseForm
    {
        bool _isExport = false;
        List<HouseData> _datas = null;
        /// <summary>
        /// Control whose Invoke runs the completion callbacks and the refresh handler on its
        /// thread. ImportDisk and NetSaveHouseDataList call it without a null check, so it must be
        /// set before a network or disk import starts.
        /// </summary>
        Control _invokeControl = null;
        /// <summary>
        /// Called after a successful import so the caller can reload its house list; it is invoked
        /// through _invokeControl with this form as sender and null event args.
        /// </summary>
        HouseClient.Action<object, EventArgs> _refreshHander;
        Queue<HouseData> _queueList = null;
        List<string> _imgPathList = null;
        MultitSaveResult _saveRet = null;
        public HouseDataExportAndImport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化窗口
        /// </summary>
        /// <param name="isExport">是否要导出功能</param>
        /// <param name="list"></param>
        /// <param name="refreshHander"></param>
        /// <param name="invokeControl"></param>
        public void Initial(bool isExport, List<HouseData> list, HouseClient.Action<object, EventArgs> refreshHander, Control invokeControl)
        {
            _isExport = isExport;
            if (!_isExport)
            {
                // Import-only mode shrinks the form to fit groupBox2, which sits at the same
                // location as groupBox1 and is the only box left visible.
                this.Size = new System.Drawing.Size(380, 235);
            }
            groupBox1.Visible = isExport;
            // Local-to-network import is offered only in NetSave mode, because ImportLocal reads
            // the local database, then switches the mode back to NetSave and pushes the houses to
            // the network.
            if (HouseGlobal.CurrentUser.SaveModel != HouseSaveMode.NetSave)
            {
                rb_Local.Visible = false;
                label4.Visible = false;
            }
            groupBox2.Visible = !isExport;
            _datas = list;
            _refreshHander = refreshHander;
            _invokeControl = invokeControl;
        }

        /// <summary>
        /// Relabels the first house-type option, which FillterHouseList treats as taking the list
        /// unfiltered.
        /// </summary>
        public void SetSelectText(string text)
        {
            rbHouseList_1.Text = text;
        }

        /// <summary>
        /// Shared by rbExport_1, rbExport_3 and rbExport_4, whose formats need neither the
        /// file-or-clipboard choice nor the field checkboxes. It doesn't read Checked, so it also
        /// runs when one of those buttons is being unchecked.
        /// </summary>
        private void rbExport_1_CheckedChanged(object sender, EventArgs e)
        {
            pnlTextMode.Visible = false;
            panExp.Visible = false;
        }

        /// <summary>
        /// Text export shows the file-or-clipboard choice and the field checkboxes that CurTags
        /// reads.
        /// </summary>
        private void rbExport_2_CheckedChanged(object sender, EventArgs e)
        {
            pnlTextMode.Visible = true;
            panExp.Visible = true;
        }

        /// <summary>
        /// 按照选项过滤房源列表
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private List<HouseData> FillterHouseList(List<HouseData> list)
        {
            // rbHouseList_2 keeps the user's own houses and rbHouseList_3 keeps other agents'
            // houses. Example: 5 houses with 2 marked IsOtherAgent give 3 and 2 houses
            // respectively. The capacity is list.Count because the result can't be larger.
            if (rbHouseList_2.Checked)
            {
                List<HouseData> ret = new List<HouseData>(list.Count);
                foreach (HouseData item in list)
                {
                    if (!item.IsOtherAgent)
                    {
                        ret.Add(item);
                    }
                }
                return ret;
            }
            else if (rbHouseList_3.Checked)
            {
                List<HouseData> ret = new List<HouseData>(list.Count);
                foreach (HouseData item in list)
                {
                    if (item.IsOtherAgent)
                    {
                        ret.Add(item);
                    }
                }
                return ret;
            }
            // With rbHouseList_1 checked, the same list instance comes back, not a copy.
            return list;
        }
        /// <summary>
        /// Writes the chosen format for a list that is already filtered and, in network mode,
        /// already downloaded; an empty list does nothing. After any branch the form closes,
        /// including a cancelled save dialog or a text export with no field chosen.
        /// </summary>
        void InnerExport(List<HouseData> ret)
        {
            if (ret.Count > 0)
            {
                if (rbExport_1.Checked)
                {
                    using (SaveFileDialog dialog = new SaveFileDialog())
                    {
                        dialog.Filter = "数据文件.fkt|*.fkt";
                        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // The initial capacity allows 12800 bytes per house, so 10 houses
                            // start at 128000 bytes; the stream grows beyond that if needed.
                            using (MemoryStream ms = new MemoryStream(12800 * ret.Count))
                            {
                                // The whole document is built in memory and written to the chosen
                                // file in one call after the root is closed, so a cancelled dialog
                                // or an exception during the build leaves no partial file.
                                XmlTextWriter xtw = new XmlTextWriter(ms, Encoding.UTF8);
                                xtw.WriteStartDocument();
                                xtw.WriteStartElement("root");
                                foreach (var data in ret)
                                {
                                    xtw.WriteStartElement("housedata");
                                    // The clone, not the caller's object, gets DbId 0, so the
                                    // exported record carries no local database id while the
                                    // in-memory list stays unchanged.
                                    var housedata = data.Clone(true);
                                    housedata.DbId = 0;
                                    List<HouseImage> imagePaths = housedata.AllImagesWithoutDefault;
                                    xtw.WriteStartElement("data");
                                    byte[] buffer = Disk115Helper.Instance.GetHouseData(housedata);
                                    // The len attribute gives the byte count the reader allocates
                                    // before decoding. BinHex writes two hex characters per byte,
                                    // so a 3-byte buffer becomes 6 characters with len 3.
                                    xtw.WriteAttributeString("len", buffer.Length.ToString());
                                    xtw.WriteBinHex(buffer, 0, buffer.Length);
                                    xtw.WriteEndElement();
                                    foreach (var image in imagePaths)
                                    {
                                        if (File.Exists(image.LocalImage))
                                        {
                                            // ReadAllBytes runs before the img element is opened,
                                            // so an unreadable image is dropped without leaving a
                                            // half-written element and the document stays
                                            // well-formed.
                                            try
                                            {
                                                var fileBytes = File.ReadAllBytes(image.LocalImage);
                                                xtw.WriteStartElement("img");
                                                xtw.WriteAttributeString("len", fileBytes.Length.ToString());
                                                xtw.WriteAttributeString("name", image.HouseLocalName);
                                                xtw.WriteBinHex(fileBytes, 0, fileBytes.Length);
                                                xtw.WriteEndElement();
                                            }
                                            catch
                                            {
                                            }
                                        }                                        
                                    }
                                    xtw.WriteEndElement();
                                }
                                xtw.WriteEndElement();
                                xtw.WriteEndDocument();
                                xtw.Flush();
                                // ms.ToArray copies only the bytes written, not the spare
                                // capacity.
                                File.WriteAllBytes(dialog.FileName, ms.ToArray());
                                xtw.Close();
                            }
                        }
                    }
                }
                else if (rbExport_3.Checked)
                {
                    using (SaveFileDialog dialog = new SaveFileDialog())
                    {
                        dialog.Filter = "word文档.doc|*.doc";
                        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            DiskHelper.ExportWord(ret, dialog.FileName);
                        }
                    }
                }
                else if (rbExport_4.Checked)
                {
                    using (SaveFileDialog dialog = new SaveFileDialog())
                    {
                        dialog.Filter = "excel文档.xls|*.xls";
                        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            DiskHelper.ExportExcel(ret, dialog.FileName);
                        }
                    }
                }
                else
                {
                    // Text export needs at least one field; CurTags lists the labels of the
                    // checked field checkboxes.
                    if (CurTags.Count == 0)
                    {
                        ShowInfo("请至少选择个导出项");
                    }
                    else
                    {
                        // rbTextType_1 writes a text file through HouseMainHelper.Export;
                        // otherwise the same fields go to the clipboard and the house count is
                        // reported.
                        if (rbTextType_1.Checked)
                        {
                            HouseMainHelper.Export(ret, CurTags);
                        }
                        else
                        {
                            HouseMainHelper.CopyToClip(ret, CurTags);
                            ShowInfo("已拷贝 " + ret.Count.ToString() + " 到剪贴板");
                        }
                    }
                }
                Close();
            }
        }
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Filtering happens first so the empty check reflects the chosen house type.
            var list = FillterHouseList(_datas);
            if (list.Count > 0)
            {
                // Disabled to block a second export while a download is pending. It is re-enabled
                // only when the download returns no houses, because the other paths end in
                // InnerExport, which closes the form.
                btnExport.Enabled = false;
                // In network mode the houses are fetched through CouldHelper.DownloadList first,
                // and InnerExport runs in the callback with the downloaded list instead of the
                // filtered one.
                if (HouseGlobal.CurrentUser.SaveModel == HouseSaveMode.NetSave)
                {
                    System.Action<List<HouseData>> callback = dList =>
                        {
                            if (dList.Count > 0)
                            {
                                InnerExport(dList);
                            }
                            else
                            {
                                ShowTip("下载房源失败");
                                btnExport.Enabled = true;
                            }
                        };
                    CouldHelper.DownloadList(list, callback);
                }
                else
                {
                    InnerExport(list);
                }
            }
            else
            {
                // The filter left nothing. The message names the rbHouseList_2 label when that
                // option is checked and the rbHouseList_3 label otherwise.
                var msg = rbHouseList_2.Checked ? rbHouseList_2.Text : rbHouseList_3.Text;
                ShowInfo("所选房源里没有找到[" + msg + "]");
            }
        }


        /// <summary>
        /// Reads a .fkt byte buffer and returns the last house it contains, or null if none
        /// decoded. path receives that house's image folder under CityManager.CurrentPath\temp,
        /// named by a new GUID, and stays null when no house decoded. The folder is created only
        /// when an image is actually written to it.
        /// </summary>
        public static HouseData ParseHouseData(byte[] bytes, out string path)
        {
            path = null;
            HouseData housedata = null;
            int imgIndex = 0;
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                using (XmlTextReader xtr = new XmlTextReader(ms))
                {
                    // With DTDs prohibited, a document that contains one makes the reader throw
                    // instead of processing it, and with no resolver no external resource is
                    // fetched while reading the imported bytes.
                    xtr.DtdProcessing = DtdProcessing.Prohibit;
                    xtr.XmlResolver = null;
                    var tempPath = System.IO.Path.Combine(CityManager.CurrentPath, "temp");
                    // Throws XmlException unless the first element is root; it also consumes the
                    // root start tag before the loop begins.
                    xtr.ReadStartElement("root");
                    while (xtr.Read())
                    {
                        var name = xtr.Name;
                        switch (name)
                        {
                            #region [读取房源数据]
                            case "data":
                                byte[] curBuffer = ParseCurBuffer(xtr);
                                housedata = Disk115Helper.Instance.GetHouseData(curBuffer);
                                if (housedata != null)
                                {
                                    //房源数据人为加入图片
                                    if (housedata.Images != null)
                                    {
                                        // The image lists are emptied or created so the house ends
                                        // up holding only the images from the img elements that
                                        // follow its data element.
                                        housedata.Images.Clear();
                                    }
                                    else
                                    {
                                        housedata.Images = new List<HouseImage>();
                                    }
                                    if (housedata.HouseTypeImages != null)
                                    {
                                        housedata.HouseTypeImages.Clear();
                                    }
                                    else
                                    {
                                        housedata.HouseTypeImages = new List<HouseImage>();
                                    }
                                    if (housedata.AreaImages != null)
                                    {
                                        housedata.AreaImages.Clear();
                                    }
                                    else
                                    {
                                        housedata.AreaImages = new List<HouseImage>();
                                    }
                                    // Each decoded house gets a fresh GUID folder, so images from
                                    // different houses or files never share a directory.
                                    path = System.IO.Path.Combine(tempPath, Guid.NewGuid().ToString("N"));
                                }
                                break;
                        #endregion

                            #region 读取图片
                            case "img":
                                if (housedata != null)
                                {
                                    // The counter spans the whole buffer and starts at 1, so two
                                    // images both named a.jpg are stored as 1_a.jpg and 2_a.jpg.
                                    ++imgIndex; //解决图片重名问题
                                    var fileName = imgIndex.ToString() + "_" + xtr.GetAttribute("name");
                                    curBuffer = ParseCurBuffer(xtr);
                                    var filePath = System.IO.Path.Combine(path, fileName);
                                    // Rejects a name whose resolved path leaves the house folder.
                                    // The break leaves only the switch, so reading continues with
                                    // the next node and the image is skipped.
                                    if (!IsInsideFolder(path, filePath))
                                    {
                                        break;
                                    }
                                    if (!Directory.Exists(path))
                                    {
                                        Directory.CreateDirectory(path);
                                    }
                                    File.WriteAllBytes(filePath, curBuffer);
                                    HouseImage himg = new HouseImage();
                                    himg.LocalImage = filePath;
                                    // The image kind comes from the stored name: names containing
                                    // 小区 go to AreaImages, names containing 户型 go to
                                    // HouseTypeImages, and all others go to Images.
                                    if (fileName.Contains("小区"))
                                    {
                                        himg.ImageType = HouseImageEnum.Area;
                                        housedata.AreaImages.Add(himg);
                                    }
                                    else if (fileName.Contains("户型"))
                                    {
                                        himg.ImageType = HouseImageEnum.HouseType;
                                        housedata.HouseTypeImages.Add(himg);
                                    }
                                    else
                                    {
                                        himg.ImageType = HouseImageEnum.Normal;
                                        housedata.Images.Add(himg);
                                    }
                                }
                                break;
                                #endregion
                        }
                    }
                }
            }
            // When the buffer holds several houses, each data element replaces housedata, so only
            // the last house is returned.
            return housedata;
        }

        /// <summary>
        /// 指定房源数据转换为带图片的xml文件
        /// </summary>
        /// <param name="housedata"></param>
        /// <returns></returns>
        public static byte[] GetHouseDataXml(HouseData housedata)
        {
            using (var ms = new MemoryStream(128000))
            {
                XmlTextWriter xtw = new XmlTextWriter(ms, Encoding.UTF8);
                xtw.WriteStartDocument();
                xtw.WriteStartElement("root");
                xtw.WriteStartElement("housedata");
                List<HouseImage> imagePaths = housedata.AllImagesWithoutDefault;
                xtw.WriteStartElement("data");
                byte[] buffer = Disk115Helper.Instance.GetHouseData(housedata);
                xtw.WriteAttributeString("len", buffer.Length.ToString());
                xtw.WriteBinHex(buffer, 0, buffer.Length);
                xtw.WriteEndElement();
                foreach (var image in imagePaths)
                {
                    if (File.Exists(image.LocalImage))
                    {
                        xtw.WriteStartElement("img");
                        var fileBytes = File.ReadAllBytes(image.LocalImage);
                        xtw.WriteAttributeString("len", fileBytes.Length.ToString());
                        xtw.WriteAttributeString("name", image.HouseLocalName);
                        xtw.WriteBinHex(fileBytes, 0, fileBytes.Length);
                        xtw.WriteEndElement();
                    }
                }
                xtw.WriteEndElement();
                xtw.WriteEndElement();
                xtw.WriteEndDocument();
                xtw.Flush();
                // Close flushes the writer and also closes the MemoryStream; ToArray still works
                // on a closed MemoryStream, so the bytes can be returned afterwards.
                xtw.Close();
                return ms.ToArray();
            }
        }
        /// <summary>
        /// Returns the labels of the checked field checkboxes in panExp in Controls order:
        /// checkBox1 to checkBox10, then checkBox12, then checkBox11, because that is the order
        /// they were added. With the designer defaults, checkBox2 to checkBox8 are checked, giving
        /// seven tags. The as-cast relies on panExp holding nothing but checkboxes.
        /// </summary>
        List<string> CurTags
        {
            get
            {
                List<string> ret = new List<string>();
                CheckBox checkbox;
                foreach (Control item in panExp.Controls)
                {
                    checkbox = item as CheckBox;
                    if (checkbox.Checked)
                    {
                        ret.Add(checkbox.Text);
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Copies the houses in the local database to the network store, and the order of steps
        /// matters. The mode switches to LocalSave and the database context and HouseDbHelper are
        /// re-initialised before the read, so the query hits the local store. Then NetSave and both
        /// re-initialisations are restored before the network save.
        /// </summary>
        private void ImportLocal()
        {
            HouseGlobal.CurrentUser.SaveModel = HouseSaveMode.LocalSave;
            DbHelper.GetDBContext(DBKey.Default);
            HouseDbHelper.Initial(null);
            var count = 0;
            var list = HouseDbHelper.GetLocalHouseData(false, true, 0, string.Empty, 0, ref count);
            // Restoring NetSave matches the mode in effect before the call, because rb_Local is
            // hidden unless the user is in NetSave mode.
            HouseGlobal.CurrentUser.SaveModel = HouseSaveMode.NetSave;
            DbHelper.GetDBContext(DBKey.Default);
            HouseDbHelper.Initial(null);
            if (list.Count > 0)
            {
                // The callback runs through _invokeControl.Invoke on that control's thread; it
                // reports SuccCount, refreshes the caller and closes the form.
                System.Action<MultitSaveResult> callback = ret =>
                    {
                        ShowInfo("成功导入 " + ret.SuccCount.ToString() + " 条数据，建议您修改后再发布");
                        if (_invokeControl != null)
                        {
                            _invokeControl.Invoke(_refreshHander, this, null);
                        }
                        Close();
                    };
                NetSaveHouseDataList(list, callback);
            }
            else
            {
                ShowInfo("没有找到要导入的房源数据");
            }
        }

        /// <summary>
        /// Picks the file filter from the chosen format. The disk and local options instead start
        /// their own imports and return before any dialog opens. After a file is chosen, the houses
        /// are parsed and then either saved locally in batches or sent to the network in one
        /// background job.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                bool isSpecify = false;
                if (rbImport_fkt.Checked)
                {
                    isSpecify = true;
                }
                if (isSpecify)
                {
                    dialog.Filter = "数据文件.fkt|*.fkt";
                }
                else if (rbNomalExcel.Checked)
                {
                    dialog.Filter = "Excel格式.xls|*.xls";
                }
                else if (rbImport_excel.Checked)
                {
                    dialog.Filter = "梵讯格式.csv|*.csv";
                }
                else if (rb_fanxunText.Checked)
                {
                    dialog.Filter = "樊讯文本格式.txt|*.txt";
                }
                else if (rb_Disk.Checked) //网盘
                {
                    // ImportDisk hands its work to PostThreadManager, and its callback closes the
                    // form; the button is disabled so the import can't start twice.
                    ImportDisk();
                    btnImport.Text = "导入中...";
                    btnImport.Enabled = false;
                    return;
                }
                else if (rb_Local.Checked)
                {
                    btnImport.Text = "导入中...";
                    btnImport.Enabled = false;
                    ImportLocal();
                    return;
                }
                dialog.Multiselect = false;
                int impCount = 0;
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                List<HouseData> list = new List<HouseData>();
                List<string> imgPathList = new List<string>();                
                if (isSpecify)
                {
                    // A per-house image counter keyed by the HouseData object. It starts at 0 for
                    // each house's first image, so duplicate names within one house get distinct
                    // prefixes: a.jpg and a.jpg become 0_a.jpg and 1_a.jpg.
                    Dictionary<HouseData, int> imgIndex = new Dictionary<HouseData, int>();
                    using (FileStream fs = File.OpenRead(dialog.FileName))
                    {
                        using (XmlTextReader xtr = new XmlTextReader(fs))
                        {
                            xtr.DtdProcessing = DtdProcessing.Prohibit;
                            xtr.XmlResolver = null;
                            var tempPath = System.IO.Path.Combine(CityManager.CurrentPath, "temp");
                            xtr.ReadStartElement("root");
                            HouseData housedata = null;
                            string path = null;
                            while (xtr.Read())
                            {
                                var name = xtr.Name;
                                switch (name)
                                {
                                    case "data":
                                        // In local mode the collected houses are flushed once more
                                        // than 9 are pending, before the next house is decoded, so
                                        // every listed image folder belongs to a house being
                                        // saved. Example: 25 houses save as 10 at the 11th data
                                        // element, 10 at the 21st and 5 after the loop, and
                                        // impCount reaches 25. In network mode the list keeps
                                        // growing and is sent in one call.
                                        if(list.Count > 9)
                                        {
                                            if (HouseGlobal.CurrentUser.SaveModel != HouseSaveMode.NetSave)
                                            {
                                                impCount += list.Count;
                                                SaveHouseDataList(list, imgPathList);
                                            }
                                        }
                                        // A house that fails to decode is logged and housedata
                                        // becomes null. Its img elements are then skipped instead
                                        // of being attached to the previous house.
                                        try
                                        {
                                            byte[] curBuffer = ParseCurBuffer(xtr);
                                            housedata = Disk115Helper.Instance.GetHouseData(curBuffer);
                                            if (housedata != null)
                                            {
                                                list.Add(housedata);
                                                //房源数据人为加入图片
                                                if (housedata.Images != null)
                                                {
                                                    housedata.Images.Clear();
                                                }
                                                else
                                                {
                                                    housedata.Images = new List<HouseImage>();
                                                }
                                                if (housedata.HouseTypeImages != null)
                                                {
                                                    housedata.HouseTypeImages.Clear();
                                                }
                                                else
                                                {
                                                    housedata.HouseTypeImages = new List<HouseImage>();
                                                }
                                                if (housedata.AreaImages != null)
                                                {
                                                    housedata.AreaImages.Clear();
                                                }
                                                else
                                                {
                                                    housedata.AreaImages = new List<HouseImage>();
                                                }
                                                path = System.IO.Path.Combine(tempPath, Guid.NewGuid().ToString("N"));
                                                // The folder is recorded so SaveHouseDataList can
                                                // delete it once the house has been saved.
                                                imgPathList.Add(path);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            DiskLogManager.Error("DiskCommon_Import_" + ex.ToString());
                                            housedata = null;
                                        }
                                        break;
                                    case "img":
                                        if (housedata == null)
                                        {
                                            // continue moves the while loop on to the next reader
                                            // node.
                                            continue;
                                        }
                                        int imgIndexValue = 0;
                                        if (imgIndex.TryGetValue(housedata, out imgIndexValue))
                                        {
                                            ++imgIndexValue;
                                            imgIndex[housedata] = imgIndexValue;
                                        }
                                        else
                                        {
                                            imgIndex[housedata] = imgIndexValue;
                                        }
                                        var fileName = imgIndexValue.ToString() + "_" + xtr.GetAttribute("name");
                                        byte[] imgBuffer = ParseCurBuffer(xtr);
                                        var filePath = System.IO.Path.Combine(path, fileName);
                                        if (!IsInsideFolder(path, filePath))
                                        {
                                            break;
                                        }
                                        if (!Directory.Exists(path))
                                        {
                                            Directory.CreateDirectory(path);
                                        }
                                        File.WriteAllBytes(filePath, imgBuffer);
                                        HouseImage himg = new HouseImage();
                                        himg.LocalImage = filePath;
                                        if (fileName.Contains("小区"))
                                        {
                                            himg.ImageType = HouseImageEnum.Area;
                                            housedata.AreaImages.Add(himg);
                                        }
                                        else if (fileName.Contains("户型"))
                                        {
                                            himg.ImageType = HouseImageEnum.HouseType;
                                            housedata.HouseTypeImages.Add(himg);
                                        }
                                        else
                                        {
                                            himg.ImageType = HouseImageEnum.Normal;
                                            housedata.Images.Add(himg);
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
                else if (rbNomalExcel.Checked)
                {                    
                    // Only the first table of the data set is imported; a file that yields no
                    // tables leaves list empty.
                    DataSet ds = DiskHelper.ToDataTable(dialog.FileName);
                    if (ds.Tables.Count > 0)
                    {
                        list = DiskHelper.ImportExcel(ds.Tables[0], 0);
                    }
                }
                else if (rb_fanxunText.Checked)
                {
                    // A text file yields at most one house; a null result adds nothing.
                    var d = DiskHelper.ImportText(dialog.FileName);
                    if (d != null)
                    {
                        list.Add(d);
                    }
                }
                else
                {
                    var dt = DiskHelper.ExcelToDataSet(dialog.FileName);
                    list = DiskHelper.ImportExcel(dt, 1);
                }
                // impCount adds the last batch to any batches already flushed; in network mode it
                // is simply the list size.
                impCount += list.Count;
                if (HouseGlobal.CurrentUser.SaveModel != HouseSaveMode.NetSave)
                {
                    SaveHouseDataList(list, imgPathList);
                }
                // When nothing is found, the form stays open so the user can choose another file.
                if (impCount == 0)
                {
                    ShowInfo("没有找到要导入的房源数据，如果导入的Excel文件是单多多导出的Excel文件，请把此文件另存为Excel2003格式的再次导入");
                    return;
                }
                if (HouseGlobal.CurrentUser.SaveModel != HouseSaveMode.NetSave)
                {
                    ShowInfo("成功导入 " + impCount.ToString() + " 条数据，建议您修改后再发布");
                    if (_invokeControl != null && _refreshHander != null)
                    {
                        _invokeControl.Invoke(_refreshHander, this, null);
                    }
                    Close();
                    return;
                }
                else
                {
                    // The network save runs in the background; the button stays disabled until the
                    // callback closes the form.
                    btnImport.Text = "导入中...";
                    btnImport.Enabled = false;
                    System.Action<MultitSaveResult> callback = ret =>
                        {
                            ShowInfo("成功导入 " + ret.SuccCount.ToString() + " 条数据，建议您修改后再发布");
                            if (_invokeControl != null)
                            {
                                _invokeControl.Invoke(_refreshHander, this, null);
                            }
                            Close();
                        };
                    NetSaveHouseDataList(list, callback);
                }
            }
        }

        /// <summary>
        /// Downloads houses from the remote disk on a PostThreadManager thread, saves them to the
        /// network store or the local database, and reports the count through _invokeControl.
        /// Outside LocalSave mode, the downloaded version map is compared with the local client
        /// versions and narrowed to Compare's DownloadList, keyed by HouseId. In LocalSave mode
        /// every downloaded entry is fetched.
        /// </summary>
        void ImportDisk()
        {
            System.Action<int> callback = (count) =>
                {
                    ShowInfo("成功导入 " + count.ToString() + " 条数据，建议您修改后再发布");
                    if (_invokeControl != null && _refreshHander != null)
                    {
                        _invokeControl.Invoke(_refreshHander, this, null);
                    }
                    Close();
                };
            PostThreadManager.Instace.GetUseThread(() =>
            {
                try
                {
                    var dicNet = Disk115Helper.Instance.DownloadAllVersion();
                    if (HouseGlobal.CurrentUser.SaveModel != HouseSaveMode.LocalSave)
                    {
                        var dicLocal = LocalVerionManager.Instance.GetAllClientVersions();
                        var results = Disk115Helper.Instance.Compare(dicNet, dicLocal);
                        dicNet.Clear();
                        foreach (var dic in results.DownloadList)
                        {
                            dicNet[dic.HouseId] = dic;
                        }
                    }
                    bool isNet = HouseGlobal.CurrentUser.SaveModel == HouseSaveMode.NetSave;
                    int succCount = 0;
                    foreach (var item in dicNet)
                    {
                        var d = Disk115Helper.Instance.DownloadHouseData(item.Value, isNet);
                        // Pauses 100 ms between downloads, so 50 houses add about 5 seconds.
                        Thread.Sleep(100);
                        if (d != null)
                        {
                            if (isNet)
                            {
                                // The save uses a clone stamped with the server time as
                                // UpdateTime, which leaves the downloaded object unchanged.
                                var copy = d.Clone(true);
                                copy.UpdateTime = HouseGlobal.SrvDateTime;
                                var ret = CouldHelper.InnerSaveHouseData(copy);
                                // An Id above 0 counts as a success. A non-null result with Id 0
                                // or less stops the loop, while a null result just moves on to the
                                // next house.
                                if (ret != null && ret.Id > 0)
                                {
                                    ++succCount;
                                }
                                else if (ret != null)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                // Local mode saves to the database and records the update for this
                                // version entry in LocalVerionManager.
                                HouseDbHelper.SaveHouseData(d, false, false);
                                LocalVerionManager.Instance.UpdateVersion(item.Value, HouseVersionAction.Update);
                                ++succCount;
                            }
                        }
                    }
                    // Invoke runs the callback on the invoke control's thread; the callback shows
                    // the count and closes the form.
                    _invokeControl.Invoke(callback, succCount);
                }
                catch (Exception ex)
                {
                    DiskLogManager.Error("NetSaveHouseDataList:" + ex.ToString());
                    // Any exception reports 0, even if some houses were already saved.
                    _invokeControl.Invoke(callback, 0);
                }
            }, null);
        }


        /// <summary>
        /// 保存房源数据到后台
        /// </summary>
        /// <param name="list"></param>
        private void NetSaveHouseDataList(List<HouseData> list, System.Action<MultitSaveResult> callback)
        {
            // The saves run on a PostThreadManager thread, and the result is marshalled back to
            // the caller's callback through _invokeControl.Invoke.
            PostThreadManager.Instace.GetUseThread(() =>
            {
                MultitSaveResult result = new MultitSaveResult();
                try
                {
                    foreach (var item in list)
                    {
                        var ret = CouldHelper.InnerSaveHouseData(item);
                        // This follows the same rule as ImportDisk: an Id above 0 counts, a
                        // non-null result with Id 0 or less stops the remaining saves, and null
                        // moves on. The count so far is still reported.
                        if (ret != null)
                        {
                            if (ret.Id > 0)
                            {
                                result.SuccCount++;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    _invokeControl.Invoke(callback, result);
                }
                catch (Exception ex)
                {
                    DiskLogManager.Error("NetSaveHouseDataList:" + ex.ToString());
                    // On an exception, SuccCount keeps the saves made so far and Msg carries the
                    // failure text; the callbacks shown read only SuccCount.
                    result.Msg = "保存失败，请联系客服";
                    _invokeControl.Invoke(callback, result);
                }
            }, new SiteUserInfo());
        }

        /// <summary>
        /// Saves each house to the local database, then clears the caller's list so the next batch
        /// in btnImport_Click starts empty. It then deletes the temporary image folders recursively
        /// and leaves in place any folder that can't be deleted. Clearing imgPathList means folders
        /// already handled aren't tried again.
        /// </summary>
        private void SaveHouseDataList(List<HouseData> list, List<string> imgPathList)
        {
            foreach (var item in list)
            {
                HouseDbHelper.SaveHouseData(item, true, false);
            }
            list.Clear();
            foreach (var path in imgPathList)
            {
                if (System.IO.Directory.Exists(path))
                {
                    try
                    {
                        System.IO.Directory.Delete(path, true);
                    }
                    catch
                    {
                    }
                }
            }
            imgPathList.Clear();
        }

        /// <summary>
        /// Both paths are resolved with GetFullPath, so .. segments apply before the check. The
        /// folder gets exactly one trailing separator so a sibling with a longer name can't match:
        /// for folder C:\t\abc the root is C:\t\abc\, which C:\t\abc\1_x.jpg starts with and
        /// C:\t\abcd\x.jpg doesn't. The comparison ignores case.
        /// </summary>
        private static bool IsInsideFolder(string folder, string filePath)
        {
            var root = System.IO.Path.GetFullPath(folder).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            return System.IO.Path.GetFullPath(filePath).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Allocates exactly the number of bytes in the element's len attribute and decodes the
        /// element's BinHex text into that buffer, so len must match what the writer stored. A
        /// missing or non-numeric len makes int.Parse throw.
        /// </summary>
        private static byte[] ParseCurBuffer(XmlTextReader xtr)
        {
            int imgLen = int.Parse(xtr.GetAttribute("len"));
            byte[] curBuffer = new byte[imgLen];
            xtr.ReadBinHex(curBuffer, 0, curBuffer.Length);
            return curBuffer;
        }

        /// <summary>
        /// Opens the template at StringResource.ServerHost plus demo.xls through
        /// HouseGlobal.OpenUrl.
        /// </summary>
        private void llExcel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HouseGlobal.OpenUrl(StringResource.ServerHost + "demo.xls");
        }
    }
}
