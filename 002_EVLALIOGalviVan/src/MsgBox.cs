using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 提示框：【确定】返回 OK；MsgType=2 时换成【立即缴费】（OK），IsShowSkip 加【跳过】（Ignore），
    /// ljxfBtnVisibleState 显示【立即续费】（OK）；右上角关闭返回 Cancel。
    /// </summary>
    public class MsgBox : Form
    {
        public string msgStr { get; set; }

        /// <summary>
        /// 2：显示【立即缴费】按钮
        /// </summary>
        public int MsgType { get; set; }

        /// <summary>
        /// 显示【跳过】按钮
        /// </summary>
        public bool IsShowSkip { get; set; }

        /// <summary>
        /// 显示【立即续费】按钮
        /// </summary>
        public bool ljxfBtnVisibleState { get; set; }

        public MsgBox()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            lbl_msg.Text = msgStr;
            btn_ok.Visible = MsgType != 2;
            btn_pay.Visible = MsgType == 2;
            btn_skip.Visible = IsShowSkip;
            btn_ljxf.Visible = ljxfBtnVisibleState;
            base.OnLoad(e);
        }

        /// <summary>
        /// 模态时设置 DialogResult 即关闭；非模态（Show）时还需 Close。
        /// </summary>
        protected void CloseWith(DialogResult result)
        {
            this.DialogResult = result;
            if (!this.Modal)
                this.Close();
        }

        protected virtual void btn_ljxf_Click(object sender, EventArgs e)
        {
            CloseWith(DialogResult.OK);
        }

        /// <summary>
        /// 弹窗的蓝色按钮
        /// </summary>
        internal static Button CreateButton(string text, EventHandler click)
        {
            Button button = new Button();
            button.BackColor = Color.FromArgb(38, 68, 247);
            button.Cursor = Cursors.Hand;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            button.ForeColor = Color.White;
            button.Margin = new Padding(10, 0, 0, 0);
            button.Size = new Size(90, 30);
            button.Text = text;
            button.Click += click;
            return button;
        }

        /// <summary>
        /// 弹窗顶部的蓝色标题栏（标题 + 关闭图片）
        /// </summary>
        internal static Panel CreateTopBar(Label title, PictureBox close, int width, EventHandler closeClick)
        {
            Panel pnl_top = new Panel();
            pnl_top.BackColor = Color.FromArgb(38, 68, 247);
            pnl_top.Location = new Point(0, 0);
            pnl_top.Size = new Size(width, 40);
            title.AutoSize = true;
            title.Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            title.ForeColor = Color.White;
            title.Location = new Point(22, 10);
            close.Cursor = Cursors.Hand;
            close.Image = global::EVLALIO.GalviVan.Properties.Resources.btn_close;
            close.Location = new Point(width - 40, 5);
            close.Size = new Size(30, 30);
            close.SizeMode = PictureBoxSizeMode.CenterImage;
            close.Click += closeClick;
            pnl_top.Controls.Add(title);
            pnl_top.Controls.Add(close);
            return pnl_top;
        }

        private void InitializeComponent()
        {
            this.lbl_title = new Label();
            this.btn_close = new PictureBox();
            this.panel1 = new Panel();
            this.lbl_msg = new Label();
            this.pnl_buttons = new FlowLayoutPanel();
            this.btn_ok = CreateButton("确定", delegate { CloseWith(DialogResult.OK); });
            this.btn_pay = CreateButton("立即缴费", delegate { CloseWith(DialogResult.OK); });
            this.btn_ljxf = CreateButton("立即续费", new EventHandler(this.btn_ljxf_Click));
            this.btn_skip = CreateButton("跳过", delegate { CloseWith(DialogResult.Ignore); });
            this.SuspendLayout();
            // 
            // lbl_title
            // 
            this.lbl_title.Text = "温馨提示";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lbl_msg);
            this.panel1.Controls.Add(this.pnl_buttons);
            this.panel1.Location = new Point(0, 39);
            this.panel1.Size = new Size(400, 181);
            // 
            // lbl_msg
            // 
            this.lbl_msg.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_msg.Location = new Point(20, 15);
            this.lbl_msg.Size = new Size(358, 105);
            // 
            // pnl_buttons（从右向左排列，隐藏的按钮不占位）
            // 
            this.pnl_buttons.Controls.Add(this.btn_ok);
            this.pnl_buttons.Controls.Add(this.btn_pay);
            this.pnl_buttons.Controls.Add(this.btn_ljxf);
            this.pnl_buttons.Controls.Add(this.btn_skip);
            this.pnl_buttons.FlowDirection = FlowDirection.RightToLeft;
            this.pnl_buttons.Location = new Point(0, 130);
            this.pnl_buttons.Padding = new Padding(0, 0, 15, 0);
            this.pnl_buttons.Size = new Size(398, 40);
            // 
            // MsgBox
            // 
            this.AcceptButton = this.btn_ok;
            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 220);
            this.Controls.Add(this.panel1);
            this.Controls.Add(MsgBox.CreateTopBar(this.lbl_title, this.btn_close, 400, delegate { CloseWith(DialogResult.Cancel); }));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "MsgBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "温馨提示";
            this.ResumeLayout(false);
        }

        protected Label lbl_title;
        private PictureBox btn_close;
        private Panel panel1;
        protected Label lbl_msg;
        private FlowLayoutPanel pnl_buttons;
        private Button btn_ok;
        private Button btn_pay;
        protected Button btn_ljxf;
        private Button btn_skip;
    }
}
