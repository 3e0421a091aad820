/*
 * Shows a fixed notice for an enterprise that the service system did not find, filled from the
 * three constructor arguments. The OK button and the frame's close button share one handler that
 * just closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EVLALIO.GalviVan.FunctionDll;

namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 企业信息：插入设备的企业在服务系统中未找到时的提示
    /// </summary>
    public class EnterpriseInfo : Form
    {
        public EnterpriseInfo(string nsrmc, string nsrsbh, int diskType)
        {
            InitializeComponent();
            lbl_nsrmc.Text = "企业名称：" + nsrmc;
            lbl_nsrsbh.Text = "纳税人识别号：" + nsrsbh;
            // Codes 1, 2 and 3 map to three device names; any other value leaves the label with
            // only its prefix.
            lbl_diskType.Text = "开票设备：" + (diskType == 1 ? "税控盘" : diskType == 2 ? "金税盘" : diskType == 3 ? "税务Ukey" : "");
            // The phone number is read from ApplicationConfig.KeFuTel once, at construction.
            lbl_msg.Text = "未找到您的企业信息，该企业尚未录入服务系统，请联系服务单位，电话：" + ApplicationConfig.KeFuTel;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lbl_title = new Label();
            this.btn_close = new PictureBox();
            this.panel1 = new Panel();
            this.lbl_nsrmc = new Label();
            this.lbl_nsrsbh = new Label();
            this.lbl_diskType = new Label();
            this.lbl_msg = new Label();
            this.btn_ok = MsgBox.CreateButton("我知道了", new EventHandler(this.btn_close_Click));
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbl_nsrmc);
            this.panel1.Controls.Add(this.lbl_nsrsbh);
            this.panel1.Controls.Add(this.lbl_diskType);
            this.panel1.Controls.Add(this.lbl_msg);
            this.panel1.Controls.Add(this.btn_ok);
            // 
            // lbl_nsrmc
            // 
            this.lbl_nsrmc.Location = new Point(20, 20);
            this.lbl_nsrmc.Size = new Size(360, 20);
            // 
            // lbl_nsrsbh
            // 
            this.lbl_nsrsbh.Location = new Point(20, 48);
            this.lbl_nsrsbh.Size = new Size(360, 20);
            // 
            // lbl_diskType
            // 
            this.lbl_diskType.Location = new Point(20, 76);
            this.lbl_diskType.Size = new Size(360, 20);
            // 
            // lbl_msg
            // 
            this.lbl_msg.ForeColor = Color.Red;
            this.lbl_msg.Location = new Point(20, 108);
            this.lbl_msg.Size = new Size(360, 50);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new Point(150, 170);
            this.btn_ok.Size = new Size(100, 32);
            // 
            // EnterpriseInfo
            // 
            MsgBox.InitFrame(this, "EnterpriseInfo", "企业信息", new Size(400, 260), this.panel1, this.lbl_title, this.btn_close, new EventHandler(this.btn_close_Click));
            this.ResumeLayout(false);
        }

        private Label lbl_title;
        private PictureBox btn_close;
        private Panel panel1;
        private Label lbl_nsrmc;
        private Label lbl_nsrsbh;
        private Label lbl_diskType;
        private Label lbl_msg;
        private Button btn_ok;
    }
}
