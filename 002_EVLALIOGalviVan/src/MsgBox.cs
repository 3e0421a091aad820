/*
 * Builds a borderless prompt with a blue title bar and a right-aligned button row, and holds two
 * static helpers, CreateButton and InitFrame, that the other dialogs reuse for the same frame and
 * buttons. Callers set msgStr and the flags before showing the form. OnLoad applies them, and
 * every button and the close image finish through CloseWith.
 */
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
            // Applied before base.OnLoad so the first paint is already right. MsgType 2 shows only
            // btn_pay; any other value shows only btn_ok.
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

        /// <summary>
        /// Virtual so a subclass can change it. By default it reports OK, the same as 确定 and 立即缴费.
        /// </summary>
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
            // The handler is attached here, so callers must not attach it again or it runs twice.
            button.Click += click;
            return button;
        }

        /// <summary>
        /// 弹窗的框架：顶部蓝色标题栏（标题 + 关闭图片，close 为 null 时不带关闭）、其下白色带边框的主体 body，
        /// 以及无边框、不在任务栏显示、居中于父窗体的窗体设置；text 为标题栏文字和窗体标题
        /// </summary>
        internal static void InitFrame(Form form, string name, string text, Size clientSize, Panel body, Label title, PictureBox close, EventHandler closeClick)
        {
            // The 40-pixel title bar and body, which starts at y 39, overlap by one row. For
            // MsgBox's 400×220 size, body is 400×181 and the close image sits at x 360.
            Panel pnl_top = new Panel();
            pnl_top.BackColor = Color.FromArgb(38, 68, 247);
            pnl_top.Location = new Point(0, 0);
            pnl_top.Size = new Size(clientSize.Width, 40);
            pnl_top.Controls.Add(title);
            title.AutoSize = true;
            title.Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            title.ForeColor = Color.White;
            title.Location = new Point(22, 10);
            title.Text = text;
            if (close != null)
            {
                pnl_top.Controls.Add(close);
                close.Cursor = Cursors.Hand;
                close.Image = global::EVLALIO.GalviVan.Properties.Resources.btn_close;
                close.Location = new Point(clientSize.Width - 40, 5);
                close.Size = new Size(30, 30);
                close.SizeMode = PictureBoxSizeMode.CenterImage;
                close.Click += closeClick;
            }
            body.BackColor = Color.White;
            body.BorderStyle = BorderStyle.FixedSingle;
            body.Location = new Point(0, 39);
            body.Size = new Size(clientSize.Width, clientSize.Height - 39);
            // With no auto-scaling and pixel-unit fonts, the hard-coded coordinates are used as
            // given.
            form.AutoScaleMode = AutoScaleMode.None;
            form.BackColor = Color.White;
            form.ClientSize = clientSize;
            form.Controls.Add(body);
            form.Controls.Add(pnl_top);
            form.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            form.FormBorderStyle = FormBorderStyle.None;
            form.Name = name;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.Text = text;
        }

        /// <summary>
        /// With RightToLeft flow, the first-added btn_ok sits rightmost, then btn_pay, btn_ljxf and
        /// btn_skip, so MsgType 2 with IsShowSkip shows 跳过 to the left of 立即缴费. 跳过 reports Ignore
        /// and the close image reports Cancel, so callers can tell these apart from OK.
        /// </summary>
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
            // panel1
            // 
            this.panel1.Controls.Add(this.lbl_msg);
            this.panel1.Controls.Add(this.pnl_buttons);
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
            InitFrame(this, "MsgBox", "温馨提示", new Size(400, 220), this.panel1, this.lbl_title, this.btn_close, delegate { CloseWith(DialogResult.Cancel); });
            this.AcceptButton = this.btn_ok;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Protected so derived forms can reach the title, the message label and the 立即续费 button.
        /// </summary>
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
