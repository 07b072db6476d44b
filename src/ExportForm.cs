/*
 * Runs an export of an opened Outlook personal storage on a worker thread while this small dialog
 * shows a status line and a progress bar. The constructor stores the caller's choices, and the
 * Load event starts RunExport. RunExport dispatches on the operation mode and the export format to
 * recursive walkers, which go over either the storage's own folders or the caller's TreeView
 * nodes. The walkers share the fields currentFolderName, currentFolderEntryId and foundFolder:
 * each walker sets the two keys, calls FindFolder, then reads foundFolder, so that order is
 * required. Every control update is marshalled through Invoke to short helper methods, and demo
 * mode stops most loops after 20 items per folder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Aspose.Email.Formats.Mbox;
using Aspose.Email.Mail;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;

public sealed class ExportForm : Form
{
    /// <summary>
    /// When true, the per-folder loops stop after 20 items, the bar maximum in several paths is
    /// fixed at 20, and PST splitting is refused with a message.
    /// </summary>
    private bool isDemo = false;
    /// <summary>
    /// Byte length of the source file, read once in the constructor. It is only used to estimate
    /// how many parts a split will produce.
    /// </summary>
    private long sourceFileSize;
    /// <summary>
    /// Estimated number of split parts. HandleStorageProcessed divides the bar's 100 split units by
    /// it, guarding against zero.
    /// </summary>
    private int splitPartCount = 1;
    /// <summary>
    /// Accumulator that HasCheckedItems writes on every recursive call. It keeps its value between
    /// calls, so an earlier result can carry into a later call.
    /// </summary>
    private bool hasCheckedItems = false;
    private PersonalStorage storage;
    private TreeView folderTree;
    private Thread workerThread;
    /// <summary>
    /// Search key for FindFolder, together with currentFolderEntryId. Walkers set both from a tree
    /// node's Name and Tag, or from a source folder, before each search.
    /// </summary>
    private string currentFolderName;
    private string currentFolderEntryId;
    /// <summary>
    /// Result slot that FindFolder writes. It is not cleared by FindFolder itself, so when nothing
    /// matches it still holds the folder from the previous search.
    /// </summary>
    private FolderInfo foundFolder;
    private string outputDirectory;
    private string exportFormat;
    private string sourceFilePath;
    private string fileNamingOption;
    private string operationMode;
    private bool splitEnabled;
    private decimal splitSize;
    private string splitSizeUnit;
    /// <summary>
    /// Characters replaced by '-' when subjects and display names are turned into file name parts.
    /// ':' is in the set, so any colon in a subject is already gone before the naming code replaces
    /// colons again.
    /// </summary>
    private char[] invalidFileNameChars = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|', '[', ']', '^', '`', '~' };
    private char[] numberChars = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '(', ')', ' ' };
    private ProgressBar progBar;
    private Button btnCancel;
    private Label lblStatus;
    private IContainer components = null;
    private TreeksLicensingLibrary2.EasyIntegration.TLLInterface licenseInterface = new TreeksLicensingLibrary2.EasyIntegration.TLLInterface(LicenseConfig.ajy(), StringLookup.afw(-606340955));

    /// <summary>
    /// Stores every export option for the worker thread to read later. No export work starts here;
    /// it starts when the form loads.
    /// </summary>
    public ExportForm(PersonalStorage storage, TreeView folderTree, string sourceFilePath, string fileNamingOption, string outputDirectory, string operationMode, string exportFormat, bool splitEnabled, decimal splitSize, string splitSizeUnit, bool isDemo)
    {
        this.InitializeComponent();
        this.storage = storage;
        this.folderTree = folderTree;
        this.sourceFilePath = sourceFilePath;
        this.fileNamingOption = fileNamingOption;
        this.outputDirectory = outputDirectory;
        this.operationMode = operationMode;
        this.exportFormat = exportFormat;
        this.splitEnabled = splitEnabled;
        this.splitSize = splitSize;
        this.splitSizeUnit = splitSizeUnit;
        this.isDemo = isDemo;
        // Reading the length here means a source path that does not exist makes construction throw
        // FileNotFoundException, before the dialog is shown.
        this.sourceFileSize = new FileInfo(this.sourceFilePath).Length;
    }

    /// <summary>
    /// Starting the worker on Load means the dialog exists, and its window handle is available,
    /// before the first Invoke from the worker. A thread created this way is a foreground thread by
    /// default.
    /// </summary>
    private void ExportForm_Load(object sender, EventArgs e)
    {
        this.workerThread = new Thread(new ThreadStart(this.RunExport));
        this.workerThread.Start();
    }

    /// <summary>
    /// Abort raises ThreadAbortException inside the worker. The two filtered catch blocks in
    /// ExportAllFolders let that exception pass instead of reporting it as an error. The dialog
    /// closes right after, without waiting for the worker.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
        this.workerThread.Abort();
        this.Close();
    }

    /// <summary>
    /// Chooses one of four operation modes by comparing operationMode with looked-up strings.
    /// Contacts, calendar and selected-folder modes each end the dialog here. The all-folders mode
    /// closes the dialog inside ExportAllFolders. If operationMode matches none of the four, the
    /// worker ends without touching the dialog.
    /// </summary>
    private void RunExport()
    {
        bool exportContacts = this.operationMode == StringLookup.afw(-606348305);
        if (exportContacts)
        {
            // Each top-level folder is walked recursively under an output root. That root is the
            // output directory, a looked-up string and the source file's base name; for a source
            // path ending in mail.ost the base name is mail.
            foreach (FolderInfo folder in this.storage.RootFolder.GetSubFolders())
                this.SaveContactFolder(folder, this.outputDirectory + StringLookup.afw(-606345366) + System.IO.Path.GetFileNameWithoutExtension(this.sourceFilePath));
            // Only sets DialogResult to OK. For a form shown modally, that ends the dialog once
            // the UI thread runs it.
            this.Invoke(new MethodInvoker(this.CompleteDialog));
        }
        else
        {
            bool exportCalendars = this.operationMode == StringLookup.afw(-606348531);
            if (exportCalendars)
            {
                foreach (FolderInfo folder in this.storage.RootFolder.GetSubFolders())
                    this.SaveCalendarFolder(folder, this.outputDirectory + StringLookup.afw(-606345366) + System.IO.Path.GetFileNameWithoutExtension(this.sourceFilePath));
                // The calendar mode sets DialogResult to OK and also calls Close, unlike the
                // contacts mode above.
                this.Invoke(new MethodInvoker(this.CompleteAndClose));
            }
            else
            {
                bool exportSelected = this.operationMode == StringLookup.afw(-606348371);
                if (exportSelected)
                {
                    this.ExportSelectedFolders();
                    // Fills the bar, sets the final status text, sets DialogResult and closes,
                    // after every selected folder has been processed.
                    this.Invoke(new MethodInvoker(this.ShowConversionComplete));
                }
                else
                {
                    bool exportAll = this.operationMode == StringLookup.afw(-606348844);
                    if (exportAll)
                        this.ExportAllFolders();
                }
            }
        }
    }

    /// <summary>
    /// Depth-first search below parentFolder for a folder whose display name and entry id both
    /// equal the current key. The parentFolder itself is never compared. A match is stored but not
    /// descended into, and the loop goes on to later siblings, so a later match overwrites an
    /// earlier one.
    /// </summary>
    private void FindFolder(FolderInfo parentFolder)
    {
        if (parentFolder.HasSubFolders)
        {
            foreach (FolderInfo folder in parentFolder.GetSubFolders())
            {
                // Both parts must match. Two folders with the same display name in different
                // places are told apart by the entry id, which tree nodes carry in their Tag.
                bool isMatch = folder.DisplayName == this.currentFolderName && folder.EntryIdString == this.currentFolderEntryId;
                if (isMatch)
                    this.foundFolder = folder;
                else
                    this.FindFolder(folder);
            }
        }
    }

    /// <summary>
    /// Exports only the folders ticked in the tree, choosing the output by exportFormat. The PST,
    /// MSG, EML, MHTML and mbox branches compare against looked-up strings. Any other format goes
    /// to the items export, which splits contacts, calendars and messages.
    /// </summary>
    private void ExportSelectedFolders()
    {
        // Sets the bar to 1 and shows a starting status before any work. Invoke blocks until the
        // UI thread has run it.
        this.Invoke(new MethodInvoker(this.ShowSelectedExportStarting));
        string format = this.exportFormat;
        if (format == StringLookup.afw(-606348834))
        {
            // Creates a new Unicode PST for the ticked folders. Its name is built from the output
            // directory, the source base name, a looked-up string, the current long time text with
            // two looked-up substrings removed, and a looked-up extension. The time part lets
            // repeated runs produce different file names.
            using (PersonalStorage newStorage = PersonalStorage.Create(this.outputDirectory + StringLookup.afw(-606345366) + System.IO.Path.GetFileNameWithoutExtension(this.sourceFilePath) + StringLookup.afw(-606351168) + DateTime.Now.ToLongTimeString().Replace(StringLookup.afw(-606351144), string.Empty).Replace(StringLookup.afw(-606345366), string.Empty) + StringLookup.afw(-606342451), Aspose.Email.Outlook.Pst.FileFormatVersion.Unicode))
            {
                // The new store's display name is the source file's base name, not the
                // time-stamped file name.
                newStorage.Store.ChangeDisplayName(System.IO.Path.GetFileNameWithoutExtension(this.sourceFilePath));
                // Only the children of the second child of the first root node are walked here.
                // The tree must have at least that shape, or the node-collection indexer throws.
                foreach (TreeNode node in this.folderTree.Nodes[0].Nodes[1].Nodes)
                    this.CopyCheckedNode(newStorage, node, newStorage.RootFolder);
            }
        }
        else if (format == StringLookup.afw(-606349234))
        {
            string msgDirectory = this.outputDirectory + StringLookup.afw(-606345366) + System.IO.Path.GetFileNameWithoutExtension(this.sourceFilePath);
            // CreateDirectory does nothing when the directory already exists, so repeated exports
            // into the same output root do not fail here.
            Directory.CreateDirectory(msgDirectory);
            this.ExportCheckedNodesToMsg(this.folderTree.Nodes[0], msgDirectory);
        }
        else if (format == StringLookup.afw(-606349224))
        {
            string emlDirectory = this.outputDirectory + StringLookup.afw(-606345366) + System.IO.Path.GetFileNameWithoutExtension(this.sourceFilePath);
            Directory.CreateDirectory(emlDirectory);
            this.ExportCheckedNodesToEml(this.folderTree.Nodes[0], emlDirectory);
        }
        else if (format == StringLookup.afw(-606348881))
        {
            string mhtmlDirectory = this.outputDirectory + StringLookup.afw(-606345366) + System.IO.Path.GetFileNameWithoutExtension(this.sourceFilePath);
            Directory.CreateDirectory(mhtmlDirectory);
            this.ExportCheckedNodesToMhtml(this.folderTree.Nodes[0], mhtmlDirectory);
        }
        else if (format == StringLookup.afw(-606348767))
        {
            // The mbox export first gathers the ticked folders into an intermediate PST with a
            // time-stamped name in the output directory. The using block disposes that storage
            // after the conversion, and the file stays on disk.
            using (PersonalStorage mboxSource = PersonalStorage.Create(this.outputDirectory + StringLookup.afw(-606351328) + DateTime.Now.ToLongTimeString().Replace(StringLookup.afw(-606351144), string.Empty).Replace(StringLookup.afw(-606345366), string.Empty) + StringLookup.afw(-606342451), Aspose.Email.Outlook.Pst.FileFormatVersion.Unicode))
            {
                // Fills the intermediate store with one root-level folder per ticked node. This
                // has to finish before the conversion below reads the store.
                this.CopyCheckedNodesToStorage(mboxSource, this.folderTree.Nodes[0]);
                using (MboxStorageWriter mboxWriter = new MboxrdStorageWriter(this.outputDirectory + StringLookup.afw(-606345366) + System.IO.Path.GetFileNameWithoutExtension(this.sourceFilePath) + StringLookup.afw(-606351304), false))
                    MailboxConverter.ConvertPersonalStorageToMbox(mboxSource, mboxWriter, null);
            }
        }
        else
        {
            string itemsDirectory = this.outputDirectory + StringLookup.afw(-606345366) + System.IO.Path.GetFileNameWithoutExtension(this.sourceFilePath);
            Directory.CreateDirectory(itemsDirectory);
            // The items export goes through ExportCheckedNodeItems, which sends contacts to vCard
            // files, calendars to ICS files and other messages through SaveMessage.
            this.ExportCheckedNodeItems(this.folderTree.Nodes[0], itemsDirectory);
        }
    }

    /// <summary>
    /// Exports the whole storage in the chosen format. It can split the PST, copy all tree folders
    /// into a new PST, write per-message files, or build an mbox. When no format matches, it saves
    /// the storage as a PST under a new name. Every path ends by trying to close the dialog with
    /// OK.
    /// </summary>
    private void ExportAllFolders()
    {
        bool isPst = this.exportFormat == StringLookup.afw(-606348834);
        if (isPst)
        {
            // Splitting works on the opened storage itself through the library's SplitInto. The
            // non-split branch instead copies every tree node into a fresh PST.
            if (this.splitEnabled)
            {
                bool demo = this.isDemo;
                if (demo)
                {
                    // Demo mode shows a notice and skips the split entirely. The method still
                    // reaches the final close below.
                    MessageBox.Show(StringLookup.afw(-606351356), StringLookup.afw(-606340093), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Sets the bar to range 2..102, so the split has exactly 100 units left for
                    // HandleStorageProcessed to hand out per part.
                    this.Invoke(new MethodInvoker(this.InitSplitProgress));
                    try
                    {
                        bool inMegabytes = this.splitSizeUnit == StringLookup.afw(-606347625);
                        if (inMegabytes)
                        {
                            // Estimates the part count from the file size. For example, a
                            // 5,000,000,000-byte file with 500 MB parts gives 5,000,000,000 /
                            // 524,288,000 ≈ 9.54, and Convert.ToInt32 rounds that to 10. A file
                            // smaller than one part gives 0, which HandleStorageProcessed treats
                            // as 1. A split size of zero throws DivideByZeroException, and the
                            // catch below reports it.
                            this.splitPartCount = Convert.ToInt32(this.sourceFileSize / (this.splitSize * 1024 * 1024));
                            // Both handlers are attached before SplitInto, so events raised during
                            // the split reach them.
                            this.storage.StorageProcessed += new StorageProcessedEventHandler(this.HandleStorageProcessed);
                            this.storage.ItemMoved += new ItemMovedEventHandler(this.HandleItemMoved);
                            // The part size in bytes is cast to long, so a fractional size is
                            // truncated to whole bytes. For example, 1.5 MB becomes exactly
                            // 1,572,864.
                            this.storage.SplitInto((long)(this.splitSize * 1024 * 1024), this.outputDirectory + StringLookup.afw(-606345366));
                        }
                        else
                        {
                            // Same estimate in gigabytes. A 3,221,225,472-byte file with 2 GB
                            // parts gives 1.5, and Convert.ToInt32 rounds that tie to the even
                            // value 2.
                            this.splitPartCount = Convert.ToInt32(this.sourceFileSize / (this.splitSize * 1024 * 1024 * 1024));
                            this.storage.StorageProcessed += new StorageProcessedEventHandler(this.HandleStorageProcessed);
                            this.storage.ItemMoved += new ItemMovedEventHandler(this.HandleItemMoved);
                            this.storage.SplitInto((long)(this.splitSize * 1024 * 1024 * 1024), this.outputDirectory + StringLookup.afw(-606345366));
                        }
                    }
                    catch (Exception ex) when (!(ex is ThreadAbortException))
                    {
                        MessageBox.Show("The store could not be split: " + ex.Message, StringLookup.afw(-606340093), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    // Runs even when the split threw, after the failure is shown, so the bar
                    // always finishes full.
                    this.Invoke(new MethodInvoker(this.CompleteSplitProgress));
                }
            }
            else
            {
                // Copies every top-level tree node, ticked or not, into a new time-stamped Unicode
                // PST in the output directory. The store's display name is set to the source base
                // name.
                using (PersonalStorage newStorage = PersonalStorage.Create(this.outputDirectory + StringLookup.afw(-606345366) + System.IO.Path.GetFileNameWithoutExtension(this.sourceFilePath) + DateTime.Now.ToLongTimeString().Replace(StringLookup.afw(-606351144), string.Empty).Replace(StringLookup.afw(-606345366), string.Empty) + StringLookup.afw(-606342451), Aspose.Email.Outlook.Pst.FileFormatVersion.Unicode))
                {
                    newStorage.Store.ChangeDisplayName(System.IO.Path.GetFileNameWithoutExtension(this.sourceFilePath));
                    foreach (TreeNode node in this.folderTree.Nodes[0].Nodes)
                        this.CopyNode(newStorage, node, newStorage.RootFolder);
                }
            }
        }
        else
        {
            bool isMsg = this.exportFormat == StringLookup.afw(-606349234);
            if (isMsg)
            {
                this.Invoke(new MethodInvoker(this.ShowMsgExportStarting));
                // All per-message exports write under one output root, the output directory plus a
                // looked-up string plus the source base name. SaveFolderMessages then adds one
                // subdirectory per folder below it.
                string targetDirectory = this.outputDirectory + StringLookup.afw(-606345366) + System.IO.Path.GetFileNameWithoutExtension(this.sourceFilePath);
                Directory.CreateDirectory(targetDirectory);
                foreach (FolderInfo folder in this.storage.RootFolder.GetSubFolders())
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // The lambda captures this iteration's folder. Invoke runs it
                        // synchronously on the UI thread before the folder is exported, so the
                        // label names the folder about to be processed.
                        this.lblStatus.Text = StringLookup.afw(-606350652) + folder.DisplayName + StringLookup.afw(-606347440);
                    }));
                    // Each top-level folder is exported recursively with the MSG format string,
                    // which SaveMessage maps to the MSG writer.
                    this.SaveFolderMessages(folder, StringLookup.afw(-606349234), targetDirectory);
                }
                this.Invoke(new MethodInvoker(this.ShowMsgExportComplete));
            }
            else
            {
                bool isEml = this.exportFormat == StringLookup.afw(-606349224);
                if (isEml)
                {
                    this.Invoke(new MethodInvoker(this.ShowEmlExportStarting));
                    string targetDirectory = this.outputDirectory + StringLookup.afw(-606345366) + System.IO.Path.GetFileNameWithoutExtension(this.sourceFilePath);
                    Directory.CreateDirectory(targetDirectory);
                    foreach (FolderInfo folder in this.storage.RootFolder.GetSubFolders())
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.lblStatus.Text = StringLookup.afw(-606350793) + folder.DisplayName + StringLookup.afw(-606347440);
                        }));
                        this.SaveFolderMessages(folder, StringLookup.afw(-606349224), targetDirectory);
                    }
                    this.Invoke(new MethodInvoker(this.ShowEmlExportComplete));
                }
                else
                {
                    bool isMbox = this.exportFormat == StringLookup.afw(-606348767);
                    if (isMbox)
                    {
                        this.Invoke(new MethodInvoker(this.ShowMboxExportStarting));
                        try
                        {
                            // The intermediate storage is filled from every tree node under the
                            // root, ticked or not, as the all-folders PST copy is.
                            using (PersonalStorage mboxSource = PersonalStorage.Create(this.outputDirectory + StringLookup.afw(-606345366) + System.IO.Path.GetFileNameWithoutExtension(this.sourceFilePath) + DateTime.Now.ToLongTimeString().Replace(StringLookup.afw(-606351144), string.Empty).Replace(StringLookup.afw(-606345366), string.Empty) + StringLookup.afw(-606342451), Aspose.Email.Outlook.Pst.FileFormatVersion.Unicode))
                            {
                                foreach (TreeNode node in this.folderTree.Nodes[0].Nodes)
                                    this.CopyNode(mboxSource, node, mboxSource.RootFolder);
                                using (MboxStorageWriter mboxWriter = new MboxrdStorageWriter(this.outputDirectory + StringLookup.afw(-606345366) + System.IO.Path.GetFileNameWithoutExtension(this.sourceFilePath) + StringLookup.afw(-606351304), false))
                                    MailboxConverter.ConvertPersonalStorageToMbox(mboxSource, mboxWriter, null);
                            }
                            // Fills the bar only after the mbox file was written. After a failure
                            // the bar keeps its last value and the error is shown instead.
                            this.Invoke(new MethodInvoker(this.CompleteMboxProgress));
                        }
                        catch (Exception ex) when (!(ex is ThreadAbortException))
                        {
                            MessageBox.Show("The mbox file could not be written: " + ex.Message, StringLookup.afw(-606340093), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        bool isItems = this.exportFormat == StringLookup.afw(-606348691);
                        if (isItems)
                        {
                            // Items export sorts by folder kind inside SaveFolderItems: contacts
                            // folders give vCards, calendar-like folders give ICS files, and every
                            // other folder gives one file per message.
                            this.Invoke(new MethodInvoker(this.ShowItemsExportStarting));
                            string targetDirectory = this.outputDirectory + StringLookup.afw(-606345366) + System.IO.Path.GetFileNameWithoutExtension(this.sourceFilePath);
                            Directory.CreateDirectory(targetDirectory);
                            foreach (FolderInfo folder in this.storage.RootFolder.GetSubFolders())
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    this.lblStatus.Text = StringLookup.afw(-606350893) + folder.DisplayName + StringLookup.afw(-606347440);
                                }));
                                // The format passed here is the looked-up string for the items
                                // export. SaveMessage compares against none of its branches with
                                // it, so message items take SaveMessage's final branch and are
                                // written as MSG.
                                this.SaveFolderItems(folder, StringLookup.afw(-606348691), targetDirectory);
                            }
                            this.Invoke(new MethodInvoker(this.ShowItemsExportComplete));
                        }
                        else
                        {
                            bool isMhtml = this.exportFormat == StringLookup.afw(-606348881);
                            if (isMhtml)
                            {
                                this.Invoke(new MethodInvoker(this.ShowMhtmlExportStarting));
                                string targetDirectory = this.outputDirectory + StringLookup.afw(-606345366) + System.IO.Path.GetFileNameWithoutExtension(this.sourceFilePath);
                                Directory.CreateDirectory(targetDirectory);
                                foreach (FolderInfo folder in this.storage.RootFolder.GetSubFolders())
                                {
                                    this.Invoke(new MethodInvoker(() =>
                                    {
                                        this.lblStatus.Text = StringLookup.afw(-606350820) + folder.DisplayName + StringLookup.afw(-606347440);
                                    }));
                                    // MHTML goes through the same recursive message writer as MSG
                                    // and EML. Only the format string differs, and it selects the
                                    // MHTML branch in SaveMessage.
                                    this.SaveFolderMessages(folder, StringLookup.afw(-606348881), targetDirectory);
                                }
                                this.Invoke(new MethodInvoker(this.ShowMhtmlExportComplete));
                            }
                            else
                                this.storage.SaveAs(this.outputDirectory + StringLookup.afw(-606345366) + System.IO.Path.GetFileNameWithoutExtension(this.sourceFilePath) + StringLookup.afw(-606342451), Aspose.Email.Outlook.Pst.FileFormat.Pst);
                        }
                    }
                }
            }
        }
        // Closes the dialog with OK after every branch, including the demo split refusal and a
        // reported mbox failure. The empty catch means that if Invoke throws at this point, for
        // example because Cancel already closed and disposed the form, the worker still ends
        // quietly.
        try
        {
            this.Invoke(new MethodInvoker(this.CloseWithOk));
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Mirrors the whole folder tree as directories under parentPath, but writes vCards only for
    /// folders whose display name equals or contains a looked-up string. Each item that fails, for
    /// instance a non-contact item whose cast throws in SaveContact, is skipped and not counted.
    /// </summary>
    private void SaveContactFolder(FolderInfo folder, string parentPath)
    {
        int count = 0;
        // ToFileNamePart replaces characters that are not allowed in file names. A null or empty
        // display name comes back unchanged, so the path then ends with the looked-up string.
        string folderPath = parentPath + StringLookup.afw(-606345366) + this.ToFileNamePart(folder.DisplayName);
        Directory.CreateDirectory(folderPath);
        this.Invoke(new MethodInvoker(() =>
        {
            this.lblStatus.Text = StringLookup.afw(-606347429) + folder.DisplayName + StringLookup.afw(-606347440);
            // The bar's maximum is set to this folder's item count even for folders that are not
            // contact folders, whose items are not saved.
            this.progBar.Maximum = folder.ContentCount;
        }));
        bool isContacts = folder.DisplayName == StringLookup.afw(-606339188) || folder.DisplayName.Contains(StringLookup.afw(-606339188));
        if (isContacts)
        {
            bool hasContent = folder.ContentCount > 0;
            if (hasContent)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.lblStatus.Text = StringLookup.afw(-606347429) + folder.DisplayName + StringLookup.afw(-606347440);
                    this.progBar.Maximum = folder.ContentCount;
                }));
                foreach (MapiMessage message in folder.EnumerateMapiMessages())
                {
                    try
                    {
                        // count starts at 0 and only grows after a successful save, so in demo
                        // mode exactly 20 contacts are written. The return then also skips this
                        // folder's subfolders.
                        bool limitReached = this.isDemo && !(count < 20);
                        if (limitReached)
                            return;
                        // The looked-up string is appended to the folder path. SaveContact then
                        // appends the contact's name and the vCard extension to it.
                        this.SaveContact(message, folderPath + StringLookup.afw(-606345366));
                        this.Invoke(new MethodInvoker(this.StepContactProgress));
                        ++count;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        // Recursion passes this folder's directory as the new parent, so the output directories
        // follow the store's nesting.
        if (folder.HasSubFolders)
        {
            foreach (FolderInfo subFolder in folder.GetSubFolders())
                this.SaveContactFolder(subFolder, folderPath);
        }
    }

    /// <summary>
    /// Calendar counterpart of SaveContactFolder. It writes ICS files only in folders whose display
    /// name equals or contains a looked-up string, and creates directories for every folder. Its
    /// item count comes from GetContents().Count instead of ContentCount.
    /// </summary>
    private void SaveCalendarFolder(FolderInfo folder, string parentPath)
    {
        int count = 0;
        string folderPath = parentPath + StringLookup.afw(-606345366) + this.ToFileNamePart(folder.DisplayName);
        Directory.CreateDirectory(folderPath);
        this.Invoke(new MethodInvoker(() =>
        {
            this.lblStatus.Text = StringLookup.afw(-606347429) + folder.DisplayName + StringLookup.afw(-606347440);
            this.progBar.Maximum = folder.GetContents().Count;
        }));
        bool isCalendar = folder.DisplayName == StringLookup.afw(-606339171) || folder.DisplayName.Contains(StringLookup.afw(-606339171));
        if (isCalendar)
        {
            bool hasContent = folder.GetContents().Count > 0;
            if (hasContent)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.lblStatus.Text = StringLookup.afw(-606347429) + folder.DisplayName + StringLookup.afw(-606347440);
                    this.progBar.Maximum = folder.GetContents().Count;
                }));
                foreach (MapiMessage message in folder.EnumerateMapiMessages())
                {
                    try
                    {
                        // Same demo cap: 20 saved items, after which the return also skips this
                        // folder's subfolders.
                        bool limitReached = this.isDemo && !(count < 20);
                        if (limitReached)
                            return;
                        this.SaveCalendar(message, folderPath + StringLookup.afw(-606345366));
                        // Failed saves throw before this step, so the bar advances only for
                        // calendars that were written.
                        this.Invoke(new MethodInvoker(this.StepCalendarProgress));
                        ++count;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        if (folder.HasSubFolders)
        {
            foreach (FolderInfo subFolder in folder.GetSubFolders())
                this.SaveCalendarFolder(subFolder, folderPath);
        }
    }

    /// <summary>
    /// Writes every message of a folder, and recursively of its subfolders, as one file each in the
    /// given format. It first creates a directory named after the folder under parentPath. Names
    /// are built from the naming option, and then SaveMessage adds the extension and makes the name
    /// unique.
    /// </summary>
    private void SaveFolderMessages(FolderInfo folder, string format, string parentPath)
    {
        int count = 0;
        string folderPath = parentPath + StringLookup.afw(-606345366) + this.ToFileNamePart(folder.DisplayName);
        this.Invoke(new MethodInvoker(() =>
        {
            this.lblStatus.Text = StringLookup.afw(-606347429) + folder.DisplayName + StringLookup.afw(-606347440);
            this.progBar.Maximum = folder.ContentCount;
        }));
        // The directory is created even for empty folders, so empty folders still appear in the
        // output tree.
        Directory.CreateDirectory(folderPath);
        bool hasContent = folder.ContentCount > 0;
        if (hasContent)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                this.lblStatus.Text = StringLookup.afw(-606347429) + folder.DisplayName + StringLookup.afw(-606347440);
                this.progBar.Maximum = folder.ContentCount;
            }));
            foreach (MapiMessage message in folder.EnumerateMapiMessages())
            {
                try
                {
                    // The demo cap is checked before conversion. After 20 written messages the
                    // method returns, which also skips subfolders and the bar reset below.
                    bool limitReached = this.isDemo && !(count < 20);
                    if (limitReached)
                        return;
                    // Converts the MAPI message into a MailMessage with the interpreter chosen by
                    // its message class. If that conversion throws, the catch below skips this
                    // message.
                    MailMessage mailMessage = MailMessageInterpretorFactory.Instance.GetIntepretor(message.MessageClass).Interpret(message);
                    string subject = message.Subject;
                    bool noSubject = subject == string.Empty || subject == null;
                    if (noSubject)
                    {
                        // Messages with a null or empty subject get a fixed looked-up name.
                        // GetUniqueFilePath later numbers repeated names.
                        subject = StringLookup.afw(-606351234);
                    }
                    else
                    {
                        // Each forbidden character becomes '-'. For example, a subject Re: plan?
                        // becomes Re- plan-.
                        foreach (char ch in this.invalidFileNameChars)
                            subject = subject.Replace(ch, '-');
                    }
                    this.Invoke(new MethodInvoker(() => this.lblStatus.Text = StringLookup.afw(-606347395) + folder.DisplayName + StringLookup.afw(-606351210) + subject + StringLookup.afw(-606347440)));
                    // A null sender address comes back from ToFileNamePart as null, and string
                    // concatenation treats null as empty, so the sender part simply disappears
                    // from the name.
                    string sender = this.ToFileNamePart(message.SenderEmailAddress);
                    string namingOption = this.fileNamingOption;
                    // Nine naming patterns combine subject, sender and delivery time in different
                    // orders. Some patterns keep the first 10 characters of one date format, which
                    // throws and skips the message if the formatted text is shorter. Others use
                    // another format with '/' turned into '-'. Every colon in the full name
                    // becomes '-', so a time 10:15 appears as 10-15. The final else builds the
                    // same name as the option compared with key -606349151.
                    if (namingOption == StringLookup.afw(-606345358))
                        this.SaveMessage(mailMessage, folderPath + StringLookup.afw(-606345366) + subject, format);
                    else if (namingOption == StringLookup.afw(-606345408))
                        this.SaveMessage(mailMessage, folderPath + StringLookup.afw(-606345366) + (subject + StringLookup.afw(-606339139) + message.DeliveryTime.ToString(StringLookup.afw(-606349201)).Substring(0, 10) + StringLookup.afw(-606339196)).Replace(':', '-'), format);
                    else if (namingOption == StringLookup.afw(-606349151))
                        this.SaveMessage(mailMessage, folderPath + StringLookup.afw(-606345366) + (subject + StringLookup.afw(-606339139) + message.DeliveryTime.ToString(StringLookup.afw(-606349193)).Replace('/', '-') + StringLookup.afw(-606339196)).Replace(':', '-'), format);
                    else if (namingOption == StringLookup.afw(-606349122))
                        this.SaveMessage(mailMessage, folderPath + StringLookup.afw(-606345366) + (StringLookup.afw(-606339139) + message.DeliveryTime.ToString(StringLookup.afw(-606349201)).Substring(0, 10) + StringLookup.afw(-606349185) + subject).Replace(':', '-'), format);
                    else if (namingOption == StringLookup.afw(-606349153))
                        this.SaveMessage(mailMessage, folderPath + StringLookup.afw(-606345366) + (sender + StringLookup.afw(-606349242) + subject + StringLookup.afw(-606339139) + message.DeliveryTime.ToString(StringLookup.afw(-606349193)).Replace('/', '-') + StringLookup.afw(-606339196)).Replace(':', '-'), format);
                    else if (namingOption == StringLookup.afw(-606349117))
                        this.SaveMessage(mailMessage, folderPath + StringLookup.afw(-606345366) + (sender + StringLookup.afw(-606349242) + subject + StringLookup.afw(-606339139) + message.DeliveryTime.ToString(StringLookup.afw(-606349201)).Substring(0, 10) + StringLookup.afw(-606339196)).Replace(':', '-'), format);
                    else if (namingOption == StringLookup.afw(-606349273))
                        this.SaveMessage(mailMessage, folderPath + StringLookup.afw(-606345366) + (StringLookup.afw(-606339139) + message.DeliveryTime.ToString(StringLookup.afw(-606349193)).Replace('/', '-') + StringLookup.afw(-606349185) + sender + StringLookup.afw(-606349242) + subject).Replace(':', '-'), format);
                    else if (namingOption == StringLookup.afw(-606349301))
                        this.SaveMessage(mailMessage, folderPath + StringLookup.afw(-606345366) + (StringLookup.afw(-606339139) + message.DeliveryTime.ToString(StringLookup.afw(-606349201)).Substring(0, 10) + StringLookup.afw(-606349185) + sender + subject).Replace(':', '-'), format);
                    else
                        this.SaveMessage(mailMessage, folderPath + StringLookup.afw(-606345366) + (subject + StringLookup.afw(-606339139) + message.DeliveryTime.ToString(StringLookup.afw(-606349193)).Replace('/', '-') + StringLookup.afw(-606339196)).Replace(':', '-'), format);
                    // The bar advances only after SaveMessage returns. A message that failed
                    // anywhere above is not counted and does not move the bar.
                    this.Invoke(new MethodInvoker(this.StepMessageProgress));
                    ++count;
                }
                catch (Exception)
                {
                }
            }
            // Resets the bar to 0 after each folder, so the next folder's progress starts fresh
            // against its own maximum.
            this.Invoke(new MethodInvoker(this.ResetMessageProgress));
        }
        // Recursion into subfolders uses this folder's directory as the parent, so the output
        // nests like the store.
        if (!folder.HasSubFolders)
            return;
        foreach (FolderInfo subFolder in folder.GetSubFolders())
            this.SaveFolderMessages(subFolder, format, folderPath);
    }

    /// <summary>
    /// Exports one folder by kind, chosen from its display name. Folders named after contacts give
    /// vCards, and folders matching any of three calendar-related looked-up strings give ICS files.
    /// Every other folder gives one message file per item through SaveFolderMessages-style naming.
    /// Each branch then recurses into subfolders with this folder's directory as parent.
    /// </summary>
    private void SaveFolderItems(FolderInfo folder, string format, string parentPath)
    {
        int count = 0;
        string folderPath = parentPath + StringLookup.afw(-606345366) + this.ToFileNamePart(folder.DisplayName);
        this.Invoke(new MethodInvoker(() =>
        {
            // In demo mode the maximum is 20 to match the 20-item cap. Otherwise it is the
            // folder's item count.
            if (this.isDemo)
                this.progBar.Maximum = 20;
            else
                this.progBar.Maximum = folder.ContentCount;
            this.lblStatus.Text = StringLookup.afw(-606351171) + folder.DisplayName + StringLookup.afw(-606347440);
        }));
        Directory.CreateDirectory(folderPath);
        // The contacts test is made first, so a folder whose name matches both the contacts and
        // the calendar strings is exported as contacts.
        bool isContacts = folder.DisplayName == StringLookup.afw(-606339188) || folder.DisplayName.Contains(StringLookup.afw(-606339188));
        if (isContacts)
        {
            bool hasContent = folder.ContentCount > 0;
            if (hasContent)
            {
                this.Invoke(new MethodInvoker(() => this.lblStatus.Text = StringLookup.afw(-606347429) + folder.DisplayName + StringLookup.afw(-606347440)));
                foreach (MapiMessage message in folder.EnumerateMapiMessages())
                {
                    // The status shows the raw subject here. Only the message branch below uses
                    // the sanitized subject.
                    this.Invoke(new MethodInvoker(() => this.lblStatus.Text = StringLookup.afw(-606347395) + folder.DisplayName + StringLookup.afw(-606351210) + message.Subject + StringLookup.afw(-606347440)));
                    try
                    {
                        // Failed saves are not counted, so in demo mode the return happens after
                        // 20 written contacts, skipping subfolders and the reset below.
                        bool limitReached = this.isDemo && !(count < 20);
                        if (limitReached)
                            return;
                        this.SaveContact(message, folderPath + StringLookup.afw(-606345366));
                        this.Invoke(new MethodInvoker(this.StepItemContactProgress));
                        ++count;
                    }
                    catch (Exception)
                    {
                    }
                }
                this.Invoke(new MethodInvoker(this.ResetItemContactProgress));
            }
            if (folder.HasSubFolders)
            {
                foreach (FolderInfo subFolder in folder.GetSubFolders())
                    this.SaveFolderItems(subFolder, format, folderPath);
            }
        }
        else
        {
            // Any one of the four name tests is enough. A folder whose name merely contains one of
            // the three looked-up strings counts as a calendar folder.
            bool isCalendar = folder.DisplayName == StringLookup.afw(-606339171) || folder.DisplayName.Contains(StringLookup.afw(-606339171)) || folder.DisplayName.Contains(StringLookup.afw(-606339206)) || folder.DisplayName.Contains(StringLookup.afw(-606339253));
            if (isCalendar)
            {
                bool hasContent = folder.ContentCount > 0;
                if (hasContent)
                {
                    this.Invoke(new MethodInvoker(() => this.lblStatus.Text = StringLookup.afw(-606347429) + folder.DisplayName + StringLookup.afw(-606347440)));
                    foreach (MapiMessage message in folder.EnumerateMapiMessages())
                    {
                        this.Invoke(new MethodInvoker(() => this.lblStatus.Text = StringLookup.afw(-606347395) + folder.DisplayName + StringLookup.afw(-606351210) + message.Subject + StringLookup.afw(-606347440)));
                        try
                        {
                            bool limitReached = this.isDemo && !(count < 20);
                            if (limitReached)
                                return;
                            // Calendar items do not step the bar in this branch. The bar is only
                            // reset after the loop.
                            this.SaveCalendar(message, folderPath + StringLookup.afw(-606345366));
                            ++count;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    this.Invoke(new MethodInvoker(this.ResetItemCalendarProgress));
                }
                if (folder.HasSubFolders)
                {
                    foreach (FolderInfo subFolder in folder.GetSubFolders())
                        this.SaveFolderItems(subFolder, format, folderPath);
                }
            }
            else
            {
                bool hasContent = folder.ContentCount > 0;
                if (hasContent)
                {
                    this.Invoke(new MethodInvoker(() => this.lblStatus.Text = StringLookup.afw(-606347429) + folder.DisplayName + StringLookup.afw(-606347440)));
                    foreach (MapiMessage message in folder.EnumerateMapiMessages())
                    {
                        try
                        {
                            // Conversion and sanitizing happen before the demo check. In demo mode
                            // the 21st message is still converted and shown in the status before
                            // the method returns.
                            MailMessage mailMessage = MailMessageInterpretorFactory.Instance.GetIntepretor(message.MessageClass).Interpret(message);
                            string subject = message.Subject;
                            bool noSubject = subject == string.Empty || subject == null;
                            if (noSubject)
                            {
                                subject = StringLookup.afw(-606351234);
                            }
                            else
                            {
                                foreach (char ch in this.invalidFileNameChars)
                                    subject = subject.Replace(ch, '-');
                            }
                            this.Invoke(new MethodInvoker(() => this.lblStatus.Text = StringLookup.afw(-606347395) + folder.DisplayName + StringLookup.afw(-606351210) + subject + StringLookup.afw(-606347440)));
                            bool limitReached = this.isDemo && !(count < 20);
                            if (limitReached)
                                return;
                            string sender = this.ToFileNamePart(message.SenderEmailAddress);
                            string namingOption = this.fileNamingOption;
                            // Unlike SaveFolderMessages, the first four options here turn colons
                            // into spaces. A time 10:15 therefore appears as 10 15, while the
                            // sender-based options still give 10-15. The subject itself has no
                            // colons left after sanitizing.
                            if (namingOption == StringLookup.afw(-606345358))
                                this.SaveMessage(mailMessage, folderPath + StringLookup.afw(-606345366) + subject.Replace(':', '-'), format);
                            else if (namingOption == StringLookup.afw(-606345408))
                                this.SaveMessage(mailMessage, folderPath + StringLookup.afw(-606345366) + (subject + StringLookup.afw(-606339139) + message.DeliveryTime.ToString(StringLookup.afw(-606349201)).Substring(0, 10) + StringLookup.afw(-606339196)).Replace(':', ' '), format);
                            else if (namingOption == StringLookup.afw(-606349151))
                                this.SaveMessage(mailMessage, folderPath + StringLookup.afw(-606345366) + (subject + StringLookup.afw(-606339139) + message.DeliveryTime.ToString(StringLookup.afw(-606349193)).Replace('/', '-') + StringLookup.afw(-606339196)).Replace(':', ' '), format);
                            else if (namingOption == StringLookup.afw(-606349122))
                                this.SaveMessage(mailMessage, folderPath + StringLookup.afw(-606345366) + (StringLookup.afw(-606339139) + message.DeliveryTime.ToString(StringLookup.afw(-606349201)).Substring(0, 10) + StringLookup.afw(-606349185) + subject).Replace(':', ' '), format);
                            else if (namingOption == StringLookup.afw(-606349153))
                                this.SaveMessage(mailMessage, folderPath + StringLookup.afw(-606345366) + (sender + StringLookup.afw(-606349242) + subject + StringLookup.afw(-606339139) + message.DeliveryTime.ToString(StringLookup.afw(-606349193)).Replace('/', '-') + StringLookup.afw(-606339196)).Replace(':', '-'), format);
                            else if (namingOption == StringLookup.afw(-606349117))
                                this.SaveMessage(mailMessage, folderPath + StringLookup.afw(-606345366) + (sender + StringLookup.afw(-606349242) + subject + StringLookup.afw(-606339139) + message.DeliveryTime.ToString(StringLookup.afw(-606349201)).Substring(0, 10) + StringLookup.afw(-606339196)).Replace(':', '-'), format);
                            else if (namingOption == StringLookup.afw(-606349273))
                                this.SaveMessage(mailMessage, folderPath + StringLookup.afw(-606345366) + (StringLookup.afw(-606339139) + message.DeliveryTime.ToString(StringLookup.afw(-606349193)).Replace('/', '-') + StringLookup.afw(-606349185) + sender + StringLookup.afw(-606349242) + subject).Replace(':', '-'), format);
                            else if (namingOption == StringLookup.afw(-606349301))
                                this.SaveMessage(mailMessage, folderPath + StringLookup.afw(-606345366) + (StringLookup.afw(-606339139) + message.DeliveryTime.ToString(StringLookup.afw(-606349201)).Substring(0, 10) + StringLookup.afw(-606349185) + sender + subject).Replace(':', '-'), format);
                            else
                                this.SaveMessage(mailMessage, folderPath + StringLookup.afw(-606345366) + (subject + StringLookup.afw(-606339139) + message.DeliveryTime.ToString(StringLookup.afw(-606349193)).Replace('/', '-') + StringLookup.afw(-606339196)).Replace(':', '-'), format);
                            // As in SaveFolderMessages, the bar and the count advance only after a
                            // successful save.
                            this.Invoke(new MethodInvoker(this.StepItemMessageProgress));
                            ++count;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // Resets the bar once the folder's messages are done. A demo return skips this
                    // reset.
                    this.Invoke(new MethodInvoker(this.ResetItemMessageProgress));
                }
                if (folder.HasSubFolders)
                {
                    foreach (FolderInfo subFolder in folder.GetSubFolders())
                        this.SaveFolderItems(subFolder, format, folderPath);
                }
            }
        }
    }

    /// <summary>
    /// Picks the extension and the library save options from the format string. The same looked-up
    /// extension is both appended to the path and passed to GetUniqueFilePath, so a numbered name
    /// keeps that extension. A format that matches none of the five comparisons is saved as MSG.
    /// </summary>
    private void SaveMessage(MailMessage message, string path, string format)
    {
        if (format == StringLookup.afw(-606349234))
        {
            message.Save(this.GetUniqueFilePath(path + StringLookup.afw(-606342442), StringLookup.afw(-606342442)), Aspose.Email.Mail.SaveOptions.DefaultMsg);
        }
        else if (format == StringLookup.afw(-606349224))
        {
            message.Save(this.GetUniqueFilePath(path + StringLookup.afw(-606348923), StringLookup.afw(-606348923)), Aspose.Email.Mail.SaveOptions.DefaultEml);
        }
        else if (format == StringLookup.afw(-606348894))
        {
            message.Save(this.GetUniqueFilePath(path + StringLookup.afw(-606342724), StringLookup.afw(-606342724)), Aspose.Email.Mail.SaveOptions.DefaultHtml);
        }
        else if (format == StringLookup.afw(-606348881))
        {
            message.Save(this.GetUniqueFilePath(path + StringLookup.afw(-606348914), StringLookup.afw(-606348914)), Aspose.Email.Mail.SaveOptions.DefaultMhtml);
        }
        else if (format == StringLookup.afw(-606348869))
        {
            // The text branch writes only the message body. StreamWriter without an explicit
            // encoding writes UTF-8. FileMode.Create would replace an existing file, but
            // GetUniqueFilePath has already picked a name that does not exist.
            using (FileStream stream = new FileStream(this.GetUniqueFilePath(path + StringLookup.afw(-606342746), StringLookup.afw(-606342746)), FileMode.Create))
            using (TextWriter writer = new StreamWriter(stream))
            {
                writer.Write(message.Body);
                writer.Flush();
            }
        }
        else
        {
            message.Save(this.GetUniqueFilePath(path + StringLookup.afw(-606342442), StringLookup.afw(-606342442)), Aspose.Email.Mail.SaveOptions.DefaultMsg);
        }
    }

    /// <summary>
    /// The cast throws for items that are not contacts, and callers catch that per item. Like the
    /// other writers, this one calls GetUniqueFilePath, so a contact with the same display name
    /// gets a numbered name.
    /// </summary>
    private void SaveContact(MapiMessage message, string path)
    {
        MapiContact mapiContact = (MapiContact)message.ToMapiMessageItem();
        // The file name is the contact's display name with forbidden characters replaced, followed
        // by the vCard extension. A null display name leaves only the extension after the prefix.
        mapiContact.Save(this.GetUniqueFilePath(path + this.ToFileNamePart(mapiContact.NameInfo.DisplayName) + StringLookup.afw(-606344683), StringLookup.afw(-606344683)), Aspose.Email.Outlook.ContactSaveFormat.VCard);
    }

    /// <summary>
    /// Turns a name into a file name part. It returns null or empty input unchanged, so callers
    /// then get no name part. It replaces forbidden characters with '-'. When only dots and
    /// whitespace remain after trimming, it also turns the dots into '-'. For example, .. becomes
    /// --, and a dot between spaces becomes a dash between spaces.
    /// </summary>
    private string ToFileNamePart(string name)
    {
        if (string.IsNullOrEmpty(name))
            return name;
        foreach (char ch in this.invalidFileNameChars)
            name = name.Replace(ch, '-');
        if (name.Trim().Trim('.').Length == 0)
            name = name.Replace('.', '-');
        return name;
    }

    private void SaveCalendar(MapiMessage message, string path)
    {
        // The cast throws for items that are not calendar items. Both callers catch that per item
        // and go on.
        MapiCalendar mapiCalendar = (MapiCalendar)message.ToMapiMessageItem();
        string subject = mapiCalendar.Subject;
        bool noSubject = subject == string.Empty || subject == null;
        if (noSubject)
        {
            subject = StringLookup.afw(-606351234);
        }
        else
        {
            foreach (char ch in this.invalidFileNameChars)
                subject = subject.Replace(ch, '-');
        }
        // The subject is used with only the forbidden characters replaced. Unlike ToFileNamePart,
        // this does not handle a subject made only of dots.
        mapiCalendar.Save(this.GetUniqueFilePath(path + subject + StringLookup.afw(-606344647), StringLookup.afw(-606344647)), Aspose.Email.Mail.AppointmentSaveFormat.Ics);
    }

    /// <summary>
    /// Copies one source folder into targetStorage, reusing an existing target folder with the same
    /// name and entry id, or adding one under parentFolder. It then copies the source folder's
    /// messages. Subfolders are copied recursively only when the folder itself had content, and the
    /// demo return also skips them.
    /// </summary>
    private void CopyFolder(PersonalStorage targetStorage, FolderInfo sourceFolder, FolderInfo parentFolder)
    {
        int count = 0;
        FolderInfo targetFolder = new FolderInfo();
        this.currentFolderName = sourceFolder.DisplayName;
        this.currentFolderEntryId = sourceFolder.EntryIdString;
        // Cleared before the search in targetStorage, so a miss there shows as null instead of a
        // folder left over from an earlier search.
        this.foundFolder = null;
        this.FindFolder(targetStorage.RootFolder);
        this.Invoke(new MethodInvoker(this.ShowFolderLookup));
        bool notFound = this.foundFolder == null;
        if (notFound)
            targetFolder = parentFolder.AddSubFolder(this.currentFolderName);
        else
            targetFolder = this.foundFolder;
        // The second search reuses the same key against the source storage without clearing
        // foundFolder first. The messages below are read from whatever foundFolder holds after
        // this call.
        this.FindFolder(this.storage.RootFolder);
        this.Invoke(new MethodInvoker(this.ShowFolderCopyStarting));
        bool hasContent = this.foundFolder.ContentCount > 0;
        if (hasContent)
        {
            foreach (MapiMessage message in this.foundFolder.EnumerateMapiMessages())
            {
                this.Invoke(new MethodInvoker(this.ShowFolderCopying));
                bool limitReached = this.isDemo && !(count < 20);
                if (limitReached)
                    return;
                targetFolder.AddMessage(message);
                ++count;
            }
            if (sourceFolder.HasSubFolders)
            {
                foreach (FolderInfo subFolder in sourceFolder.EnumerateFolders())
                    this.CopyFolder(targetStorage, subFolder, targetFolder);
            }
        }
    }

    /// <summary>
    /// Copies ticked tree nodes into targetStorage, keeping their nesting. A ticked node becomes a
    /// folder under parentFolder. An unticked node passes parentFolder on to its children. For
    /// example, if A is unticked and its child B is ticked, B is created directly where A would
    /// have been. Any exception that reaches the outer catch abandons the rest of that node's
    /// subtree.
    /// </summary>
    private void CopyCheckedNode(PersonalStorage targetStorage, TreeNode node, FolderInfo parentFolder)
    {
        FolderInfo targetFolder = new FolderInfo();
        try
        {
            int count = 0;
            if (node.Checked)
            {
                this.currentFolderName = node.Name;
                this.currentFolderEntryId = node.Tag.ToString();
                this.Invoke(new MethodInvoker(this.ShowCheckedNodeStarting));
                try
                {
                    // AddSubFolder throws when the folder cannot be added, for instance when the
                    // name already exists. The catch then fetches the existing folder, from the
                    // store root when the name equals a looked-up string, otherwise from
                    // parentFolder.
                    targetFolder = parentFolder.AddSubFolder(this.currentFolderName);
                }
                catch (Exception)
                {
                    bool isRootName = this.currentFolderName == StringLookup.afw(-606339342);
                    if (isRootName)
                    {
                        targetFolder = targetStorage.RootFolder.GetSubFolder(this.currentFolderName);
                    }
                    else
                    {
                        targetFolder = parentFolder.GetSubFolder(this.currentFolderName);
                    }
                }
                // Looks up the source folder by the node's Name and Tag. foundFolder is not
                // cleared first, so a node with no match copies from the previously found folder.
                this.FindFolder(this.storage.RootFolder);
                this.Invoke(new MethodInvoker(this.InitCheckedNodeProgress));
                foreach (MapiMessage message in this.foundFolder.EnumerateMapiMessages())
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // Steps the bar only while below Maximum. Setting ProgressBar.Value above
                        // Maximum would throw ArgumentOutOfRangeException.
                        if (this.progBar.Value < this.progBar.Maximum)
                            ++this.progBar.Value;
                        this.lblStatus.Text = StringLookup.afw(-606347395) + this.currentFolderName + StringLookup.afw(-606351210) + message.Subject + StringLookup.afw(-606347440);
                    }));
                    // When the demo cap is hit, a node with children breaks out so its ticked
                    // children are still visited. A leaf node returns right away and skips the bar
                    // reset.
                    bool limitReached = this.isDemo && !(count < 20);
                    if (limitReached)
                    {
                        bool hasChildren = node.Nodes.Count > 0;
                        if (hasChildren)
                            break;
                        return;
                    }
                    try
                    {
                        targetFolder.AddMessage(message);
                    }
                    catch (Exception)
                    {
                        // A message that fails to copy is skipped without counting, so the demo
                        // cap counts only copied messages.
                        continue;
                    }
                    ++count;
                }
                this.Invoke(new MethodInvoker(this.ResetCheckedNodeProgress));
                bool hasChildNodes = node.Nodes.Count > 0;
                if (hasChildNodes)
                {
                    foreach (TreeNode child in node.Nodes)
                        this.CopyCheckedNode(targetStorage, child, targetFolder);
                }
            }
            else
            {
                bool hasChildNodes = node.Nodes.Count > 0;
                if (hasChildNodes)
                {
                    foreach (TreeNode child in node.Nodes)
                        this.CopyCheckedNode(targetStorage, child, parentFolder);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Copies a tree node and all its descendants into targetStorage whether ticked or not,
    /// recreating the nesting. It reuses an existing folder when AddSubFolder throws. Unlike
    /// CopyCheckedNode, a message that fails to copy still counts toward the demo cap, and hitting
    /// the cap returns before the children are visited.
    /// </summary>
    private void CopyNode(PersonalStorage targetStorage, TreeNode node, FolderInfo parentFolder)
    {
        FolderInfo targetFolder = new FolderInfo();
        try
        {
            int count = 0;
            this.currentFolderName = node.Name;
            this.currentFolderEntryId = node.Tag.ToString();
            this.Invoke(new MethodInvoker(this.ShowNodeStarting));
            try
            {
                targetFolder = parentFolder.AddSubFolder(this.currentFolderName);
            }
            catch (Exception)
            {
                targetFolder = parentFolder.GetSubFolder(this.currentFolderName);
            }
            this.FindFolder(this.storage.RootFolder);
            this.Invoke(new MethodInvoker(this.InitNodeProgress));
            foreach (MapiMessage message in this.foundFolder.EnumerateMapiMessages())
            {
                this.Invoke(new MethodInvoker(() => this.lblStatus.Text = StringLookup.afw(-606347395) + this.currentFolderName + StringLookup.afw(-606351210) + message.Subject + StringLookup.afw(-606347440)));
                bool limitReached = this.isDemo && !(count < 20);
                if (limitReached)
                    return;
                try
                {
                    targetFolder.AddMessage(message);
                    this.Invoke(new MethodInvoker(this.StepNodeProgress));
                }
                catch (Exception)
                {
                }
                ++count;
            }
            this.Invoke(new MethodInvoker(this.ResetNodeProgress));
            bool hasChildNodes = node.Nodes.Count > 0;
            if (hasChildNodes)
            {
                foreach (TreeNode child in node.Nodes)
                    this.CopyNode(targetStorage, child, targetFolder);
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Copies a ticked node, its messages and its ticked descendants. An unticked node ends the
    /// walk for its whole subtree, so a ticked child under an unticked parent is not copied by this
    /// method.
    /// </summary>
    private void CopyCheckedNodeTree(PersonalStorage targetStorage, TreeNode node, FolderInfo parentFolder)
    {
        if (node.Checked)
        {
            FolderInfo targetFolder = new FolderInfo();
            try
            {
                int count = 0;
                this.currentFolderName = node.Name;
                this.currentFolderEntryId = node.Tag.ToString();
                this.Invoke(new MethodInvoker(this.ShowTransferStarting));
                try
                {
                    targetFolder = parentFolder.AddSubFolder(this.currentFolderName);
                }
                catch (Exception)
                {
                    targetFolder = parentFolder.GetSubFolder(this.currentFolderName);
                }
                this.FindFolder(this.storage.RootFolder);
                this.Invoke(new MethodInvoker(this.InitTransferProgress));
                foreach (MapiMessage message in this.foundFolder.EnumerateMapiMessages())
                {
                    this.Invoke(new MethodInvoker(() => this.lblStatus.Text = StringLookup.afw(-606347395) + this.currentFolderName + StringLookup.afw(-606351210) + message.Subject + StringLookup.afw(-606347440)));
                    bool limitReached = this.isDemo && !(count < 20);
                    if (limitReached)
                        return;
                    try
                    {
                        targetFolder.AddMessage(message);
                        this.Invoke(new MethodInvoker(this.StepTransferProgress));
                    }
                    catch (Exception)
                    {
                    }
                    ++count;
                }
                this.Invoke(new MethodInvoker(this.ResetTransferProgress));
                bool hasChildNodes = node.Nodes.Count > 0;
                if (hasChildNodes)
                {
                    foreach (TreeNode child in node.Nodes)
                        this.CopyCheckedNodeTree(targetStorage, child, targetFolder);
                }
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Walks the tree and exports each ticked folder with SaveFolderMessages, which already
    /// includes its subfolders. The walk goes on below unticked folders only, so a ticked child
    /// under a ticked parent is exported once.
    /// </summary>
    private void ExportCheckedNodesToMsg(TreeNode parentNode, string targetDirectory)
    {
        foreach (TreeNode node in parentNode.Nodes)
        {
            if (node.Checked)
            {
                this.currentFolderName = node.Name;
                this.currentFolderEntryId = node.Tag.ToString();
                this.Invoke(new MethodInvoker(this.ShowMsgNodeStarting));
                // Creates the same output root for every ticked node. SaveFolderMessages then adds
                // the folder's own subdirectory below it.
                Directory.CreateDirectory(targetDirectory);
                this.FindFolder(this.storage.RootFolder);
                this.Invoke(new MethodInvoker(this.ShowMsgNodeProcessing));
                // Every ticked folder is written directly under targetDirectory, whatever its
                // depth in the tree. For example, a ticked Inbox/Projects folder under an unticked
                // Inbox lands beside top-level folders, not inside an Inbox directory.
                this.SaveFolderMessages(this.foundFolder, StringLookup.afw(-606349234), targetDirectory);
            }
            bool hasChildNodes = node.Nodes.Count > 0;
            if (hasChildNodes && !node.Checked)
                this.ExportCheckedNodesToMsg(node, targetDirectory);
        }
    }

    /// <summary>
    /// EML counterpart of ExportCheckedNodesToMsg. It exports each ticked folder with its
    /// subfolders, and descends only below unticked nodes.
    /// </summary>
    private void ExportCheckedNodesToEml(TreeNode parentNode, string targetDirectory)
    {
        foreach (TreeNode node in parentNode.Nodes)
        {
            if (node.Checked)
            {
                this.currentFolderName = node.Name;
                this.currentFolderEntryId = node.Tag.ToString();
                this.Invoke(new MethodInvoker(this.ShowEmlNodeStarting));
                Directory.CreateDirectory(targetDirectory);
                this.FindFolder(this.storage.RootFolder);
                this.Invoke(new MethodInvoker(this.ShowEmlNodeProcessing));
                this.SaveFolderMessages(this.foundFolder, StringLookup.afw(-606349224), targetDirectory);
            }
            bool hasChildNodes = node.Nodes.Count > 0;
            if (hasChildNodes && !node.Checked)
                this.ExportCheckedNodesToEml(node, targetDirectory);
        }
    }

    /// <summary>
    /// Gathers ticked folders into targetStorage as folders directly under its root, looked up by
    /// display name. Two ticked folders with the same name are merged into one. The walk descends
    /// into every node, ticked or not, so a ticked child of a ticked parent also gets its own
    /// root-level folder.
    /// </summary>
    private void CopyCheckedNodesToStorage(PersonalStorage targetStorage, TreeNode parentNode)
    {
        int count = 0;
        foreach (TreeNode node in parentNode.Nodes)
        {
            if (node.Checked)
            {
                this.currentFolderName = node.Name;
                this.currentFolderEntryId = node.Tag.ToString();
                this.Invoke(new MethodInvoker(this.ShowStorageNodeStarting));
                FolderInfo targetFolder;
                // Creates the folder only when the root has no subfolder of that name. It then
                // fetches it again, so targetFolder always comes from GetSubFolder.
                bool missing = targetStorage.RootFolder.GetSubFolder(this.currentFolderName) == null;
                if (missing)
                    targetStorage.RootFolder.AddSubFolder(this.currentFolderName);
                targetFolder = targetStorage.RootFolder.GetSubFolder(this.currentFolderName);
                this.FindFolder(this.storage.RootFolder);
                this.Invoke(new MethodInvoker(this.InitStorageNodeProgress));
                foreach (MapiMessage message in this.foundFolder.EnumerateMapiMessages())
                {
                    this.Invoke(new MethodInvoker(() => this.lblStatus.Text = StringLookup.afw(-606347395) + this.currentFolderName + StringLookup.afw(-606351210) + message.Subject + StringLookup.afw(-606347440)));
                    bool limitReached = this.isDemo && !(count < 20);
                    // The demo return leaves only this call. The remaining siblings at this level
                    // are skipped, while the caller's loop goes on with its own remaining nodes.
                    if (limitReached)
                        return;
                    targetFolder.AddMessage(message);
                    this.Invoke(new MethodInvoker(this.StepStorageNodeProgress));
                    ++count;
                }
                // The count is reset per ticked node, so the demo cap of 20 applies to each folder
                // and not to the whole export.
                count = 0;
                this.Invoke(new MethodInvoker(this.ResetStorageNodeProgress));
            }
            bool hasChildNodes = node.Nodes.Count > 0;
            if (hasChildNodes)
                this.CopyCheckedNodesToStorage(targetStorage, node);
        }
    }

    /// <summary>
    /// MHTML counterpart of ExportCheckedNodesToMsg, using the same rule of descending only below
    /// unticked nodes.
    /// </summary>
    private void ExportCheckedNodesToMhtml(TreeNode parentNode, string targetDirectory)
    {
        foreach (TreeNode node in parentNode.Nodes)
        {
            if (node.Checked)
            {
                this.currentFolderName = node.Name;
                this.currentFolderEntryId = node.Tag.ToString();
                this.Invoke(new MethodInvoker(this.ShowMhtmlNodeStarting));
                Directory.CreateDirectory(targetDirectory);
                this.FindFolder(this.storage.RootFolder);
                this.Invoke(new MethodInvoker(this.ShowMhtmlNodeProcessing));
                this.SaveFolderMessages(this.foundFolder, StringLookup.afw(-606348881), targetDirectory);
            }
            bool hasChildNodes = node.Nodes.Count > 0;
            if (hasChildNodes && !node.Checked)
                this.ExportCheckedNodesToMhtml(node, targetDirectory);
        }
    }

    /// <summary>
    /// Items counterpart of the checked-node walkers. Each ticked folder goes through
    /// SaveFolderItems, which sorts its items by folder kind.
    /// </summary>
    private void ExportCheckedNodeItems(TreeNode parentNode, string targetDirectory)
    {
        foreach (TreeNode node in parentNode.Nodes)
        {
            if (node.Checked)
            {
                this.currentFolderName = node.Name;
                this.currentFolderEntryId = node.Tag.ToString();
                this.Invoke(new MethodInvoker(this.ShowItemsNodeStarting));
                Directory.CreateDirectory(targetDirectory);
                this.FindFolder(this.storage.RootFolder);
                this.Invoke(new MethodInvoker(this.ShowItemsNodeProcessing));
                this.SaveFolderItems(this.foundFolder, StringLookup.afw(-606348691), targetDirectory);
            }
            bool hasChildNodes = node.Nodes.Count > 0;
            if (hasChildNodes && !node.Checked)
                this.ExportCheckedNodeItems(node, targetDirectory);
        }
    }

    /// <summary>
    /// Called by the storage during SplitInto once per finished part. It shows the part's file name
    /// and advances the bar by 100 divided by the estimated part count.
    /// </summary>
    public void HandleStorageProcessed(object sender, StorageProcessedEventArgs e)
    {
        this.Invoke(new MethodInvoker(() =>
        {
            this.lblStatus.Text = StringLookup.afw(-606351136) + System.IO.Path.GetFileName(e.FileName) + StringLookup.afw(-606347440);
            if (this.progBar.Value >= this.progBar.Maximum)
                return;
            // Integer division sets the step. With 10 parts the step is 10, so the bar goes 2, 12,
            // and so on up to 102. With 3 parts the step is 33, so the bar goes 2, 35, 68, 101,
            // and a fourth event is capped at 102. A part count of 0 gives a step of 100 through
            // Math.Max.
            this.progBar.Value = Math.Min(this.progBar.Maximum, this.progBar.Value + 100 / Math.Max(1, this.splitPartCount));
        }));
    }

    public void HandleItemMoved(object sender, ItemMovedEventArgs e)
    {
    }

    /// <summary>
    /// Returns path unchanged when no file exists there. Otherwise it builds numbered candidates in
    /// the same directory until one does not exist. If the existing name already ends in a number
    /// matched by the regex, that part is removed and counting continues from it; for example, a
    /// captured 3 makes the first candidate use 4. An empty extension argument means the path's own
    /// extension is reused.
    /// </summary>
    private string GetUniqueFilePath(string path, string extension)
    {
        bool exists = File.Exists(path);
        if (exists)
        {
            string directory = System.IO.Path.GetDirectoryName(path);
            string fileName = System.IO.Path.GetFileNameWithoutExtension(path);
            string fileExtension = string.Empty;
            bool noExtension = extension == string.Empty;
            if (noExtension)
                fileExtension = System.IO.Path.GetExtension(path);
            else
                fileExtension = extension;
            int number = 0;
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(StringLookup.afw(-606351277));
            System.Text.RegularExpressions.Match match = regex.Match(fileName);
            // The suffix passed to the format keeps its looked-up value only when the name has no
            // number yet. It is emptied when a number was found.
            string suffix = StringLookup.afw(-606343050);
            bool hasNumber = match.Success;
            if (hasNumber)
            {
                suffix = string.Empty;
                string captureValue = match.Groups[1].Captures[0].Value;
                // int.Parse throws OverflowException for a captured number too large for int.
                // Callers that catch per item then skip that item.
                number = int.Parse(captureValue);
                fileName = fileName.Replace(StringLookup.afw(-606350937) + captureValue + StringLookup.afw(-606339196), string.Empty);
            }
            do
            {
                ++number;
                path = System.IO.Path.Combine(directory, string.Format(StringLookup.afw(-606350929), new object[]
                {
                    fileName,
                    number,
                    fileExtension,
                    suffix
                }));
            }
            while (File.Exists(path));
        }
        return path;
    }

    private void progBar_Click(object sender, EventArgs e)
    {
    }

    private void lblStatus_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Returns true as soon as a directly examined child is ticked and its parsed item count is
    /// above zero. Otherwise it returns the shared field, which each recursive call overwrites and
    /// which keeps its value from earlier calls. A node whose text lacks the looked-up marker or a
    /// number after it makes Substring or Convert.ToInt32 throw.
    /// </summary>
    private bool HasCheckedItems(TreeNode parentNode)
    {
        bool hasChildNodes = parentNode.Nodes.Count > 0;
        if (hasChildNodes)
        {
            foreach (TreeNode node in parentNode.Nodes)
            {
                // Takes the text from the last occurrence of the looked-up marker, removes two
                // looked-up strings and parses the rest as the node's item count.
                int itemCount = Convert.ToInt32(node.Text.Substring(node.Text.LastIndexOf(StringLookup.afw(-606350937))).Replace(StringLookup.afw(-606339196), string.Empty).Replace(StringLookup.afw(-606350937), string.Empty));
                bool isCheckedWithItems = itemCount > 0 && node.Checked;
                if (isCheckedWithItems)
                    return true;
                this.hasCheckedItems = this.HasCheckedItems(node);
            }
        }
        return this.hasCheckedItems;
    }

    protected override void Dispose(bool disposing)
    {
        bool disposeComponents = disposing && components != null;
        if (disposeComponents)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the fixed-size dialog. Equal minimum and maximum sizes stop resizing, and the bar,
    /// Cancel button and status label sit at fixed positions. The Load handler wired here is what
    /// starts the worker.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportForm));
        this.progBar = new System.Windows.Forms.ProgressBar();
        this.btnCancel = new System.Windows.Forms.Button();
        this.lblStatus = new System.Windows.Forms.Label();
        this.SuspendLayout();
        this.progBar.ForeColor = System.Drawing.Color.FromArgb(80, 216, 175);
        this.progBar.Location = new System.Drawing.Point(12, 51);
        this.progBar.Name = "progBar";
        this.progBar.Size = new System.Drawing.Size(491, 23);
        this.progBar.TabIndex = 0;
        this.progBar.Click += new System.EventHandler(this.progBar_Click);
        this.btnCancel.BackColor = System.Drawing.Color.White;
        this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnCancel.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.btnCancel.Location = new System.Drawing.Point(205, 94);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(105, 31);
        this.btnCancel.TabIndex = 17;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = false;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        this.lblStatus.AutoSize = true;
        this.lblStatus.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblStatus.Location = new System.Drawing.Point(12, 16);
        this.lblStatus.Name = "lblStatus";
        this.lblStatus.Size = new System.Drawing.Size(78, 18);
        this.lblStatus.TabIndex = 18;
        this.lblStatus.Text = "Please wait";
        this.lblStatus.Click += new System.EventHandler(this.lblStatus_Click);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(515, 137);
        this.Controls.Add(this.lblStatus);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.progBar);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MaximumSize = new System.Drawing.Size(531, 176);
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(531, 176);
        this.Name = "Progress Bar";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Contoso Free OST Viewer-Alpha Version";
        this.Load += new System.EventHandler(this.ExportForm_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Sets DialogResult only. The contacts mode relies on this alone to end the dialog.
    /// </summary>
    private void CompleteDialog()
    {
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    private void CompleteAndClose()
    {
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.Close();
    }

    /// <summary>
    /// Final step of the selected-folder export. It fills the bar, shows a looked-up completion
    /// text and closes with OK.
    /// </summary>
    private void ShowConversionComplete()
    {
        this.lblStatus.Text = StringLookup.afw(-606351100);
        this.progBar.Value = this.progBar.Maximum;
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.Close();
    }

    /// <summary>
    /// Value 1 gives visible movement at the start, within the bar's default 0..100 range.
    /// </summary>
    private void ShowSelectedExportStarting()
    {
        this.progBar.Value = 1;
        this.lblStatus.Text = StringLookup.afw(-606351008);
    }

    /// <summary>
    /// Maximum 102 with a start value of 2 leaves exactly 100 units for HandleStorageProcessed to
    /// spread over the split parts.
    /// </summary>
    private void InitSplitProgress()
    {
        this.progBar.Maximum = 102;
        this.progBar.Value = 2;
    }

    /// <summary>
    /// Fills the bar at the end of a split attempt, whether the split succeeded or not.
    /// </summary>
    private void CompleteSplitProgress()
    {
        this.progBar.Value = this.progBar.Maximum;
    }

    private void ShowMsgExportStarting()
    {
        this.progBar.Value = 1;
        this.lblStatus.Text = StringLookup.afw(-606350978);
    }

    /// <summary>
    /// Sets DialogResult without calling Close. CloseWithOk, called at the end of ExportAllFolders,
    /// does the actual close.
    /// </summary>
    private void ShowMsgExportComplete()
    {
        this.progBar.Value = this.progBar.Maximum;
        this.lblStatus.Text = StringLookup.afw(-606350683);
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    private void ShowEmlExportStarting()
    {
        this.progBar.Value = 1;
        this.lblStatus.Text = StringLookup.afw(-606350720);
    }

    private void ShowEmlExportComplete()
    {
        this.progBar.Value = this.progBar.Maximum;
        this.lblStatus.Text = StringLookup.afw(-606350683);
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    private void ShowMboxExportStarting()
    {
        this.progBar.Value = 1;
        // The status line is made of looked-up strings with the source base name inserted twice.
        this.lblStatus.Text = StringLookup.afw(-606347395) + System.IO.Path.GetFileNameWithoutExtension(this.sourceFilePath) + StringLookup.afw(-606350617) + System.IO.Path.GetFileNameWithoutExtension(this.sourceFilePath) + StringLookup.afw(-606350602);
    }

    private void CompleteMboxProgress()
    {
        this.progBar.Value = this.progBar.Maximum;
    }

    private void ShowItemsExportStarting()
    {
        this.progBar.Value = 1;
        this.lblStatus.Text = StringLookup.afw(-606350652);
    }

    /// <summary>
    /// Unlike the MSG and EML completions, this does not set DialogResult. The later CloseWithOk
    /// sets it.
    /// </summary>
    private void ShowItemsExportComplete()
    {
        this.progBar.Value = this.progBar.Maximum;
        this.lblStatus.Text = StringLookup.afw(-606350683);
    }

    private void ShowMhtmlExportStarting()
    {
        this.progBar.Value = 1;
        this.lblStatus.Text = StringLookup.afw(-606350793);
    }

    private void ShowMhtmlExportComplete()
    {
        this.progBar.Value = this.progBar.Maximum;
        this.lblStatus.Text = StringLookup.afw(-606350683);
    }

    /// <summary>
    /// Used as the last step of ExportAllFolders. Its caller ignores any exception from Invoke.
    /// </summary>
    private void CloseWithOk()
    {
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.Close();
    }

    /// <summary>
    /// Clamped step. ProgressBar.Value above Maximum throws ArgumentOutOfRangeException, and folder
    /// counts or demo caps can exceed the bar range.
    /// </summary>
    private void StepContactProgress()
    {
        bool canStep = this.progBar.Value < this.progBar.Maximum;
        if (canStep)
            ++this.progBar.Value;
    }

    private void StepCalendarProgress()
    {
        bool canStep = this.progBar.Value < this.progBar.Maximum;
        if (canStep)
            ++this.progBar.Value;
    }

    private void StepMessageProgress()
    {
        bool canStep = this.progBar.Value < this.progBar.Maximum;
        if (canStep)
            ++this.progBar.Value;
    }

    /// <summary>
    /// Resets the bar between folders. Value 0 is valid while Minimum stays at its default of 0.
    /// </summary>
    private void ResetMessageProgress()
    {
        this.progBar.Value = 0;
    }

    private void StepItemContactProgress()
    {
        bool canStep = this.progBar.Value < this.progBar.Maximum;
        if (canStep)
            ++this.progBar.Value;
    }

    private void ResetItemContactProgress()
    {
        this.progBar.Value = 0;
    }

    private void ResetItemCalendarProgress()
    {
        this.progBar.Value = 0;
    }

    private void StepItemMessageProgress()
    {
        bool canStep = this.progBar.Value < this.progBar.Maximum;
        if (canStep)
            ++this.progBar.Value;
    }

    private void ResetItemMessageProgress()
    {
        this.progBar.Value = 0;
    }

    private void ShowFolderLookup()
    {
        this.lblStatus.Text = StringLookup.afw(-606350820) + this.currentFolderName + StringLookup.afw(-606347440);
    }

    /// <summary>
    /// Adds 2 only while Value is below 98, so the value never goes past 99.
    /// </summary>
    private void ShowFolderCopyStarting()
    {
        bool canStep = this.progBar.Value < 98;
        if (canStep)
            this.progBar.Value += 2;
        this.lblStatus.Text = StringLookup.afw(-606350729) + this.currentFolderName + StringLookup.afw(-606347440);
    }

    private void ShowFolderCopying()
    {
        this.lblStatus.Text = StringLookup.afw(-606347395) + this.currentFolderName + StringLookup.afw(-606347440);
    }

    private void ShowCheckedNodeStarting()
    {
        this.lblStatus.Text = StringLookup.afw(-606351171) + this.currentFolderName + StringLookup.afw(-606347440);
    }

    /// <summary>
    /// Reads foundFolder, so it must run after FindFolder. In demo mode the maximum is 20, matching
    /// the per-folder cap. Otherwise it is the folder's item count.
    /// </summary>
    private void InitCheckedNodeProgress()
    {
        bool demo = this.isDemo;
        if (demo)
            this.progBar.Maximum = 20;
        else
            this.progBar.Maximum = this.foundFolder.ContentCount;
        this.lblStatus.Text = StringLookup.afw(-606347429) + this.currentFolderName + StringLookup.afw(-606347440);
    }

    private void ResetCheckedNodeProgress()
    {
        this.progBar.Value = 0;
    }

    private void ShowNodeStarting()
    {
        this.lblStatus.Text = StringLookup.afw(-606351171) + this.currentFolderName + StringLookup.afw(-606347440);
    }

    /// <summary>
    /// Same setup as InitCheckedNodeProgress, used by CopyNode after its FindFolder call.
    /// </summary>
    private void InitNodeProgress()
    {
        bool demo = this.isDemo;
        if (demo)
            this.progBar.Maximum = 20;
        else
            this.progBar.Maximum = this.foundFolder.ContentCount;
        this.lblStatus.Text = StringLookup.afw(-606347429) + this.currentFolderName + StringLookup.afw(-606347440);
    }

    private void StepNodeProgress()
    {
        bool canStep = this.progBar.Value < this.progBar.Maximum;
        if (canStep)
            ++this.progBar.Value;
    }

    private void ResetNodeProgress()
    {
        this.progBar.Value = 0;
    }

    private void ShowTransferStarting()
    {
        this.lblStatus.Text = StringLookup.afw(-606351171) + this.currentFolderName + StringLookup.afw(-606347440);
    }

    /// <summary>
    /// Same setup for CopyCheckedNodeTree. It also relies on foundFolder from the search just
    /// before it.
    /// </summary>
    private void InitTransferProgress()
    {
        bool demo = this.isDemo;
        if (demo)
            this.progBar.Maximum = 20;
        else
            this.progBar.Maximum = this.foundFolder.ContentCount;
        this.lblStatus.Text = StringLookup.afw(-606347429) + this.currentFolderName + StringLookup.afw(-606347440);
    }

    private void StepTransferProgress()
    {
        bool canStep = this.progBar.Value < this.progBar.Maximum;
        if (canStep)
            ++this.progBar.Value;
    }

    private void ResetTransferProgress()
    {
        this.progBar.Value = 0;
    }

    private void ShowMsgNodeStarting()
    {
        this.lblStatus.Text = StringLookup.afw(-606351171) + this.currentFolderName + StringLookup.afw(-606347440);
    }

    private void ShowMsgNodeProcessing()
    {
        this.lblStatus.Text = StringLookup.afw(-606347429) + this.currentFolderName + StringLookup.afw(-606347440);
    }

    private void ShowEmlNodeStarting()
    {
        this.lblStatus.Text = StringLookup.afw(-606351171) + this.currentFolderName + StringLookup.afw(-606347440);
    }

    private void ShowEmlNodeProcessing()
    {
        this.lblStatus.Text = StringLookup.afw(-606347429) + this.currentFolderName + StringLookup.afw(-606347440);
    }

    private void ShowStorageNodeStarting()
    {
        this.lblStatus.Text = StringLookup.afw(-606351171) + this.currentFolderName + StringLookup.afw(-606347440);
    }

    /// <summary>
    /// Same setup for CopyCheckedNodesToStorage, taken from the source folder just found and not
    /// from the target folder.
    /// </summary>
    private void InitStorageNodeProgress()
    {
        bool demo = this.isDemo;
        if (demo)
            this.progBar.Maximum = 20;
        else
            this.progBar.Maximum = this.foundFolder.ContentCount;
        this.lblStatus.Text = StringLookup.afw(-606347429) + this.currentFolderName + StringLookup.afw(-606347440);
    }

    private void StepStorageNodeProgress()
    {
        bool canStep = this.progBar.Value < this.progBar.Maximum;
        if (canStep)
            ++this.progBar.Value;
    }

    private void ResetStorageNodeProgress()
    {
        this.progBar.Value = 0;
    }

    private void ShowMhtmlNodeStarting()
    {
        this.lblStatus.Text = StringLookup.afw(-606351171) + this.currentFolderName + StringLookup.afw(-606347440);
    }

    private void ShowMhtmlNodeProcessing()
    {
        this.lblStatus.Text = StringLookup.afw(-606347429) + this.currentFolderName + StringLookup.afw(-606347440);
    }

    private void ShowItemsNodeStarting()
    {
        this.lblStatus.Text = StringLookup.afw(-606351171) + this.currentFolderName + StringLookup.afw(-606347440);
    }

    private void ShowItemsNodeProcessing()
    {
        this.lblStatus.Text = StringLookup.afw(-606347429) + this.currentFolderName + StringLookup.afw(-606347440);
    }
}
