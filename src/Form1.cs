/*
 * The main window starts the account status control fetching the agent list when it loads and
 * stops that fetch when it closes. A logout closes the window, and a failed-connection retry
 * restarts the fetch. Is_Updating is a static flag visible to other classes.
 */
using System;
using System.Windows.Forms;

namespace WG_Agent
{
    public partial class Form1 : Form
    {
        //同一時間只允許一台PAC更新Driver
        public static bool Is_Updating = false;

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            //開始取得Agent
            account_StatusCtrl1.GetAgentList();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            account_StatusCtrl1.StopGetAgent();
        }

        //Logout後關閉視窗; Logout_act在事件之後還會使用控制項, 所以等它完成再關閉
        private void account_StatusCtrl1_OnLogout()
        {
            this.BeginInvoke(new MethodInvoker(this.Close));
        }

        //連線檢查失敗10次後, 重新開始取得Agent
        private void account_StatusCtrl1_OnLogout_ReTry()
        {
            // Calls the same method Form1_Load uses, so a retry restarts the fetch exactly as at
            // startup.
            account_StatusCtrl1.GetAgentList();
        }
    }
}
