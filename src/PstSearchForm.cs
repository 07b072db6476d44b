/*
 * Searches an Outlook PST folder tree for messages that match one user-chosen filter and exports
 * the results. The user ticks folders in a cloned tree, and the AfterCheck handler keeps path in
 * step with the ticks. Search starts RunSearch on a worker thread. For each path entry, RunSearch
 * finds the folder by display name with FindMainFolder and scans it in GetTreeNodeResults. Every
 * match is added on the UI thread through Invoke to both SelectedItems and listView1, so a list
 * row index is also an index into SelectedItems. The context menu saves the selected row in one of
 * five formats behind a license check, and the export button hands the ticked rows to ExportForm2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aspose.Email.Outlook.Pst;
using Aspose.Email.Outlook;
using System.Threading;
using System.IO;
using Aspose.Email.Mail;
using TreeksLicensingLibrary2.EasyIntegration;
/// <summary>
/// SelectedItems is cleared on the worker thread but filled on the UI thread. The two never
/// overlap, because the clearing happens before the first Invoke that adds a row.
/// </summary>
public sealed class PstSearchForm : Form
{
    /// <summary>
    /// Checked by every context-menu export handler. A null MyLicense or a demo license shows
    /// ProductDemoReminder instead of saving.
    /// </summary>
    TLLInterface licenseData = new TLLInterface(LicenseConfig.ajy(), StringLookup.afw(-606340955));
    /// <summary>
    /// Set by every AfterCheck event and never cleared here. The constructor ticks the root, so
    /// this is already true when the form first appears.
    /// </summary>
    bool checkChanged = false;
    /// <summary>
    /// Display names of the ticked tree nodes. The search scans one folder per entry. A name is
    /// removed again when its node is unticked.
    /// </summary>
    List<String> path = new List<String>();
    /// <summary>
    /// Holds one entry per row of listView1, in the same order. CreateMessageItem appends here each
    /// time a row is added, and the export handlers turn a row index back into a message through
    /// this list.
    /// </summary>
    List<MapiMessage> SelectedItems = new List<MapiMessage>();
    /// <summary>
    /// Output of FindMainFolder, read by GetTreeNodeResults right after each call.
    /// </summary>
    private FolderInfo mainFolder;
    private String name;
    /// <summary>
    /// Root folder that FindMainFolder walks for every entry in path.
    /// </summary>
    private FolderInfo folder;
    /// <summary>
    /// Name that FindMainFolder looks for. It is set just before each walk because the recursion
    /// reads it from this field, not from a parameter.
    /// </summary>
    private String mainFolderName;
    private PersonalStorage pst;
    /// <summary>
    /// Replaced on every Search click, so stop and reset always abort the most recently created
    /// thread.
    /// </summary>
    private Thread searchThread;
    private SplitContainer splitContainer1;
    private TreeView treeView1;
    private ListView listView1;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private DateTimePicker creationDatePicker;
    private DateTimePicker creationTimeNewerPicker;
    private DateTimePicker creationTimeOlderPicker;
    private Button resetButton;
    private Button stopButton;
    private Button searchButton;
    private TextBox texSubejct;
    private TextBox texSender;
    private TextBox texTo;
    private ImageList imageList1;
    private ColumnHeader columnHeader3;
    private ColumnHeader columnHeader4;
    private ColumnHeader columnHeader5;
    private RadioButton radCreationTimeOlder;
    private RadioButton radCreationTimeNewer;
    private RadioButton radHasAttachment;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem toExtractMSGToolStripMenuItem;
    private ToolStripMenuItem toExtractEMLToolStripMenuItem;
    private ToolStripMenuItem toExtractRTFToolStripMenuItem;
    private ToolStripMenuItem toExtractHTMLToolStripMenuItem;
    private ToolStripMenuItem toExtractMHTMLToolStripMenuItem;
    private SaveFileDialog saveFileDialog1;
    private RadioButton radCreationDateMatch;
    private RadioButton radSenderMatch;
    private RadioButton radSubjectMatch;
    private RadioButton radRecivierName;
    private GroupBox groupBox2;
    private Button cancelButton;
    private Button exportButton;
    private PictureBox progressPictureBox;
    private ImageList imageList2;
    private CheckBox chShow;
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// The caller's tree is not modified: only a clone of its first root node is shown and ticked
    /// here.
    /// </summary>
    public PstSearchForm(TreeView sourceTree, FolderInfo _folder, String _name, PersonalStorage _pst)
    {
        InitializeComponent();
        folder = _folder;
        name = _name;
        pst = _pst;
        treeView1.Nodes.Clear();
        // TreeNode.Clone copies the whole subtree, so every folder node of the source tree appears
        // here with its Name and Text.
        treeView1.Nodes.Add((TreeNode)sourceTree.Nodes[0].Clone());
        treeView1.Nodes[0].ImageIndex = 0;
        treeView1.Nodes[0].SelectedImageIndex = 0;
        treeView1.Nodes[0].Expand();
        treeView1.Nodes[0].ExpandAll();
        // AfterCheck is already wired at this point, so ticking the root runs treeView1_check.
        // That cascades the tick to every descendant, fills path with their names and sets checkChanged.
        treeView1.Nodes[0].Checked=true;

    }
    /// <summary>
    /// Builds a node labelled with the folder's display name and content count between two lookup
    /// strings, then recurses into the subfolders. If any subfolder read throws, the exception is
    /// swallowed and the node keeps only the children added before the failure.
    /// </summary>
    TreeNode AddNode(FolderInfo fi)
    {
        TreeNode node = new TreeNode(fi.DisplayName+StringLookup.afw(-606339139)+fi.ContentCount+StringLookup.afw(-606339196));
        try
        {
       

            foreach ( FolderInfo a in fi.GetSubFolders())
            {
               node.Nodes.Add(AddNode(a));
            }

        }
        catch (Exception)
        {
        }
        return node;
    }
    /// <summary>
    /// Handler for the search button, and also the form's AcceptButton, so Enter triggers it too.
    /// It starts the worker only when folders have been ticked and some criterion is present.
    /// </summary>
    void Search(object s,EventArgs e)
    {
        searchButton.Enabled = false;
        // The Thread object is created before validation, so it exists even when one of the
        // warning branches below returns without starting it.
        searchThread = new Thread(new ThreadStart( RunSearch));
        if (checkChanged == true)
        {
            stopButton.Enabled = true;
            // The warning appears only when all three text boxes are empty and none of the four
            // date or attachment radios is checked. For example, radSenderMatch checked with an
            // empty texSender but text left in texTo still starts a search, and that search then
            // matches every sender.
            if (texTo.Text == string.Empty && texSender.Text == string.Empty && texSubejct.Text == string.Empty && radCreationTimeOlder.Checked == false && radCreationTimeNewer.Checked == false && radCreationDateMatch.Checked == false && radHasAttachment.Checked == false)
            {
                MessageBox.Show(StringLookup.afw(-606353727), StringLookup.afw(-606340093), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                searchButton.Enabled = true;
            }
            else
            {
                searchThread.Start();
              
            }
        }
        else
        {
            MessageBox.Show(StringLookup.afw(-606353882), StringLookup.afw(-606340093), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            searchButton.Enabled = true;
        }
    }
    /// <summary>
    /// Runs on searchThread. Every control access goes through Invoke, except the message boxes,
    /// which are shown from the worker itself.
    /// </summary>
    public void RunSearch()
    {
        // Thread.Abort from stop or reset raises ThreadAbortException inside this try. The catch
        // below rethrows it automatically at its end, so the summary box and DisableStopButton are
        // skipped. In that case stop shows the summary itself.
        try
        {
            // Invoke waits for the UI thread, so the list is empty before SelectedItems is cleared
            // on the next line. Both start from zero, which keeps row i matched to
            // SelectedItems[i].
            this.Invoke(new MethodInvoker(BeginSearchDisplay));
            SelectedItems.Clear();
            // One scan per ticked node. A folder found under two ticked names, or the same
            // mainFolder found for a second name, is scanned again and its matches are listed
            // again.
            foreach (string folderName in path)
            {
                GetTreeNodeResults(folder, folderName);
            }
            this.Invoke(new MethodInvoker(EndSearchDisplay));
            if (SelectedItems.Count > 0)
            {
                MessageBox.Show(SelectedItems.Count+StringLookup.afw(-606353803), StringLookup.afw(-606340093), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(StringLookup.afw(-606353846), StringLookup.afw(-606340093), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Re-enables search only after a normal finish. After an abort, stop or reset does
            // this instead.
            this.Invoke(new MethodInvoker(DisableStopButton));
        }
        catch (Exception)
        {
        }
    }
    /// <summary>
    /// Runs on the UI thread, inside the Invoke delegates of GetTreeNodeResults, and its result is
    /// added to listView1 right away.
    /// </summary>
    public ListViewItem CreateMessageItem(MapiMessage m)
    {
        // The message is appended before the try, so a failure while building the columns still
        // leaves one SelectedItems entry for the row that is added. This keeps the index pairing
        // intact.
        SelectedItems.Add(m);
        ListViewItem lvi = new ListViewItem();
        try
        {

            // The four branches cover every read and attachment combination. Image 0 is read with
            // no attachment, 1 is read with an attachment, 2 is unread with no attachment, and 3
            // is unread with an attachment. All refer to imageList1.
            if (m.Flags.HasFlag(MapiMessageFlags.MSGFLAG_READ) && !m.Flags.HasFlag(MapiMessageFlags.MSGFLAG_HASATTACH))
            {
                lvi.ImageIndex = 0;
            }
            else if (m.Flags.HasFlag(MapiMessageFlags.MSGFLAG_READ) && m.Flags.HasFlag(MapiMessageFlags.MSGFLAG_HASATTACH))
            {
                lvi.ImageIndex = 1;
            }
            else if (!m.Flags.HasFlag(MapiMessageFlags.MSGFLAG_READ) && !m.Flags.HasFlag(MapiMessageFlags.MSGFLAG_HASATTACH))
            {
                lvi.ImageIndex = 2;
            }
            else if (!m.Flags.HasFlag(MapiMessageFlags.MSGFLAG_READ) && m.Flags.HasFlag(MapiMessageFlags.MSGFLAG_HASATTACH))
            {
                lvi.ImageIndex = 3;
            }
                // The item's own Text stays empty and only carries the icon in the narrow first
                // column. The subitems fill sender, recipients, subject and delivery time, in that
                // order. The sender cell joins the name and the address with two lookup strings.
                lvi.SubItems.Add(m.SenderName+StringLookup.afw(-606343091)+ m.SenderEmailAddress+StringLookup.afw(-606343083));
                lvi.SubItems.Add(m.DisplayTo);
                lvi.SubItems.Add(m.Subject);
                // Long date and long time are taken from the local culture, joined by a lookup
                // string.
                lvi.SubItems.Add(m.DeliveryTime.ToLongDateString() + StringLookup.afw(-606343050) + m.DeliveryTime.ToLongTimeString());
            
        
        }
        catch(Exception)
        {
        }
        return lvi;
    }
    /// <summary>
    /// Scans the folder whose display name equals folderName, plus its direct subfolders that are not
    /// ticked themselves. It does not go any deeper. Exactly one filter radio is checked at a
    /// time, so exactly one branch applies to each message.
    /// </summary>
    void GetTreeNodeResults(FolderInfo fi, String folderName)
    {
        // FindMainFolder reads this field during its recursion, so it has to be set before the
        // call.
        mainFolderName = folderName;
        FindMainFolder(fi);
        try
        {


        // mainFolder comes from the walk just made. A folder with no content skips both its own
        // messages and the subfolder pass below.
        if (mainFolder.ContentCount > 0 && mainFolder != null)
        {
            // The radios all sit in groupBox2, so WinForms keeps exactly one of them checked. Each
            // branch tests all seven radios, and only the one that is checked decides which filter
            // applies.
            foreach (MapiMessage m in mainFolder.EnumerateMapiMessages())
            {
                if (radRecivierName.Checked == true && radSenderMatch.Checked == false && radSubjectMatch.Checked == false && radCreationDateMatch.Checked == false && radHasAttachment.Checked == false && radCreationTimeOlder.Checked == false && radCreationTimeNewer.Checked == false)
                {
                    // Matching is case-insensitive substring search. For example, "bob" matches
                    // DisplayTo "Bob Smith; Ann". An empty box matches every message, because
                    // Contains("") is true. A null DisplayTo is treated as empty.
                    if ((m.DisplayTo ?? string.Empty).ToLower().Contains(texTo.Text.ToLower()))
                    {
                        // Invoke blocks the worker until the row is added. SelectedItems and
                        // listView1 therefore grow together on the UI thread, and the user can
                        // watch the results arrive.
                        this.Invoke(new MethodInvoker(() =>
                        {
                           
                                listView1.Items.Add(CreateMessageItem(m));
                            
                        }));
                    }
                }
                else if (radRecivierName.Checked == false && radSenderMatch.Checked == true && radSubjectMatch.Checked == false && radCreationDateMatch.Checked == false && radHasAttachment.Checked == false && radCreationTimeOlder.Checked == false && radCreationTimeNewer.Checked == false)
                {
                    // SenderEmailAddress is searched only when SenderName is null. An empty but
                    // non-null name is still searched as the name, and it matches only an empty
                    // search text.
                    if ((m.SenderName != null ? m.SenderName.ToLower().Contains(texSender.Text.ToLower()) : (m.SenderEmailAddress ?? string.Empty).ToLower().Contains(texSender.Text.ToLower())))
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                         
                                listView1.Items.Add(CreateMessageItem(m));
                            
                        }));
                    }
                }
                else if (radRecivierName.Checked == false && radSenderMatch.Checked == false && radSubjectMatch.Checked == true && radCreationDateMatch.Checked == false && radHasAttachment.Checked == false && radCreationTimeOlder.Checked == false && radCreationTimeNewer.Checked == false)
                {
                    // Same case-insensitive substring rule as the recipient filter, applied to
                    // Subject.
                    if ((m.Subject ?? string.Empty).ToLower().Contains(texSubejct.Text.ToLower()))
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                          
                                listView1.Items.Add(CreateMessageItem(m));
                            
                        }));
                    }
                }
                else if (radRecivierName.Checked == false && radSenderMatch.Checked == false && radSubjectMatch.Checked == false && radCreationDateMatch.Checked == false && radHasAttachment.Checked == false && radCreationTimeOlder.Checked == true && radCreationTimeNewer.Checked == false)
                {
                    // Strict comparison against the picker's full value, time of day included. A
                    // message delivered exactly at the picker's value is not listed.
                    if (m.DeliveryTime < creationTimeOlderPicker.Value)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                         
                                listView1.Items.Add(CreateMessageItem(m));
                            
                        }));
                    }
                }

                else if (radRecivierName.Checked == false && radSenderMatch.Checked == false && radSubjectMatch.Checked == false && radCreationDateMatch.Checked == false && radHasAttachment.Checked == false && radCreationTimeOlder.Checked == false && radCreationTimeNewer.Checked == true)
                {
                    // Also strict. For example, with the picker at 10:00 a message delivered at
                    // 10:00:00 exactly is left out, and one delivered at 10:00:01 is listed.
                    if (m.DeliveryTime > creationTimeNewerPicker.Value)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                              listView1.Items.Add(CreateMessageItem(m));
                          
                        }));
                    }
                }

                else if (radRecivierName.Checked == false && radSenderMatch.Checked == false && radSubjectMatch.Checked == false && radCreationDateMatch.Checked == true && radHasAttachment.Checked == false && radCreationTimeOlder.Checked == false && radCreationTimeNewer.Checked == false)
                {
                    // Compares formatted long-date strings, so only the calendar day counts. For
                    // example, a message delivered at 23:59 on the picked day matches a picker set
                    // to 08:00 on the same day.
                    if (m.DeliveryTime.ToLongDateString() == creationDatePicker.Value.ToLongDateString())
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                                listView1.Items.Add(CreateMessageItem(m));
                            
                        }));
                    }
                }
                else if (radRecivierName.Checked == false && radSenderMatch.Checked == false && radSubjectMatch.Checked == false && radCreationDateMatch.Checked == false && radHasAttachment.Checked == true && radCreationTimeOlder.Checked == false && radCreationTimeNewer.Checked == false)
                {
                    // Relies on the MSGFLAG_HASATTACH flag stored with the message, not on
                    // counting attachments.
                    if (m.Flags.HasFlag(MapiMessageFlags.MSGFLAG_HASATTACH))
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                         
                                listView1.Items.Add(CreateMessageItem(m));
                            
                        }));
                    }
                }
            }
            // Subfolders are searched one level down only. Messages in grandchildren are not
            // reached from here, only when those folders are ticked themselves. A ticked subfolder
            // is left to its own entry in path, so its messages are listed once.
            if (mainFolder.HasSubFolders == true)
            {
                foreach (FolderInfo fis in mainFolder.GetSubFolders())
                {
                    // The check compares a subfolder's DisplayName against path entries, which are
                    // tree-node Names.
                    if (path.Contains(fis.DisplayName))
                        continue;
                    // Only the subfolder's own messages are read here. No recursion happens, so a
                    // folder two levels down is reached only through its own path entry.
                    foreach (MapiMessage m in fis.EnumerateMapiMessages())
                    {
                        // These seven branches repeat the top-level filters exactly. A change to a
                        // filter rule must be made in both places.
                        if (radRecivierName.Checked == true && radSenderMatch.Checked == false && radSubjectMatch.Checked == false && radCreationDateMatch.Checked == false && radHasAttachment.Checked == false && radCreationTimeOlder.Checked == false && radCreationTimeNewer.Checked == false)
                        {
                            if ((m.DisplayTo ?? string.Empty).ToLower().Contains(texTo.Text.ToLower()))
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                         listView1.Items.Add(CreateMessageItem(m));
                                
                                }));
                            }
                        }
                        else if (radRecivierName.Checked == false && radSenderMatch.Checked == true && radSubjectMatch.Checked == false && radCreationDateMatch.Checked == false && radHasAttachment.Checked == false && radCreationTimeOlder.Checked == false && radCreationTimeNewer.Checked == false)
                        {
                            if ((m.SenderName != null ? m.SenderName.ToLower().Contains(texSender.Text.ToLower()) : (m.SenderEmailAddress ?? string.Empty).ToLower().Contains(texSender.Text.ToLower())))
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    listView1.Items.Add(CreateMessageItem(m));
                                 
                                }));
                            }
                        }
                        else if (radRecivierName.Checked == false && radSenderMatch.Checked == false && radSubjectMatch.Checked == true && radCreationDateMatch.Checked == false && radHasAttachment.Checked == false && radCreationTimeOlder.Checked == false && radCreationTimeNewer.Checked == false)
                        {
                            if ((m.Subject ?? string.Empty).ToLower().Contains(texSubejct.Text.ToLower()))
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                        listView1.Items.Add(CreateMessageItem(m));
                                   
                                }));
                            }
                        }
                        else if (radRecivierName.Checked == false && radSenderMatch.Checked == false && radSubjectMatch.Checked == false && radCreationDateMatch.Checked == false && radHasAttachment.Checked == false && radCreationTimeOlder.Checked == true && radCreationTimeNewer.Checked == false)
                        {
                            if (m.DeliveryTime < creationTimeOlderPicker.Value)
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                        listView1.Items.Add(CreateMessageItem(m));
                                }));
                            }
                        }
                        else if (radRecivierName.Checked == false && radSenderMatch.Checked == false && radSubjectMatch.Checked == false && radCreationDateMatch.Checked == false && radHasAttachment.Checked == false && radCreationTimeOlder.Checked == false && radCreationTimeNewer.Checked == true)
                        {
                            if (m.DeliveryTime > creationTimeNewerPicker.Value)
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    listView1.Items.Add(CreateMessageItem(m));
                                    
                                }));
                            }
                        }
                        else if (radRecivierName.Checked == false && radSenderMatch.Checked == false && radSubjectMatch.Checked == false && radCreationDateMatch.Checked == true && radHasAttachment.Checked == false && radCreationTimeOlder.Checked == false && radCreationTimeNewer.Checked == false)
                        {
                            if (m.DeliveryTime.ToLongDateString() == creationDatePicker.Value.ToLongDateString())
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    listView1.Items.Add(CreateMessageItem(m));
                                  
                                }));
                            }
                        }
                        else if (radRecivierName.Checked == false && radSenderMatch.Checked == false && radSubjectMatch.Checked == false && radCreationDateMatch.Checked == false && radHasAttachment.Checked == true && radCreationTimeOlder.Checked == false && radCreationTimeNewer.Checked == false)
                        {
                            if (m.Flags.HasFlag(MapiMessageFlags.MSGFLAG_HASATTACH))
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                        listView1.Items.Add(CreateMessageItem(m));
                                    
                                }));
                            }
                        }


                    }

                }
            }
        }
        }
        catch (Exception)
        {

        }
    }
    /// <summary>
    /// Walks the tree depth-first and sets mainFolder to each folder whose display name equals mainFolderName.
    /// The loop does not stop at the first match, so the last match in walk order wins. It does not
    /// descend into a folder that matched.
    /// </summary>
    void FindMainFolder(FolderInfo fi)
    {
        // An exception anywhere in the walk ends it and leaves mainFolder at the last match found
        // before the failure.
        try
        {

      
        if (fi.HasSubFolders == true)
        {
            foreach (var a in fi.GetSubFolders())
            {
                // Only children are compared, never the folder passed in, so the root given to the
                // first call can never become mainFolder.
                if (a.DisplayName == mainFolderName)
                {
                    mainFolder = a;
                }
                else
                {
                    FindMainFolder(a);
                }
            }

        }
        }
        catch (Exception)
        {
        }
    }
    private void Search_Load(object sender, EventArgs e)
    {

    }
    private void Search_MouseEnter(object sender, EventArgs e)
    {
        searchButton.BackColor = Color.FromArgb(67, 130, 197);
        searchButton.ForeColor = Color.White;
    }
    private void Search_MouseLeave(object sender, EventArgs e)
    {
        searchButton.BackColor = Color.White;
        searchButton.ForeColor = Color.FromArgb(67, 130, 197);
    }
    /// <summary>
    /// Stop handler. It ends the worker and reports how many rows were listed up to that point.
    /// </summary>
    private void stop(object sender, EventArgs e)
    {
        progressPictureBox.Visible = false;
        if (searchThread != null)
        {
            // Abort interrupts the worker wherever it is, which can be between the message loop
            // and the next Invoke. Rows already added stay in the list.
            searchThread.Abort();
        }
        searchButton.Enabled = true;
        // SelectedItems.Count matches the number of rows added so far, because each row addition
        // also appends to the list.
        if (SelectedItems.Count > 0)
        {
            MessageBox.Show(SelectedItems.Count+ StringLookup.afw(-606353803), StringLookup.afw(-606340093), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else
        {
            MessageBox.Show(StringLookup.afw(-606353846), StringLookup.afw(-606340093), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
    private void Stop_MouseEnter(object sender, EventArgs e)
    {
        stopButton.BackColor = Color.FromArgb(67, 130, 197);
        stopButton.ForeColor = Color.White;
    }
    private void Stop_MouseLeave(object sender, EventArgs e)
    {
        stopButton.BackColor = Color.White;
        stopButton.ForeColor = Color.FromArgb(67, 130, 197);
    }
    /// <summary>
    /// Clears every criterion and the result rows, stops any running search and unticks the tree.
    /// </summary>
    private void reset(object sender, EventArgs e)
    {
        texSubejct.Text = string.Empty;
        texSender.Text = string.Empty;
        texTo.Text = string.Empty;
        creationTimeOlderPicker.ResetText();
        creationTimeNewerPicker.ResetText();
        creationDatePicker.ResetText();
        // Rows are removed, but SelectedItems still holds the previous results until the next
        // search clears it.
        listView1.Items.Clear();
        if (searchThread != null)
        {
            searchThread.Abort();
        }
        searchButton.Enabled = true;
        // Unticking each top-level node raises AfterCheck, which cascades down and removes every
        // descendant's name from path.
        foreach (TreeNode s in treeView1.Nodes)
        {
            s.Checked = false;
        }
        
    }
    private void resetButton_MouseEnter(object sender, EventArgs e)
    {
        resetButton.BackColor = Color.FromArgb(67, 130, 197);
        resetButton.ForeColor = Color.White;
    }
    private void resetButton_MouseLeave(object sender, EventArgs e)
    {
        resetButton.BackColor = Color.White;
        resetButton.ForeColor = Color.FromArgb(67, 130, 197);
    }
    /// <summary>
    /// AfterCheck handler, also raised for checks set from code. That lets the loop at the end
    /// cascade down the whole subtree through repeated calls.
    /// </summary>
    private void treeView1_check(object sender, TreeViewEventArgs e)
    {
        progressPictureBox.Visible = false;
        checkChanged =true;
        // TopNode is the first visible node, which is the root when the tree is not scrolled. That
        // node never enters path, so the root folder itself is not searched by name.
        if (e.Node!=treeView1.TopNode   )
        {
           
            if (!e.Node.Checked)
            {
                // Add below refuses duplicates, so a name is in the list at most once and one
                // Remove drops it completely.
                path.Remove(e.Node.Name);
            }
            else if (!path.Contains(e.Node.Name))
            {
                path.Add(e.Node.Name);
            }
        }
        // Each assignment fires this handler again for the child. A tick or untick therefore
        // reaches every descendant, and path changes for each one.
        foreach (TreeNode n in e.Node.Nodes)
        {
            n.Checked = e.Node.Checked;
        }
    }
    /// <summary>
    /// Each radio's CheckedChanged fires both when it gains and when it loses the check, so only
    /// the input belonging to the checked radio stays enabled. radHasAttachment has no input to
    /// toggle.
    /// </summary>
    private void radRecivierName_CheckedChanged(object sender, EventArgs e)
    {
        texTo.Enabled = radRecivierName.Checked;
    }
    private void radSenderMatch_CheckedChanged(object sender, EventArgs e)
    {
        texSender.Enabled = radSenderMatch.Checked;
    }
    private void radSubjectMatch_CheckedChanged(object sender, EventArgs e)
    {
        texSubejct.Enabled = radSubjectMatch.Checked;
    }
    private void radCreationTimeOlder_CheckedChanged(object sender, EventArgs e)
    {
        creationTimeOlderPicker.Enabled = radCreationTimeOlder.Checked;
    }
    private void radCreationTimeNewer_CheckedChanged(object sender, EventArgs e)
    {
        creationTimeNewerPicker.Enabled = radCreationTimeNewer.Checked;
    }
    private void radCreationDateMatch_CheckedChanged(object sender, EventArgs e)
    {
        creationDatePicker.Enabled = radCreationDateMatch.Checked;
    }
    /// <summary>
    /// The five export handlers share the same shape: check the license, map the selected row to
    /// its message, suggest the subject as the file name, then save only if the dialog returns OK.
    /// </summary>
    private void tomsg(object sender, EventArgs e)
    {
        if (licenseData.MyLicense == null || licenseData.MyLicense.IsDemo)
        {
            ProductDemoReminder p = new ProductDemoReminder();
            p.ShowDialog();
        }
        else
        {
            // The Opening handler cancels the menu when no row is selected, and MultiSelect is
            // off. SelectedItems[0] is therefore the single selected row, and its index picks the
            // matching message.
            MapiMessage s = SelectedItems[listView1.Items.IndexOf(listView1.SelectedItems[0])];
        saveFileDialog1.FileName = s.Subject;
        saveFileDialog1.Filter = StringLookup.afw(-606344840);
        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
        {
            // Saves through MapiMessage.Save, the only one of the five handlers that writes the
            // message without converting it first.
            s.Save(saveFileDialog1.FileName);
          
        }
        }
    }
    private void toeml(object sender, EventArgs e)
    {
        if (licenseData.MyLicense == null || licenseData.MyLicense.IsDemo)
        {
            ProductDemoReminder p = new ProductDemoReminder();
            p.ShowDialog();
        }
        else
        {
        MapiMessage s = SelectedItems[listView1.Items.IndexOf(listView1.SelectedItems[0])];
        // Converted before the dialog is shown, so the conversion also runs when the user then
        // cancels.
        MailMessage ss = s.ToMailMessage(new MailConversionOptions() { ConvertAsTnef = true });
        saveFileDialog1.FileName = s.Subject;
        saveFileDialog1.Filter = StringLookup.afw(-606353502);
        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
        {
            ss.Save(saveFileDialog1.FileName, SaveOptions.DefaultEml);
         
        }
        }
    }
    private void tortf(object sender, EventArgs e)
    {
        if (licenseData.MyLicense == null || licenseData.MyLicense.IsDemo)
        {
            ProductDemoReminder p = new ProductDemoReminder();
            p.ShowDialog();
        }
        else
        {
        MapiMessage s = SelectedItems[listView1.Items.IndexOf(listView1.SelectedItems[0])];
        saveFileDialog1.FileName = s.Subject;
        saveFileDialog1.Filter = StringLookup.afw(-606344885);
        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
        {
            // FileMode.Create truncates an existing file. Closing the writer also closes the
            // FileStream beneath it.
            FileStream v = new FileStream(saveFileDialog1.FileName, FileMode.Create);
            TextWriter y = new StreamWriter(v);
            // Writes BodyRtf as text with StreamWriter's default UTF-8 encoding.
            y.Write(s.BodyRtf);
          
            y.Flush();
            y.Close();
            
           
        }
        }
    }
    private void tohtml(object sender, EventArgs e)
    {
        if (licenseData.MyLicense == null || licenseData.MyLicense.IsDemo)
        {
            ProductDemoReminder p = new ProductDemoReminder();
            p.ShowDialog();
        }
        else
        {
        MapiMessage s = SelectedItems[listView1.Items.IndexOf(listView1.SelectedItems[0])];
        saveFileDialog1.FileName = s.Subject;
        saveFileDialog1.Filter = StringLookup.afw(-606344870);
        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
        {
            // Here, unlike toeml, the conversion happens only after the user confirms a file name.
            MailMessage ss = s.ToMailMessage(new MailConversionOptions() { ConvertAsTnef = true });
            ss.Save(saveFileDialog1.FileName, SaveOptions.DefaultHtml);
           
        }
        }
    }
    private void tomhtml(object sender, EventArgs e)
    {
        if (licenseData.MyLicense == null || licenseData.MyLicense.IsDemo)
        {
            ProductDemoReminder p = new ProductDemoReminder();
            p.ShowDialog();
        }
        else
        {
        MapiMessage s = SelectedItems[listView1.Items.IndexOf(listView1.SelectedItems[0])];
        saveFileDialog1.FileName = s.Subject;
        saveFileDialog1.Filter = StringLookup.afw(-606353483);
        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
        {
            MailMessage ss = s.ToMailMessage(new MailConversionOptions() { ConvertAsTnef = true });
            ss.Save(saveFileDialog1.FileName, SaveOptions.DefaultMhtml);
           
        }
        }
    }
    private void cancelButton_MouseEnter(object sender, EventArgs e)
    {
        cancelButton.BackColor = Color.FromArgb(67, 130, 197);
        cancelButton.ForeColor = Color.White;
    }
    private void cancelButton_MouseLeave(object sender, EventArgs e)
    {
        cancelButton.BackColor = Color.White;
        cancelButton.ForeColor = Color.FromArgb(67, 130, 197);
    }
    /// <summary>
    /// Setting DialogResult closes the form when it was opened with ShowDialog.
    /// </summary>
    private void cancelButton_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
    }
    private void exportButton_MouseEnter(object sender, EventArgs e)
    {
        exportButton.BackColor = Color.FromArgb(67, 130, 197);
        exportButton.ForeColor = Color.White;
    }

    private void exportButton_MouseLeave(object sender, EventArgs e)
    {
        exportButton.BackColor = Color.White;
        exportButton.ForeColor = Color.FromArgb(67, 130, 197);
    }

    /// <summary>
    /// The button is disabled during the call and re-enabled afterwards, including after an
    /// exception that the empty catch swallows.
    /// </summary>
    private void exportButton_Click(object sender, EventArgs e)
    {
        exportButton.Enabled = false;
        try
        {
            if (listView1.CheckedItems.Count <= 0)
            {
                MessageBox.Show(StringLookup.afw(-606353528), StringLookup.afw(-606340093), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                
            }
            else if (SelectedItems.Count <= 0)
            {
                MessageBox.Show(StringLookup.afw(-606353411), StringLookup.afw(-606340093), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                
            }
            else
            {
                List<MapiMessage> checkedMessages = new List<MapiMessage>();
                // Checked row indices map straight into SelectedItems thanks to the row and list
                // pairing. For example, ticked rows 0 and 2 send SelectedItems[0] and
                // SelectedItems[2], in that order.
                foreach (int a in listView1.CheckedIndices)
                {
                    checkedMessages.Add(SelectedItems[a]);
                }
                var exportForm = new ExportForm2(checkedMessages);
                exportForm.ShowDialog();
            }
        }
        catch (Exception)
        {

        }
        exportButton.Enabled = true;
    }
    /// <summary>
    /// Ticks or unticks every result row at once, setting the state the export button reads from
    /// CheckedIndices.
    /// </summary>
    private void chShow_CheckedChanged(object sender, EventArgs e)
    {
        foreach (ListViewItem s in listView1.Items)
        {
            s.Checked = chShow.Checked;
        }
    }
    private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
    {

    }
    private void texTo_TextChanged(object sender, EventArgs e)
    {

    }
    private void texSender_TextChanged(object sender, EventArgs e)
    {

    }
    private void texSubejct_TextChanged(object sender, EventArgs e)
    {

    }
    private void listView1_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
    private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
    {

    }
    private void progressPictureBox_Click(object sender, EventArgs e)
    {

    }
    private void groupBox2_Enter(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// components owns the two image lists and the context menu created with it. Controls are
    /// disposed by base.Dispose.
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
    /// Builds and wires the controls. AfterCheck is attached here, before the constructor ticks the
    /// root. radRecivierName starts checked and texTo starts enabled, while the other inputs start
    /// disabled to match. The form's minimum and maximum sizes are equal, so it cannot be resized.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PstSearchForm));
        this.splitContainer1 = new System.Windows.Forms.SplitContainer();
        this.treeView1 = new System.Windows.Forms.TreeView();
        this.imageList2 = new System.Windows.Forms.ImageList(this.components);
        this.chShow = new System.Windows.Forms.CheckBox();
        this.progressPictureBox = new System.Windows.Forms.PictureBox();
        this.cancelButton = new System.Windows.Forms.Button();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.radSubjectMatch = new System.Windows.Forms.RadioButton();
        this.texTo = new System.Windows.Forms.TextBox();
        this.texSender = new System.Windows.Forms.TextBox();
        this.texSubejct = new System.Windows.Forms.TextBox();
        this.radCreationTimeOlder = new System.Windows.Forms.RadioButton();
        this.radCreationDateMatch = new System.Windows.Forms.RadioButton();
        this.creationDatePicker = new System.Windows.Forms.DateTimePicker();
        this.searchButton = new System.Windows.Forms.Button();
        this.radRecivierName = new System.Windows.Forms.RadioButton();
        this.radCreationTimeNewer = new System.Windows.Forms.RadioButton();
        this.creationTimeNewerPicker = new System.Windows.Forms.DateTimePicker();
        this.stopButton = new System.Windows.Forms.Button();
        this.radSenderMatch = new System.Windows.Forms.RadioButton();
        this.resetButton = new System.Windows.Forms.Button();
        this.creationTimeOlderPicker = new System.Windows.Forms.DateTimePicker();
        this.radHasAttachment = new System.Windows.Forms.RadioButton();
        this.exportButton = new System.Windows.Forms.Button();
        this.listView1 = new System.Windows.Forms.ListView();
        this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
        this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.toExtractMSGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toExtractEMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toExtractRTFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toExtractHTMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toExtractMHTMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.imageList1 = new System.Windows.Forms.ImageList(this.components);
        this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.progressPictureBox)).BeginInit();
        this.groupBox2.SuspendLayout();
        this.contextMenuStrip1.SuspendLayout();
        this.SuspendLayout();
        // 
        // splitContainer1
        // 
        this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer1.IsSplitterFixed = true;
        this.splitContainer1.Location = new System.Drawing.Point(0, 0);
        this.splitContainer1.Name = StringLookup.afw(-606347040);
        // 
        // splitContainer1.Panel1
        // 
        this.splitContainer1.Panel1.Controls.Add(this.treeView1);
        // 
        // splitContainer1.Panel2
        // 
        this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
        this.splitContainer1.Panel2.Controls.Add(this.chShow);
        this.splitContainer1.Panel2.Controls.Add(this.progressPictureBox);
        this.splitContainer1.Panel2.Controls.Add(this.cancelButton);
        this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
        this.splitContainer1.Panel2.Controls.Add(this.exportButton);
        this.splitContainer1.Panel2.Controls.Add(this.listView1);
        this.splitContainer1.Size = new System.Drawing.Size(787, 552);
        this.splitContainer1.SplitterDistance = 243;
        this.splitContainer1.TabIndex = 0;
        this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
        // 
        // treeView1
        // 
        this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.treeView1.CheckBoxes = true;
        this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.treeView1.Font = new System.Drawing.Font(StringLookup.afw(-606340826), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.treeView1.ImageIndex = 2;
        this.treeView1.ImageList = this.imageList2;
        this.treeView1.Location = new System.Drawing.Point(0, 0);
        this.treeView1.Name = StringLookup.afw(-606347933);
        this.treeView1.SelectedImageIndex = 1;
        this.treeView1.ShowNodeToolTips = true;
        this.treeView1.Size = new System.Drawing.Size(243, 552);
        this.treeView1.TabIndex = 0;
        this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_check);
        this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
        // 
        // imageList2
        // 
        this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringLookup.afw(-606347061))));
        this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList2.Images.SetKeyName(0, StringLookup.afw(-606348183));
        this.imageList2.Images.SetKeyName(1, StringLookup.afw(-606348165));
        this.imageList2.Images.SetKeyName(2, StringLookup.afw(-606347245));
        // 
        // chShow
        // 
        this.chShow.AutoSize = true;
        this.chShow.Location = new System.Drawing.Point(20, 331);
        this.chShow.Name = StringLookup.afw(-606347200);
        this.chShow.Size = new System.Drawing.Size(15, 14);
        this.chShow.TabIndex = 2;
        this.chShow.UseVisualStyleBackColor = true;
        this.chShow.CheckedChanged += new System.EventHandler(this.chShow_CheckedChanged);
        // 
        // progressPictureBox
        // 
        this.progressPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.afw(-606353753))));
        this.progressPictureBox.Location = new System.Drawing.Point(5, 500);
        this.progressPictureBox.Name = StringLookup.afw(-606353729);
        this.progressPictureBox.Size = new System.Drawing.Size(168, 49);
        this.progressPictureBox.TabIndex = 34;
        this.progressPictureBox.TabStop = false;
        this.progressPictureBox.Visible = false;
        this.progressPictureBox.Click += new System.EventHandler(this.progressPictureBox_Click);
        // 
        // cancelButton
        // 
        this.cancelButton.BackColor = System.Drawing.Color.White;
        this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.cancelButton.Font = new System.Drawing.Font(StringLookup.afw(-606340826), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cancelButton.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.cancelButton.Location = new System.Drawing.Point(257, 510);
        this.cancelButton.Name = StringLookup.afw(-606347914);
        this.cancelButton.Size = new System.Drawing.Size(105, 31);
        this.cancelButton.TabIndex = 32;
        this.cancelButton.Text = StringLookup.afw(-606339800);
        this.cancelButton.UseVisualStyleBackColor = false;
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.radSubjectMatch);
        this.groupBox2.Controls.Add(this.texTo);
        this.groupBox2.Controls.Add(this.texSender);
        this.groupBox2.Controls.Add(this.texSubejct);
        this.groupBox2.Controls.Add(this.radCreationTimeOlder);
        this.groupBox2.Controls.Add(this.radCreationDateMatch);
        this.groupBox2.Controls.Add(this.creationDatePicker);
        this.groupBox2.Controls.Add(this.searchButton);
        this.groupBox2.Controls.Add(this.radRecivierName);
        this.groupBox2.Controls.Add(this.radCreationTimeNewer);
        this.groupBox2.Controls.Add(this.creationTimeNewerPicker);
        this.groupBox2.Controls.Add(this.stopButton);
        this.groupBox2.Controls.Add(this.radSenderMatch);
        this.groupBox2.Controls.Add(this.resetButton);
        this.groupBox2.Controls.Add(this.creationTimeOlderPicker);
        this.groupBox2.Controls.Add(this.radHasAttachment);
        this.groupBox2.Location = new System.Drawing.Point(8, 11);
        this.groupBox2.Name = StringLookup.afw(-606353448);
        this.groupBox2.Size = new System.Drawing.Size(519, 308);
        this.groupBox2.TabIndex = 18;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = StringLookup.afw(-606353617);
        this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
        // 
        // radSubjectMatch
        // 
        this.radSubjectMatch.AutoSize = true;
        this.radSubjectMatch.Location = new System.Drawing.Point(13, 126);
        this.radSubjectMatch.Name = StringLookup.afw(-606353659);
        this.radSubjectMatch.Size = new System.Drawing.Size(73, 17);
        this.radSubjectMatch.TabIndex = 17;
        this.radSubjectMatch.Text = StringLookup.afw(-606339237);
        this.radSubjectMatch.UseVisualStyleBackColor = true;
        this.radSubjectMatch.CheckedChanged += new System.EventHandler(this.radSubjectMatch_CheckedChanged);
        // 
        // texTo
        // 
        this.texTo.Font = new System.Drawing.Font(StringLookup.afw(-606340826), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.texTo.Location = new System.Drawing.Point(139, 22);
        this.texTo.Name = StringLookup.afw(-606343106);
        this.texTo.Size = new System.Drawing.Size(247, 26);
        this.texTo.TabIndex = 1;
        this.texTo.TextChanged += new System.EventHandler(this.texTo_TextChanged);
        // 
        // texSender
        // 
        this.texSender.Enabled = false;
        this.texSender.Font = new System.Drawing.Font(StringLookup.afw(-606340826), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.texSender.Location = new System.Drawing.Point(140, 68);
        this.texSender.Name = StringLookup.afw(-606353636);
        this.texSender.Size = new System.Drawing.Size(246, 26);
        this.texSender.TabIndex = 1;
        this.texSender.TextChanged += new System.EventHandler(this.texSender_TextChanged);
        // 
        // texSubejct
        // 
        this.texSubejct.Enabled = false;
        this.texSubejct.Font = new System.Drawing.Font(StringLookup.afw(-606340826), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.texSubejct.Location = new System.Drawing.Point(140, 117);
        this.texSubejct.Name = StringLookup.afw(-606345358);
        this.texSubejct.Size = new System.Drawing.Size(246, 26);
        this.texSubejct.TabIndex = 1;
        this.texSubejct.TextChanged += new System.EventHandler(this.texSubejct_TextChanged);
        // 
        // radCreationTimeOlder
        // 
        this.radCreationTimeOlder.AutoSize = true;
        this.radCreationTimeOlder.Location = new System.Drawing.Point(13, 165);
        this.radCreationTimeOlder.Name = StringLookup.afw(-606353559);
        this.radCreationTimeOlder.Size = new System.Drawing.Size(105, 17);
        this.radCreationTimeOlder.TabIndex = 17;
        this.radCreationTimeOlder.Text = StringLookup.afw(-606353540);
        this.radCreationTimeOlder.UseVisualStyleBackColor = true;
        this.radCreationTimeOlder.CheckedChanged += new System.EventHandler(this.radCreationTimeOlder_CheckedChanged);
        // 
        // radCreationDateMatch
        // 
        this.radCreationDateMatch.AutoSize = true;
        this.radCreationDateMatch.Location = new System.Drawing.Point(13, 200);
        this.radCreationDateMatch.Name = StringLookup.afw(-606353582);
        this.radCreationDateMatch.Size = new System.Drawing.Size(88, 17);
        this.radCreationDateMatch.TabIndex = 15;
        this.radCreationDateMatch.Text = StringLookup.afw(-606357339);
        this.radCreationDateMatch.UseVisualStyleBackColor = true;
        this.radCreationDateMatch.CheckedChanged += new System.EventHandler(this.radCreationDateMatch_CheckedChanged);
        // 
        // creationDatePicker
        // 
        this.creationDatePicker.Enabled = false;
        this.creationDatePicker.Location = new System.Drawing.Point(139, 200);
        this.creationDatePicker.Name = StringLookup.afw(-606357321);
        this.creationDatePicker.Size = new System.Drawing.Size(246, 20);
        this.creationDatePicker.TabIndex = 14;
        this.creationDatePicker.ValueChanged += new System.EventHandler(this.creationDatePicker_ValueChanged);
        // 
        // searchButton
        // 
        this.searchButton.BackColor = System.Drawing.Color.White;
        this.searchButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.searchButton.Font = new System.Drawing.Font(StringLookup.afw(-606340826), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.searchButton.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.searchButton.Location = new System.Drawing.Point(408, 21);
        this.searchButton.Name = StringLookup.afw(-606357370);
        this.searchButton.Size = new System.Drawing.Size(105, 31);
        this.searchButton.TabIndex = 12;
        this.searchButton.Text = StringLookup.afw(-606343651);
        this.searchButton.UseVisualStyleBackColor = false;
        this.searchButton.Click += new System.EventHandler(this.Search);
        // 
        // radRecivierName
        // 
        this.radRecivierName.AutoSize = true;
        this.radRecivierName.Checked = true;
        this.radRecivierName.Location = new System.Drawing.Point(13, 28);
        this.radRecivierName.Name = StringLookup.afw(-606357349);
        this.radRecivierName.Size = new System.Drawing.Size(40, 17);
        this.radRecivierName.TabIndex = 15;
        this.radRecivierName.TabStop = true;
        this.radRecivierName.Text = StringLookup.afw(-606343106);
        this.radRecivierName.UseVisualStyleBackColor = true;
        this.radRecivierName.CheckedChanged += new System.EventHandler(this.radRecivierName_CheckedChanged);
        // 
        // radCreationTimeNewer
        // 
        this.radCreationTimeNewer.AutoSize = true;
        this.radCreationTimeNewer.Location = new System.Drawing.Point(13, 240);
        this.radCreationTimeNewer.Name = StringLookup.afw(-606357265);
        this.radCreationTimeNewer.Size = new System.Drawing.Size(96, 17);
        this.radCreationTimeNewer.TabIndex = 15;
        this.radCreationTimeNewer.Text = StringLookup.afw(-606357309);
        this.radCreationTimeNewer.UseVisualStyleBackColor = true;
        this.radCreationTimeNewer.CheckedChanged += new System.EventHandler(this.radCreationTimeNewer_CheckedChanged);
        // 
        // creationTimeNewerPicker
        // 
        this.creationTimeNewerPicker.Enabled = false;
        this.creationTimeNewerPicker.Location = new System.Drawing.Point(138, 240);
        this.creationTimeNewerPicker.Name = StringLookup.afw(-606357290);
        this.creationTimeNewerPicker.Size = new System.Drawing.Size(247, 20);
        this.creationTimeNewerPicker.TabIndex = 14;
        this.creationTimeNewerPicker.ValueChanged += new System.EventHandler(this.creationTimeNewerPicker_ValueChanged);
        // 
        // stopButton
        // 
        this.stopButton.BackColor = System.Drawing.Color.White;
        this.stopButton.Enabled = false;
        this.stopButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.stopButton.Font = new System.Drawing.Font(StringLookup.afw(-606340826), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.stopButton.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.stopButton.Location = new System.Drawing.Point(408, 67);
        this.stopButton.Name = StringLookup.afw(-606357462);
        this.stopButton.Size = new System.Drawing.Size(105, 31);
        this.stopButton.TabIndex = 12;
        this.stopButton.Text = StringLookup.afw(-606357443);
        this.stopButton.UseVisualStyleBackColor = false;
        this.stopButton.Click += new System.EventHandler(this.stop);
        // 
        // radSenderMatch
        // 
        this.radSenderMatch.AutoSize = true;
        this.radSenderMatch.Location = new System.Drawing.Point(13, 77);
        this.radSenderMatch.Name = StringLookup.afw(-606357498);
        this.radSenderMatch.Size = new System.Drawing.Size(56, 17);
        this.radSenderMatch.TabIndex = 15;
        this.radSenderMatch.Text = StringLookup.afw(-606343115);
        this.radSenderMatch.UseVisualStyleBackColor = true;
        this.radSenderMatch.CheckedChanged += new System.EventHandler(this.radSenderMatch_CheckedChanged);
        // 
        // resetButton
        // 
        this.resetButton.BackColor = System.Drawing.Color.White;
        this.resetButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.resetButton.Font = new System.Drawing.Font(StringLookup.afw(-606340826), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.resetButton.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.resetButton.Location = new System.Drawing.Point(408, 116);
        this.resetButton.Name = StringLookup.afw(-606357476);
        this.resetButton.Size = new System.Drawing.Size(105, 31);
        this.resetButton.TabIndex = 12;
        this.resetButton.Text = StringLookup.afw(-606357390);
        this.resetButton.UseVisualStyleBackColor = false;
        this.resetButton.Click += new System.EventHandler(this.reset);
        // 
        // creationTimeOlderPicker
        // 
        this.creationTimeOlderPicker.Enabled = false;
        this.creationTimeOlderPicker.Location = new System.Drawing.Point(139, 161);
        this.creationTimeOlderPicker.Name = StringLookup.afw(-606357435);
        this.creationTimeOlderPicker.Size = new System.Drawing.Size(246, 20);
        this.creationTimeOlderPicker.TabIndex = 14;
        this.creationTimeOlderPicker.ValueChanged += new System.EventHandler(this.creationTimeOlderPicker_ValueChanged);
        // 
        // radHasAttachment
        // 
        this.radHasAttachment.AutoSize = true;
        this.radHasAttachment.Location = new System.Drawing.Point(13, 277);
        this.radHasAttachment.Name = StringLookup.afw(-606357416);
        this.radHasAttachment.Size = new System.Drawing.Size(106, 17);
        this.radHasAttachment.TabIndex = 15;
        this.radHasAttachment.Text = StringLookup.afw(-606357073);
        this.radHasAttachment.UseVisualStyleBackColor = true;
        this.radHasAttachment.CheckedChanged += new System.EventHandler(this.radHasAttachment_CheckedChanged);
        // 
        // exportButton
        // 
        this.exportButton.BackColor = System.Drawing.Color.White;
        this.exportButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.exportButton.Font = new System.Drawing.Font(StringLookup.afw(-606340826), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.exportButton.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.exportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.exportButton.Location = new System.Drawing.Point(416, 510);
        this.exportButton.Name = StringLookup.afw(-606347773);
        this.exportButton.Size = new System.Drawing.Size(105, 31);
        this.exportButton.TabIndex = 33;
        this.exportButton.Text = StringLookup.afw(-606343458);
        this.exportButton.UseVisualStyleBackColor = false;
        this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
        // 
        // listView1
        // 
        this.listView1.AllowColumnReorder = true;
        this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.listView1.CheckBoxes = true;
        this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
        this.listView1.ContextMenuStrip = this.contextMenuStrip1;
        this.listView1.FullRowSelect = true;
        this.listView1.GridLines = true;
        this.listView1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.listView1.Location = new System.Drawing.Point(8, 325);
        this.listView1.MultiSelect = false;
        this.listView1.Name = StringLookup.afw(-606347176);
        this.listView1.ShowItemToolTips = true;
        this.listView1.Size = new System.Drawing.Size(519, 173);
        this.listView1.SmallImageList = this.imageList1;
        this.listView1.TabIndex = 1;
        this.listView1.UseCompatibleStateImageBehavior = false;
        this.listView1.View = System.Windows.Forms.View.Details;
        this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
        // 
        // columnHeader1
        // 
        this.columnHeader1.Text = string.Empty;
        this.columnHeader1.Width = 40;
        // 
        // columnHeader2
        // 
        this.columnHeader2.Text = StringLookup.afw(-606343115);
        this.columnHeader2.Width = 100;
        // 
        // columnHeader3
        // 
        this.columnHeader3.Text = StringLookup.afw(-606343106);
        this.columnHeader3.Width = 130;
        // 
        // columnHeader4
        // 
        this.columnHeader4.Text = StringLookup.afw(-606339237);
        this.columnHeader4.Width = 120;
        // 
        // columnHeader5
        // 
        this.columnHeader5.Text = StringLookup.afw(-606343159);
        this.columnHeader5.Width = 220;
        // 
        // contextMenuStrip1
        // 
        this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toExtractMSGToolStripMenuItem,
            this.toExtractEMLToolStripMenuItem,
            this.toExtractRTFToolStripMenuItem,
            this.toExtractHTMLToolStripMenuItem,
            this.toExtractMHTMLToolStripMenuItem});
        this.contextMenuStrip1.Name = StringLookup.afw(-606346839);
        this.contextMenuStrip1.Size = new System.Drawing.Size(178, 214);
        this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
        // 
        // toExtractMSGToolStripMenuItem
        // 
        this.toExtractMSGToolStripMenuItem.Image = LicenseConfig.aas();
        this.toExtractMSGToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toExtractMSGToolStripMenuItem.Name = StringLookup.afw(-606346879);
        this.toExtractMSGToolStripMenuItem.Size = new System.Drawing.Size(177, 42);
        this.toExtractMSGToolStripMenuItem.Text = StringLookup.afw(-606346784);
        this.toExtractMSGToolStripMenuItem.Click += new System.EventHandler(this.tomsg);
        // 
        // toExtractEMLToolStripMenuItem
        // 
        this.toExtractEMLToolStripMenuItem.Image = LicenseConfig.zs();
        this.toExtractEMLToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toExtractEMLToolStripMenuItem.Name = StringLookup.afw(-606346766);
        this.toExtractEMLToolStripMenuItem.Size = new System.Drawing.Size(177, 42);
        this.toExtractEMLToolStripMenuItem.Text = StringLookup.afw(-606346795);
        this.toExtractEMLToolStripMenuItem.Click += new System.EventHandler(this.toeml);
        // 
        // toExtractRTFToolStripMenuItem
        // 
        this.toExtractRTFToolStripMenuItem.Image = LicenseConfig.abl();
        this.toExtractRTFToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toExtractRTFToolStripMenuItem.Name = StringLookup.afw(-606346969);
        this.toExtractRTFToolStripMenuItem.Size = new System.Drawing.Size(177, 42);
        this.toExtractRTFToolStripMenuItem.Text = StringLookup.afw(-606347002);
        this.toExtractRTFToolStripMenuItem.Click += new System.EventHandler(this.tortf);
        // 
        // toExtractHTMLToolStripMenuItem
        // 
        this.toExtractHTMLToolStripMenuItem.Image = LicenseConfig.aad();
        this.toExtractHTMLToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toExtractHTMLToolStripMenuItem.Name = StringLookup.afw(-606346984);
        this.toExtractHTMLToolStripMenuItem.Size = new System.Drawing.Size(177, 42);
        this.toExtractHTMLToolStripMenuItem.Text = StringLookup.afw(-606346886);
        this.toExtractHTMLToolStripMenuItem.Click += new System.EventHandler(this.tohtml);
        // 
        // toExtractMHTMLToolStripMenuItem
        // 
        this.toExtractMHTMLToolStripMenuItem.Image = LicenseConfig.aap();
        this.toExtractMHTMLToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toExtractMHTMLToolStripMenuItem.Name = StringLookup.afw(-606346929);
        this.toExtractMHTMLToolStripMenuItem.Size = new System.Drawing.Size(177, 42);
        this.toExtractMHTMLToolStripMenuItem.Text = StringLookup.afw(-606346576);
        this.toExtractMHTMLToolStripMenuItem.Click += new System.EventHandler(this.tomhtml);
        // 
        // imageList1
        // 
        this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringLookup.afw(-606346620))));
        this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList1.Images.SetKeyName(0, StringLookup.afw(-606346524));
        this.imageList1.Images.SetKeyName(1, StringLookup.afw(-606346501));
        this.imageList1.Images.SetKeyName(2, StringLookup.afw(-606346539));
        this.imageList1.Images.SetKeyName(3, StringLookup.afw(-606346708));
        // 
        // saveFileDialog1
        // 
        this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
        // 
        // PstSearchForm
        // 
        this.AcceptButton = this.searchButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(787, 552);
        this.Controls.Add(this.splitContainer1);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringLookup.afw(-606340418))));
        this.MaximizeBox = false;
        this.MaximumSize = new System.Drawing.Size(803, 591);
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(803, 591);
        this.Name = StringLookup.afw(-606357115);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringLookup.afw(-606357097);
        this.Load += new System.EventHandler(this.Search_Load);
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel2.ResumeLayout(false);
        this.splitContainer1.Panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
        this.splitContainer1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.progressPictureBox)).EndInit();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.contextMenuStrip1.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
    {

    }

    private void creationDatePicker_ValueChanged(object sender, EventArgs e)
    {

    }

    private void creationTimeOlderPicker_ValueChanged(object sender, EventArgs e)
    {

    }

    private void creationTimeNewerPicker_ValueChanged(object sender, EventArgs e)
    {

    }

    private void radHasAttachment_CheckedChanged(object sender, EventArgs e)
    {

    }

    private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
    {
        // The export items act on the selected row, so the menu does not open without one.
        e.Cancel = listView1.SelectedItems.Count == 0;
    }

    /// <summary>
    /// Run through Invoke at the start of each search. It empties the result rows and shows the
    /// progress image.
    /// </summary>
    void BeginSearchDisplay()
    {
        listView1.Items.Clear();
        progressPictureBox.Visible = true;
    }
    /// <summary>
    /// Run through Invoke after all folders are scanned, before the summary box appears.
    /// </summary>
    void EndSearchDisplay()
    {
        progressPictureBox.Visible = false;
     
    }
    /// <summary>
    /// Called through Invoke after a search ends normally, because Stop has no effect once the
    /// worker is done. Search is enabled again for the next run.
    /// </summary>
    void DisableStopButton()
    {
        stopButton.Enabled = false;
        searchButton.Enabled = true;
    }
}
