/*
 * Shows the agent's port-ID list in a grid and keeps it current by polling a native client library
 * every six seconds through Check_Conn. A poll re-fetches the list only when the library's count
 * differs from IDAmount; otherwise it re-renders the cached PortID_Object list. Ten disconnected
 * polls in a row trigger a retry logout. Double-clicking a row opens at most one
 * AccountSettingTabPage editor. Its edits come back through the static Account_Page.OnUpdateItem
 * event or its close mark, and each updates the cached list, the grid name cell and the saved
 * list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.InteropServices; 

namespace WG_Agent
{
    public partial class Account_StatusCtrl : UserControl
    {
        #region member instance

        /// <summary>
        /// Returns the number of port IDs the client knows; Check_Conn compares it with IDAmount to
        /// decide whether to re-fetch.
        /// </summary>
        [DllImport("WG-AgentClient.dll")]
        public static extern Int32 GetPORTID_Amount();

        /// <summary>
        /// Check_Conn treats -1 as disconnected and any other value as connected.
        /// </summary>
        [DllImport("WG-AgentClient.dll")]
        public static extern Int32 GetServerStatus();

        [DllImport("WG-AgentClient.dll")]
        public static extern void RefreshAccountSetting();

        //定義委託
        public delegate void LogoutHandler();
        /// <summary>
        /// Check_Conn raises ONLostConnection, declared with this type, on every disconnected poll
        /// before the tenth.
        /// </summary>
        public delegate void RetryDDNS();
        //宣告事件
        public event LogoutHandler OnLogout;
        /// <summary>
        /// Raised instead of OnLogout when ten consecutive polls find the server disconnected.
        /// </summary>
        public event LogoutHandler OnLogout_ReTry;
        /// <summary>
        /// The native refresh call after this event runs only when a handler is attached.
        /// </summary>
        public event RetryDDNS ONLostConnection;

        //Agent ID List
        PortID_Object m_portIDobj;
        /// <summary>
        /// This is the port-ID count at the last successful fetch. Logout resets it to 0, which
        /// forces a re-fetch on the next poll unless the library also reports 0.
        /// </summary>
        private int IDAmount = 0;

        //確認Agent連線時間
        private System.Windows.Forms.Timer check_ConnTmr;

        //確認Agent連線次數
        private int logout_count = 0;
        //目前所選的PortID
        private int selected_portID = 0;

        //確認允許可以新增幾個頁面
        private const int MaxTabPageCount = 1;
        /// <summary>
        /// Counts editor tabs besides the grid tab; double-click refuses new tabs once it reaches
        /// MaxTabPageCount.
        /// </summary>
        private int TabPageCount = 0;
        #endregion

        public Account_StatusCtrl()
        {
            InitializeComponent();
  
            // A Windows Forms timer runs Check_Conn on the UI thread, so the handler can touch the
            // grid directly.
            check_ConnTmr = new System.Windows.Forms.Timer();
            check_ConnTmr.Interval = 6000;
            check_ConnTmr.Tick += Check_Conn;

            m_portIDobj = new PortID_Object();

            //設定Table
            AgentIDGridView.EditMode = DataGridViewEditMode.EditProgrammatically;

            // Column order matters: other code parses the port ID from column 1 and colours the
            // status in column 2.
            AgentIDGridView.ColumnCount = 4;   //資料行數
            AgentIDGridView.ColumnHeadersVisible = true;
            AgentIDGridView.Columns[0].Name = "PAC Name";
            AgentIDGridView.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            AgentIDGridView.Columns[1].Name = "PAC-PORT-ID";
            AgentIDGridView.Columns[1].Width = 85;
            AgentIDGridView.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            AgentIDGridView.Columns[2].Name = "Status";
            AgentIDGridView.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            AgentIDGridView.Columns[3].Name = "Description";
            AgentIDGridView.Columns[3].Width = 180;
            AgentIDGridView.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;

            AgentIDGridView.AllowUserToResizeColumns = false;
            AgentIDGridView.AllowUserToResizeRows = false;
        }

        /// <summary>
        /// Polls once immediately so the list appears without waiting a full interval, then starts
        /// the timer.
        /// </summary>
        public void GetAgentList()
        {
            AgentIDGridView.Rows.Clear();
            Check_Conn(null, null);
            //開始確認Agent啟始時間
            check_ConnTmr.Start();
        }

        public void StopGetAgent()
        {
            //停止取得Agent
            check_ConnTmr.Stop();
        }

        /// <summary>
        /// Example: with IDAmount 3 and the library reporting 4, the list is fetched, named, shown
        /// and saved. IDAmount becomes 4 only if the fetch reported success, so a failed fetch is
        /// retried on the next tick.
        /// </summary>
        private void Check_Conn(object sender, EventArgs args)
        {
            Int32 lTPORTIDcount = GetPORTID_Amount();

            int lTGetServerST = GetServerStatus();
            // Each -1 adds one failed poll. The tenth resets the counter and runs the retry
            // logout, returning before the grid is rebuilt.
            if (lTGetServerST == -1)
            {
                logout_count++;
                if (logout_count >= 10)
                {
                    logout_count = 0;
                    Logout_act_retry();
                    return;
                }
                else
                {
                    if (ONLostConnection != null)
                    {
                        Console.WriteLine("lost connection");
                        ONLostConnection();
                        RefreshAccountSetting();        
                    }
                    WGServerLbl.ForeColor = Color.Red;
                    WGServerLbl.Text = "Server Disconnected";
                }
            }
            else
            {
                //連線成功就歸零
                logout_count = 0;
                WGServerLbl.ForeColor = Color.Green;
                WGServerLbl.Text = "Server Connected";
            }

            // The grid is cleared and refilled on every poll, so row indexes follow the order of
            // AgentID_List.
            AgentIDGridView.Rows.Clear();

            if (lTPORTIDcount == IDAmount)
            {
                //Agent沒有新增Port ID，再向Service詢問，否則直接讀取保存的Record
                m_portIDobj.SetPortName();
                Import_to_View();
            }
            else
            {
                // The list is saved even when the fetch fails, persisting whatever is cached.
                bool status = m_portIDobj.GetListfromAgentClient();
                m_portIDobj.SetPortName();
                Import_to_View();
                m_portIDobj.Save_Agent_List();
                if (status)
                {
                    IDAmount = lTPORTIDcount;
                }
            }        
        }

        //讀Service資料，存成xml完之後格式化，載入DataGridView
        private void Import_to_View()
        {
            // count advances only when a row is added, so it always indexes the row just added for
            // colouring.
            int count = 0;
            string[] lvstringList;

            //加入List
            foreach (AgentID_DS list in m_portIDobj.AgentID_List)
            {
                lvstringList = AgentNodetoString(list);
                if (lvstringList != null)
                {
                    AgentIDGridView.Rows.Add(lvstringList);

                    //connection status
                    if (list.status == true)
                    {
                        AgentIDGridView.Rows[count].Cells[2].Style.ForeColor = Color.Green;
                    }
                    else
                    {
                        AgentIDGridView.Rows[count].Cells[2].Style.ForeColor = Color.Red; 
                    }

                    count++;
                }
            }

            // Clearing CurrentCell drops the grid's default selection. The loop then reselects the
            // row whose port ID matches selected_portID; 0 means nothing was chosen.
            AgentIDGridView.CurrentCell = null;
            //選擇前次選擇的行
            if (selected_portID != 0)
            {
                for (int i = 0; i < AgentIDGridView.RowCount; i++)
                {
                    // Column 1 holds the port ID as text, so it is parsed back to an int.
                    int pID = Convert.ToInt32(AgentIDGridView.Rows[i].Cells[1].Value);
                    if (pID == selected_portID)
                    {
                        AgentIDGridView.Rows[i].Cells[0].Selected = true;
                    }
                }
            }
        }

        //依目前Service提供之功能, 將AgentID_DS轉成String
        private String[] AgentNodetoString(AgentID_DS node)
        {
            // Builds the cells in grid column order; the status colour is set by the caller, not
            // here.
            String[] StringList = new String[4];

            StringList[0] = node.portID_Name;
            StringList[1] = node.portID.ToString();
            //Connection 
            if (node.status == true){ StringList[2] = "Connected";}
            else{StringList[2] = "Disconnected";}

            StringList[3] = node.description;

            return StringList;
        }

        //Double Click，Check GridView Row Index
        private void AgentIDGridView_DoubleClick(object sender, EventArgs e)
        {
            // Ignores double-clicks with no current cell and those made while an editor tab is
            // already open.
            if (AgentIDGridView.CurrentCell == null) return;

            //確認允許可以新增幾個頁面
            if (TabPageCount >= MaxTabPageCount) return;

            //取出指定Index
            int selectindex = AgentIDGridView.CurrentCell.RowIndex;
            int selectportID = Convert.ToInt32(AgentIDGridView.Rows[selectindex].Cells[1].Value);    //取出port id

            AccountSettingTabPage tabSetting = new AccountSettingTabPage();

            // The static event gets this handler each time a tab opens, and
            // AccountTabCtrl_MouseDown detaches it when that tab closes.
            Account_Page.OnUpdateItem += UpdateAgentItem;

            AccountTabCtrl.Controls.Add(tabSetting);              //增加一個tab分頁
            AccountTabCtrl.SelectedTab = tabSetting;             //新增分頁後跳至新分頁

            TabPageCount++;

            //記住目前的row
            selected_portID = selectportID;

            // The port ID comes from the grid row, which was built from this same cached list.
            AgentID_DS item = m_portIDobj.Find_PortID_Object(selectportID);

            //設定Account設定所需的參數
            tabSetting.LoadSetting(item, selectindex, AccountTabCtrl);
        }
        //Click, 看選擇哪個row
        private void AgentIDGridView_Click(object sender, EventArgs e)
        {
            //取得點擊的row的index    
            if (AgentIDGridView.CurrentCell == null) return;

            //確認允許可以新增幾個頁面
            if (TabPageCount >= MaxTabPageCount) return;

            //取出指定index
            int selectindex = AgentIDGridView.CurrentCell.RowIndex;
            int selectportID = Convert.ToInt32(AgentIDGridView.Rows[selectindex].Cells[1].Value);    //取出port id

            // Remembering the choice lets the next rebuild in Import_to_View reselect this row.
            selected_portID = selectportID;

            AgentID_DS item = m_portIDobj.Find_PortID_Object(selectportID);

            //Display PAC Name
            pacNamelbl.Text = item.portID_Name;
            if (item.status == true)
            {
                Stlbl.Text = "Connected";
            }
            else
            {
                Stlbl.Text = "disconnected";
            }
            pacportIDlbl.Text = item.portID.ToString();
        }

        #region Password BTN events
        //Logout
        private void LogOutBtn_MouseClick(object sender, MouseEventArgs e)
        {
            // No leaves everything as it was; Yes clears the grid and cached list before logging
            // out.
            if (DialogResult.No == MessageBox.Show("Are you sure to logout ?\nThis will disconnect the FENRIREL-Communication-Server", "Logout", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }
            else
            {
                AgentIDGridView.Rows.Clear();
                m_portIDobj.ClearPortID_List();
                Logout_act();
            }
        }

        /// <summary>
        /// Zeroing IDAmount makes a later GetAgentList re-fetch. The OnLogout handlers run before
        /// the document is saved.
        /// </summary>
        private void Logout_act()
        {
            check_ConnTmr.Stop();
            IDAmount = 0;

            if (OnLogout != null)
            {
                OnLogout();
            }
            m_portIDobj.SaveDocument();
            this.Visible = true;
        }

        /// <summary>
        /// Takes the same steps as Logout_act but raises OnLogout_ReTry and keeps the grid and
        /// cached list.
        /// </summary>
        private void Logout_act_retry()
        {
            check_ConnTmr.Stop();
            IDAmount = 0;

            if (OnLogout_ReTry != null)
            {
                OnLogout_ReTry();
            }
            m_portIDobj.SaveDocument();
            this.Visible = true;
        }

        //Add PortID to detect
        private void Add_Button_Click(object sender, EventArgs e)
        {
            string lvstrNum = "";
            UInt16 iNum = 0;
            DialogResult result = InputBox("Add new PAC-PORT-ID to detect.", "Please input PAC-PORT-ID to detect. (20000~22000)", ref lvstrNum);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // Convert.ToUInt16 throws on empty, non-numeric or out-of-range text such as
                    // 70000 or -1, and the catch below reports all of these as invalid. Parsed
                    // values must then lie within 20000 to 22000 and be absent from the cached
                    // list.
                    iNum = Convert.ToUInt16(lvstrNum);
                    if (iNum < 20000 || iNum > 22000)
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid Value");
                        return;
                    }
                    if (m_portIDobj.Find_PortID_Object(iNum) != null)
                    {
                        System.Windows.Forms.MessageBox.Show("This PAC-PORT-ID already exist.");
                        return;
                    }

                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Invalid Value");
                    return;
                }

                AgentID_DS agentObj = new AgentID_DS();
                agentObj.portID = iNum;
                agentObj.portID_Name = "NewPAC";
                
                //新增List
                m_portIDobj.AgentID_List.Add(agentObj);
                //增加table
                String[] StringList = {agentObj.portID_Name, agentObj.portID.ToString(), "-----" };
                // Only three cells are supplied, so Description stays empty until Check_Conn
                // rebuilds the grid from the list.
                AgentIDGridView.Rows.Add(StringList);

                //把新增的Agent ID存起來
                m_portIDobj.Save_Agent_List();
            }
        }

        //Delete PortID to detect
        private void RemovePACBtn_Click(object sender, EventArgs e)
        {
            // Stopping the timer keeps a tick from clearing the grid while the selected row index
            // is in use. The early returns and the completed removal restart it.
            check_ConnTmr.Stop();

            if (AgentIDGridView.CurrentCell == null)
            {
                check_ConnTmr.Start();
                return;
            }

            //取出指定index
            int selectindex = AgentIDGridView.CurrentCell.RowIndex;

            int selectportID = Convert.ToInt32(AgentIDGridView.Rows[selectindex].Cells[1].Value);    //取出port id
            AgentID_DS item = m_portIDobj.Find_PortID_Object(selectportID);

            DialogResult result = MessageBox.Show("Are you sure to remove the PAC-PORT-ID\"" + selectportID.ToString() + "\" to detect.", "Remove PAC-PORT-ID to detect ?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result == System.Windows.Forms.DialogResult.No)
            {
                check_ConnTmr.Start();
                return;
            }

            if (item != null)
            {
                //確認該PortID的設定頁面已關閉
                AgentID_DS tabItem = null;
                // The loop starts at 1 because tab 0 is the grid tab; removal is refused while an
                // editor tab for the same port ID is open.
                for (int i = 1; i < AccountTabCtrl.TabPages.Count; i++)
                {
                    ((AccountSettingTabPage)AccountTabCtrl.TabPages[i]).GetPortIDSetting(ref tabItem);
                    if (tabItem.portID == item.portID)
                    {
                        MessageBox.Show("Please Close the Tab Page First", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        check_ConnTmr.Start();
                        return;
                    }
                }

                //刪除列表項目
                m_portIDobj.RemoveXmlNode(selectportID);

                // Re-fetches, names, shows and saves the list, the same sequence Check_Conn uses
                // when the count changes.
                AgentIDGridView.Rows.Clear();

                m_portIDobj.GetListfromAgentClient();
                m_portIDobj.SetPortName();
                Import_to_View();
                m_portIDobj.Save_Agent_List();

                check_ConnTmr.Start();
            } 
        }

        //InputBox
        public static DialogResult InputBox(string title, string promptText, ref string value)
        {
            // Builds a modal prompt in code. value supplies the initial text and receives the
            // typed text whichever button closes the dialog, so callers must check the returned
            // result.
            Form form = new Form();
            form.Font = new Font("Cambria", 9, FontStyle.Regular);

            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.AutoSize = true;
            label.Text = promptText;
            textBox.Text = value;

            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // The dialog width is the label's right edge plus 10, but never less than 300.
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // Enter triggers OK and Escape triggers Cancel.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            return dialogResult;
        }

        #endregion

        #region Tab Page Events

        //Draw close image on tab
        private void AccountTabCtrl_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Tab 0 gets no close image; the 17 px inset must match the hit rectangle in
            // AccountTabCtrl_MouseDown.
            if (e.Index != 0)
            {
                e.Graphics.DrawImage(WG_Agent.Properties.Resources.Close, e.Bounds.Right - 17, e.Bounds.Top + 2);
            }

            // The tab control is owner-drawn, so the title text and focus rectangle must also be
            // painted here.
            Brush BackBrush = new SolidBrush(Color.Black);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            e.Graphics.DrawString(AccountTabCtrl.TabPages[e.Index].Text, e.Font, BackBrush, e.Bounds.Left + 3, e.Bounds.Top + 4, sf);
            BackBrush.Dispose();
            e.DrawFocusRectangle(); 

        }

        //For close tab page
        private void AccountTabCtrl_MouseDown(object sender, MouseEventArgs e)
        {
            AgentID_DS item = null;
            // Tests each editor tab's 16x16 close mark, at the same offset AccountTabCtrl_DrawItem
            // draws it; tab 0 has none.
            for (int i = 1; i < AccountTabCtrl.TabPages.Count; i++)
            {
                var tabRect = AccountTabCtrl.GetTabRect(i);
                //取得Close MARK
                var imageRect = new Rectangle(tabRect.Right - 17, tabRect.Top + 2, 16, 16);

                if (imageRect.Contains(e.Location))
                {
                    //判斷是否有儲存new PAC-PORT-ID
                    ((AccountSettingTabPage)AccountTabCtrl.TabPages[i]).GetPortIDSetting(ref item);
                    ((AccountSettingTabPage)AccountTabCtrl.TabPages[i]).StopTimer();

                    int index = ((AccountSettingTabPage)AccountTabCtrl.TabPages[i]).DGView_RowIndex;

                    // Before removal, the edited item is merged into the cached list, its name is
                    // written to its grid row, and the list is saved.
                    m_portIDobj.UpdatePortID_List(item);
                    AgentIDGridView.Rows[index].Cells[0].Value = item.portID_Name;
                    m_portIDobj.Save_Agent_List();                   

                    AccountTabCtrl.TabPages.RemoveAt(i);
                    TabPageCount--;

                    Account_Page.OnUpdateItem -= UpdateAgentItem;

                    // Returns after the first hit, so removing a tab cannot shift the indexes the
                    // loop is still using.
                    return;
                }
            }
        }

        //Update Agent Item
        private void UpdateAgentItem()
        {
            // Handles Account_Page.OnUpdateItem. It reads tab 1, the single editor tab
            // MaxTabPageCount allows, and applies the same list, grid and save update as closing
            // the tab.
            AgentID_DS item = null;
            ((AccountSettingTabPage)AccountTabCtrl.TabPages[1]).GetPortIDSetting(ref item);

            m_portIDobj.UpdatePortID_List(item);
            int index = ((AccountSettingTabPage)AccountTabCtrl.TabPages[1]).DGView_RowIndex;
            AgentIDGridView.Rows[index].Cells[0].Value = item.portID_Name;
            m_portIDobj.Save_Agent_List();
        }
        #endregion

        private void Account_StatusCtrl_Resize(object sender, EventArgs e)
        {
            // Keeps the tab control filling the user control, less a small margin.
            AccountTabCtrl.Size = new System.Drawing.Size(this.Width - 3, this.Height - 2);
        }


    }
}
