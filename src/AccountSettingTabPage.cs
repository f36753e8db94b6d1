/*
 * Hosts an Account_Page editor for one agent port-ID entry inside a tab page. LoadSetting must run
 * first, since it stores the item, the grid row index and the owning tab control that the other
 * methods read.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;   //for write event log
using System.Collections.Concurrent;

using System.IO.Ports;

namespace WG_Agent
{
    class AccountSettingTabPage : TabPage
    {
        private Account_Page page;
        private AgentID_DS agent_item;
        /// <summary>
        /// This is the grid row the item came from. The owning control reads it when the tab closes
        /// or updates, to rewrite that row's name cell.
        /// </summary>
        public int DGView_RowIndex = 0;
        private TabControl _parent = null;

        public AccountSettingTabPage()
        {
            page = new Account_Page();
            page.Location = new System.Drawing.Point(1, 1);
            this.Controls.Add(page);
        }

        //Tab Page Setting
        public void LoadSetting(AgentID_DS item, int rowindex, TabControl parent)
        {
            this.Text = item.portID_Name;

            // A false result still leaves the item, row and parent stored; only a message box
            // reports it.
            bool status = page.LoadSetting(item, this);
            agent_item = item;
            DGView_RowIndex = rowindex;
            _parent = parent;

            if (!status)
            {
                MessageBox.Show("讀取設定錯誤");
            }
        }

        public AgentID_DS SaveParameter(ref AgentID_DS item)
        {
            page.SetItem(item);
            return item;
        }

        public void GetPortIDSetting(ref AgentID_DS item)
        {
            // The stored agent_item goes to the page by reference, and whatever it then holds is
            // returned through item; the caller's incoming value is not used.
            page.GetItem(ref agent_item);
            item = agent_item;
        }

        public void StopTimer()
        {
            page.StopTimer();
        }

        public void ParentInvalidate()
        {
            _parent.Invalidate();
        }


    }
}
