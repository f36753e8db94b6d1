/*
 * Shows one PAC agent entry (name, port ID and description), polls a native client library for
 * that PAC's driver version and type, and runs a driver update from this page. LoadSetting stores
 * the item, selects the port with SetPort and starts a 100 ms poll; each poll fills the version
 * and type labels and records pac_type. The update button uses pac_type to pick a local folder,
 * copies its files into D:\temp\Win-GRAF and starts the native update. A 250 ms timer then reads
 * progress and state until progress reaches 100 or the state goes negative; both outcomes empty
 * the temp folder and clear the shared Form1.Is_Updating flag. Rename and Modify edit the entry
 * and raise the static OnUpdateItem event, and AgentID_DS entries compare equal by portID alone.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WG_Agent
{
    public partial class Account_Page : UserControl
    {
        /// <summary>
        /// The click handler starts an update only when this returns true and Form1.Is_Updating is
        /// still false.
        /// </summary>
        [DllImport("WG-AgentClient.dll", EntryPoint = "UpdateDriverOk")]
        public static extern bool UpdateDriverOk();


        /// <summary>
        /// A false return is treated as failure: the click handler clears the shared flag and
        /// restores the button and progress labels.
        /// </summary>
        [DllImport("WG-AgentClient.dll", EntryPoint = "StartUpdateDriver")]
        public static extern bool StartUpdateDriver(int portID);


        /// <summary>
        /// Polled every 250 ms and shown with a percent sign; a value of exactly 100 ends polling
        /// as a success.
        /// </summary>
        [DllImport("WG-AgentClient.dll", EntryPoint = "GetStepUpdate")]
        public static extern int GetStepUpdate();

        /// <summary>
        /// Called when the state turns negative and by CancelUpdateBtn_Click.
        /// </summary>
        [DllImport("WG-AgentClient.dll", EntryPoint = "CnacelStepUpdate")]
        public static extern void CnacelStepUpdate();


        /// <summary>
        /// Negative values are error codes that Err_State_Msg turns into text.
        /// </summary>
        [DllImport("WG-AgentClient.dll", EntryPoint = "GetUpdateState")]
        public static extern int GetUpdateState();

        /// <summary>
        /// Called by LoadSetting before the info poll starts, so the later GetVer and GetPACType
        /// calls follow it.
        /// </summary>
        [DllImport("WG-AgentClient.dll", EntryPoint = "SetPort")]
        public static extern void SetPort(int portID);


        /// <summary>
        /// Returns the version packed as major in the high byte and minor in the low byte;
        /// GetPACInfo_all unpacks it.
        /// </summary>
        [DllImport("WG-AgentClient.dll", EntryPoint = "GetVer")]
	    public static extern short GetVer();
        /// <summary>
        /// 0 is shown as Disconnected and 1 to 4 as named types; any other value leaves the label
        /// unchanged but is still stored in pac_type.
        /// </summary>
        [DllImport("WG-AgentClient.dll", EntryPoint = "GetPACType")]
        public static extern short GetPACType();

        private Label PorID_Lbl;
        private Label PORTID_Lbl;
        private Label PACID_Label;
        private Label DescriptionLbl;
        private Button UpdateDriverBtn;
        /// <summary>
        /// Set by LoadSetting or SetItem; GetItem writes the current description and name into it
        /// before handing it out.
        /// </summary>
        private AgentID_DS Agent_item;
        private Label PAC_Namelbl;
        private Label progresslbl;
        private Label progress_Steplbl;
        private Timer UpdateStepTmr;
        private Button RenameBtn;
        private RichTextBox DescriptionTxt;
        private Timer GetPACInfoTmr;
        private Label label_pactype;
        private Label PacTypeLbl;
        private Label label_driver_ver;
        private Label Driver_Verlbl;
        /// <summary>
        /// Its Text mirrors the PAC name; RenameBtn_Click casts it to AccountSettingTabPage, so
        /// another TabPage type would throw there.
        /// </summary>
        private TabPage _parent;
		public bool lockTheCtrl = false;
        /// <summary>
        /// Runs once, 80 seconds after a successful update, to bring the update button back.
        /// </summary>
        private Timer UpdateBtnTmr;
		private Label DescriptionTxtLbl;
        private Button ModifyBtn;
        private bool modify_en = false;
		/// <summary>
		/// Holds major*100 + minor, as built in GetPACInfo_all.
		/// </summary>
		private  short driver_ver=0;
        /// <summary>
        /// Last value from GetPACType; only 1 to 4 select a driver folder, and any other value
        /// blocks the update.
        /// </summary>
        private int  pac_type=0;
        /// <summary>
        /// Counts polls since the last one where both version and type were nonzero.
        /// </summary>
        private int read_count = 0;
        /// <summary>
        /// The four driver folders are relative to the working directory and are chosen by pac_type
        /// 1 to 4 in the click handler.
        /// </summary>
        private string XPPath = ".\\XP-8xx8-CE6\\";
        private string WPPath = ".\\WP-8xx8\\";
        private string VPPath = ".\\Win-GRAF ViewPAC\\";
        private string WP5000Path = ".\\WP-5xx8\\";
        public delegate void UpdateItemHandler();
        private static UpdateItemHandler updateItemHandler;
        /// <summary>
        /// The handler list is static, so it is shared by every page; it is raised after a rename
        /// and after a description is applied.
        /// </summary>
        public static event UpdateItemHandler OnUpdateItem
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                updateItemHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                updateItemHandler -= value;
            }
        }

        /// <summary>
        /// Creates the three timers without starting any; GetPACInfoTmr starts in LoadSetting and
        /// the other two start during an update. These are Windows Forms timers, so their ticks
        /// arrive on the UI thread and the handlers update controls directly.
        /// </summary>
        public Account_Page()
        {
            InitializeComponent();
            this.progresslbl.Visible=false;
			this.progress_Steplbl.Visible=false;
            UpdateStepTmr = new Timer();
            UpdateStepTmr.Interval = 250;
            UpdateStepTmr.Tick += new EventHandler(GetStepUpdateTrigger);
            GetPACInfoTmr = new Timer();
            GetPACInfoTmr.Interval =100;
            GetPACInfoTmr.Tick += new EventHandler(GetPACInfo_all);
            UpdateBtnTmr = new Timer();
            UpdateBtnTmr.Interval = 80000;
            UpdateBtnTmr.Tick += new EventHandler(UpdateBtnTmrEn);
        }
		/// <summary>
		/// Stops all polling on this page; it does not call CnacelStepUpdate, so a native update
		/// already running is not cancelled.
		/// </summary>
		public void StopTimer()
        {
            GetPACInfoTmr.Stop();
            UpdateStepTmr.Stop();
            UpdateBtnTmr.Stop();
        }
        /// <summary>
        /// Returns false on any exception. For example, a null item throws on the first line, so
        /// nothing is stored and polling does not start.
        /// </summary>
        public bool LoadSetting(AgentID_DS item ,TabPage parent)
        {
            try
            {
                this.PAC_Namelbl.Text = item.portID_Name;
                this.PorID_Lbl.Text = item.portID.ToString();
                this.DescriptionTxt.Text = item.description;
                this.DescriptionTxtLbl.Text = item.description;
                Agent_item = item;
                _parent = parent;
                SetPort(item.portID);
                GetPACInfoTmr.Start();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// An empty name is rejected; otherwise the name goes to the item, the label and the tab
        /// text before the parent redraws and listeners are told. Cancelling the dialog changes
        /// nothing.
        /// </summary>
        private void RenameBtn_Click(object sender, EventArgs e)
        {
            Rename_Pac re = new Rename_Pac();
            if (DialogResult.OK == re.ShowDialog())
            {
                if (re.user_name != "")
                {
                    Agent_item.portID_Name = re.user_name;
                    PAC_Namelbl.Text=Agent_item.portID_Name;
					_parent.Text=Agent_item.portID_Name;
                    ((AccountSettingTabPage)_parent).ParentInvalidate();
                    if (updateItemHandler != null)
                    {
                        updateItemHandler();
                    }
                }
                else
                {
                    MessageBox.Show("Invalid name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            
        }
        /// <summary>
        /// Reads the description from the text box rather than the read-only label, so edits not
        /// yet applied with Modify are still captured; the stored reference itself is handed back.
        /// </summary>
        public void GetItem(ref AgentID_DS item)
        {

            Agent_item.description = DescriptionTxt.Text;
			Agent_item.portID_Name=PAC_Namelbl.Text;
			item=Agent_item;
        }
        /// <summary>
        /// Replaces the stored item without refreshing any label.
        /// </summary>
        public  void SetItem(AgentID_DS item)
        {
			Agent_item=item;
        }
        
        /// <summary>
        /// Both checks run on every tick. The success branch leaves the button hidden and the
        /// progress labels shown; UpdateBtnTmr restores them 80 seconds later.
        /// </summary>
        void GetStepUpdateTrigger(object sender, EventArgs args)
        {
            int step = GetStepUpdate();
            int state=GetUpdateState();
            this.progress_Steplbl.Text = step.ToString()+"%";
            if (step == 100)
            {
                UpdateStepTmr.Stop();
				   Form1.Is_Updating = false;
                UpdateBtnTmr.Start();
                // The copies staged by the click handler are removed once the update finishes.
                string[] files = System.IO.Directory.GetFiles("D:\\temp\\Win-GRAF");
                foreach (string file in files)
                {
                        System.IO.File.Delete(file);
                }
				string msg_one="Please wait about 60 to 90 seconds.\n";
				string msg_two="The PAC will restart aotumatically. (A while later you will see the PAC Type becomes \"Disconnected\", just wait to be connected.)\n";
				string msg_three="Then check the new Win-GRAF driver version is corrent or not.";
                    MessageBox.Show(msg_one+msg_two+msg_three,
                            "Update Driver success",MessageBoxButtons.OK,MessageBoxIcon.None);

            }
            // On failure the native update is cancelled and the button and labels are restored at
            // once, with no delay.
            if (state < 0)
            {
                UpdateStepTmr.Stop();
                MessageBox.Show(Err_State_Msg(state), "Update Driver error",
                            MessageBoxButtons.OK,MessageBoxIcon.Error);
				Form1.Is_Updating = false;
                CnacelStepUpdate();
                UpdateDriverBtn.Visible = true;
				this.progresslbl.Visible=false;
				this.progress_Steplbl.Visible=false;
                string[] files = System.IO.Directory.GetFiles("D:\\temp\\Win-GRAF");
                foreach (string file in files)
                {
                        System.IO.File.Delete(file);
                }
            }
        }
        /// <summary>
        /// Unknown codes keep the text "Update Failed", and the code is always appended. For
        /// example, -7 gives "invalid PAC-PORT-ID or PAC off-line\nError code -7".
        /// </summary>
        private string Err_State_Msg(int state)
        {
            string msg = "Update Failed";
            switch (state)
            {
                case -1:
                    msg = "Cannot find any driver file.";
                break;
                case -2:
                    msg = "too many driver files (max. 100)";
                break;
                case -3:
                    msg = "length of a file name greater than 64";
                break;
                case -4:
                    msg = "Size of total driver filea is too big (max. 15,000,000 bytes)";
                break;
                // The folder name appended here depends on pac_type; a type outside 1 to 4 leaves
                // the sentence without a folder.
                case -5:
                    msg = "One or some driver files missing in the";
                    switch (pac_type)
                    {
                        case 1:
                            msg+="D:\\WG-Communication-Client\\XP-8xx8-CE6.";
                        break;
                        case 2:
                            msg+="D:\\WG-Communication-Client\\WP-8xx8.";
                        break;
                        case 3:
                            msg+= "D:\\WG-Communication-Client\\Win-GRAF ViewPAC.";
                        break;
                        case 4:
                            msg+="D:\\WG-Communication-Client\\WP-5xx8.";
                        break;
                    }
                break;
                case -6:
                    msg = "Agent can't connect WG-Communication-Server";
                break;
                case -7:
                    msg = "invalid PAC-PORT-ID or PAC off-line";
                break;
                case -8:
                    msg = "Send data to server failed";
                break;
                case -9:
                    msg = "Waiting too long. Timeout ! ";
                break;
                case -10:
                    msg = "Can not open file.";
                break;
                case -11:
                    msg = " Read file error.";
                break;
                case -101:
                    msg = "Something wrong";
                break;
                case -102:
                    msg = "driver file amount is too big.";
                break;
                case -103:
                    msg = "PAC copy \\System_Disk\\Win-GRAF to \\Email_ETH\\Win-GRAF failed !";
                break;
                case -104:
                    msg = "file size is too big.";
                break;
                case -105:
                    msg = "length of the file name is too long";
                break;
                case -106:
                    msg = "can not create file in PAC 's \\Email_ETH\\directory";
                break;
                case -107:
                    msg = "can not write file in PAC 's \\Email_ETH\\directory";
                break;
                case -108:
                    msg = "PAC copy \\Email_ETH\\Win-GRAF to \\System_disk\\Win-GRAF-New-New  failed !";
                break;
                case -109:
                    msg = "PAC rename \\System_disk\\Win-GRAF as  \\System_disk\\Win-GRAF-Old-Old failed !";
                break;
                case -110:
                    msg = "PAC rename \\System_disk\\Win-GRAF-New-New as  \\System_disk\\Win-GRAF  failed !";
                break;

            }
			msg=msg+"\nError code "+state.ToString();
            return msg;
        }
        private void CancelUpdateBtn_Click(object sender, EventArgs e)
        {
            CnacelStepUpdate();
        }
		/// <summary>
		/// Returns an empty string for types outside 1 to 4, so the confirmation dialog then shows
		/// only its first line.
		/// </summary>
		private string GetWarnMsg()
		{
			string msg="Please make sure your dirver files alerady copied to ";
			switch (pac_type)
			{
				case 1:
					msg+="D:\\WG-Communication-Client\\XP-8xx8-CE6";
				break;
				case 2:
					msg+="D:\\WG-Communication-Client\\WP-8xx8";
				break;
				case 3:
					msg+="D:\\WG-Communication-Client\\Win-GRAF ViewPAC";
				break;
				case 4:
					msg+="D:\\WG-Communication-Client\\WP-5xx8";
				break;
				default:
					msg="";
				break;
			}
			return msg;
		}

        /// <summary>
        /// The checks run in this order: PAC type in range, two confirmations, driver folder,
        /// shared busy flag, file staging, then native readiness; returning at any step leaves the
        /// UI unchanged.
        /// </summary>
        private void UpdateDriverBtn_MouseClick(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            bool status=false;
			if(!((pac_type>=1)&&(pac_type<=4)))
			{
                MessageBox.Show("This PAC is disconned.", "Error Updating", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
            DialogResult dr = MessageBox.Show("Are you sure to update PAC's Win-GRAF Driver?\n"+GetWarnMsg(), "Updating PAC's Win-GRAF driver",
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr != DialogResult.Yes)
                return;
            DialogResult dr1 = MessageBox.Show("Please DO NOT reset PAC , stop client or close this tab when updating driver !!\nThe PAC will restart itself automatically when driver is updated successfully.\n Are you sure to proceed ?",
                                "IMPORTANT", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (dr1 != DialogResult.OK)
                return;
            string selectPath="";
            switch (pac_type)
			{
				case 1:
					selectPath=XPPath;
				break;
				case 2:
					selectPath=WPPath;
				break;
				case 3:
					selectPath=VPPath;
				break;
				case 4:
					selectPath=WP5000Path;
				break;
				default:
					selectPath="";
				break;
			}
            if (selectPath == "")
            {
                MessageBox.Show("Driver Not found!", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (Form1.Is_Updating == true)
            {
                MessageBox.Show("There is another PAC updating the Win-GRAF Driver.");
                return;
            }
            // Only files directly in the folder are taken, not subfolders; Copy with true
            // overwrites an earlier staged file of the same name.
            string[] files = System.IO.Directory.GetFiles(selectPath);
            if (files.Length > 0)
            {
                string safeFileName;
                foreach (string file in files)
                {
                    // Keeps only the part after the last backslash. For example, ".\WP-8xx8\a.bin"
                    // becomes "a.bin".
                    safeFileName = GetSafeFilename(file);
                    safeFileName = "D:\\temp\\Win-GRAF\\"+safeFileName;
                    System.IO.File.Copy(file, safeFileName, true);
                }
            }
            else
            {
                // An empty driver folder is reported as code -5, the same text as a missing-file
                // error from the library.
                MessageBox.Show(Err_State_Msg(-5), "Update Driver error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
				
				// The flag is checked again and set before StartUpdateDriver, so a click on
				// another page sees the update as busy.
				if  ((UpdateDriverOk()==true)&&(Form1.Is_Updating==false))
				{
					Form1.Is_Updating=true;
					btn.Visible = false;
				   this.progresslbl.Visible=true;
				   this.progress_Steplbl.Visible=true;
					status = StartUpdateDriver(this.Agent_item.portID);
					if (status == false)
					{
						Form1.Is_Updating = false;
						btn.Visible = true;
						this.progresslbl.Visible=false;
						this.progress_Steplbl.Visible=false;
						MessageBox.Show("Update Fail");
					}
					else
						UpdateStepTmr.Start();            
				}
				else
				{
					MessageBox.Show("There is another PAC updating the Win-GRAF Driver.");
				}
        }
        /// <summary>
        /// A one-shot handler: it stops its own timer after showing the button again.
        /// </summary>
        private void UpdateBtnTmrEn(object sender, EventArgs arg)
        {
            UpdateDriverBtn.Visible = true;
            UpdateDriverBtn.Enabled = false;
            this.progresslbl.Visible = false;
            this.progress_Steplbl.Visible = false;
            UpdateDriverBtn.Enabled = true;
            UpdateBtnTmr.Stop();
        }
        /// <summary>
        /// A string with no backslash is returned whole.
        /// </summary>
        private string GetSafeFilename(string arg)
        {

            string[] path1 = arg.Split(new char[] { '\\' });
            return path1[path1.Length - 1];
        }
       /// <summary>
       /// Runs every 100 ms for as long as GetPACInfoTmr is on.
       /// </summary>
       private void GetPACInfo_all(object sender, EventArgs args)
        {
/////////////////////////////////////////////////
// Get Win-GRAF Driver version
/////////////////////////////////////////////////
            short ret=0;
			short type =0;
			ret=GetVer();
			// Unpacks major and minor into one number. For example, ret 0x0540 gives 5*100 + 64 =
			// 564, which is shown as "5.64".
			driver_ver = (short)((ret>>8)*100+(ret&0xff));
            short pointvalue= (short)(driver_ver % 100);
			// The "00" format pads the minor part to two digits, so 500 is shown as "5.00".
			if(pointvalue>0) //case 5.76
				this.Driver_Verlbl.Text=  Convert.ToString(driver_ver/100)+"."+pointvalue.ToString("00");
			else
				this.Driver_Verlbl.Text=  Convert.ToString(driver_ver/100)+"."+pointvalue.ToString("00");
/////////////////////////////////////////////////
// Get PAC type.
/////////////////////////////////////////////////
			type=GetPACType();
			switch (type)
			{
				case 0:
					this.PacTypeLbl.ForeColor = System.Drawing.Color.Red;
                    this.PacTypeLbl.Text = "Disconnected";
				break;
				case 1:
					this.PacTypeLbl.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                    this.PacTypeLbl.Text = "XP-8xx8-CE6";
				break;
				case 2:
					this.PacTypeLbl.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                    this.PacTypeLbl.Text = "WP-8xx8";
				break;
				case 3:
					this.PacTypeLbl.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                    this.PacTypeLbl.Text = "Win-GRAF ViewPAC";
				break;
				case 4:
					this.PacTypeLbl.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                    this.PacTypeLbl.Text = "WP-5xx8";
				break;
			}
            // Stored even when the switch matched no case, which keeps the update blocked for
            // unknown types.
            pac_type = type;
			// Any poll without both values nonzero lets read_count grow. After a good poll it is
			// 1, and on the 100th poll that follows without one, the version label shows
			// Disconnected and counting restarts.
			if((ret!=0)&&(type!=0))
			{
				read_count=0;
			}
            if (read_count >= 100)
            {
                read_count = 0;
                this.Driver_Verlbl.Text = "Disconnected";
            }
            read_count++;
        }

        /// <summary>
        /// The first click swaps the label for the editable box, and the second copies the text
        /// back to the label. The stored item is not changed here, only later by GetItem.
        /// </summary>
        private void ModifyBtn_Click(object sender, EventArgs e)
        {
            if (modify_en == false)
            {
                modify_en = true;
                this.DescriptionTxtLbl.Visible = false;
                this.DescriptionTxt.Visible = true;
                this.ModifyBtn.Text = "Apply";
            }
            else
            {
                modify_en = false;
                this.DescriptionTxtLbl.Visible = true;
                this.DescriptionTxt.Visible = false;
                this.ModifyBtn.Text = "Modify";
                this.DescriptionTxtLbl.Text = this.DescriptionTxt.Text;
                if (updateItemHandler != null)
                {
                    updateItemHandler();
                }

            }
        }


    }

    /// <summary>
    /// Equality and the hash code use portID alone, so two entries with the same port but different
    /// names or descriptions count as equal.
    /// </summary>
    public class AgentID_DS : IEquatable<AgentID_DS>
    {

        public string portID_Name;
        public UInt16 portID;
        public bool status;
        public string description;
        public override string ToString()
        {
            // For example, port 3 named "A" gives "ID: 3   Name: A".
            return "ID: " + portID + "   Name: " + portID_Name;
        }
        /// <summary>
        /// Null or any non-AgentID_DS object is unequal; otherwise the typed overload decides.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            AgentID_DS objAsAgentID = obj as AgentID_DS;
            if (objAsAgentID == null) return false;
            else return Equals(objAsAgentID);
        }
        public override int GetHashCode()
        {
            // The 16-bit port value is used as the hash directly, consistent with Equals.
            return portID;
        }
        public bool Equals(AgentID_DS other)
        {
            if (other == null) return false;
            return (this.portID.Equals(other.portID));
        }
    }
};
