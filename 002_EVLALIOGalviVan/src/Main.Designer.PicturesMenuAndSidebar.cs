/*
 * Sets the images, positions, sizes, fonts, captions and event subscriptions for the Main form's
 * picture-box buttons, breadcrumb header panels, top menu strip and left information sidebar, then
 * sizes the borderless form itself. InitializePicturesMenuAndSidebar only assigns properties, adds
 * children to containers and joins events to Main's handler methods. Several handlers serve more
 * than one control, so a change to one of them affects every control listed against it. Every
 * field it touches must already hold a constructed control, and only panel1 is added to the form
 * itself here.
 */
namespace EVLALIO.GalviVan
{
    partial class Main
    {
        /// <summary>
        /// Runs as one straight sequence of property writes with no branches and no return value.
        /// Each control gets a resource image from the generated Properties.Resources class, a
        /// Location relative to its own parent and a Size, so moving one control never shifts
        /// another. Events are joined with +=, so calling this method a second time would make
        /// every handler run twice per click.
        /// </summary>
        private void InitializePicturesMenuAndSidebar()
            {
            // For pictureBox3, only the tab setting and the click subscription are set. Its image,
            // position and size keep whatever values the control already has. With TabStop false
            // the box stays out of the Tab order, so pictureBox3_Click can be reached only by
            // mouse; the same holds for every picture-box button below.
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // CenterImage draws the step bitmap at its own pixel size in the middle of the 832x50
            // box, neither scaled nor pinned to the top-left corner. pictureBox7, pictureBox13,
            // pictureBox25, pictureBox42 and pictureBox33 repeat this same point and size with
            // another step resource, so any layout change has to be repeated on each of them.
            this.pictureBox4.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.online_payment_step1));
            this.pictureBox4.Location = new System.Drawing.Point(50, 15);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(832, 50);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 0;
            this.pictureBox4.TabStop = false;
            // 
            // pic_man_pay_img_code
            // 
            this.pic_man_pay_img_code.Location = new System.Drawing.Point(125, 20);
            this.pic_man_pay_img_code.Name = "pic_man_pay_img_code";
            this.pic_man_pay_img_code.Size = new System.Drawing.Size(200, 200);
            this.pic_man_pay_img_code.TabIndex = 0;
            this.pic_man_pay_img_code.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.online_payment_step2));
            this.pictureBox7.Location = new System.Drawing.Point(50, 15);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(832, 50);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox7.TabIndex = 1;
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_payment_complete));
            this.pictureBox8.Location = new System.Drawing.Point(357, 377);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(220, 40);
            this.pictureBox8.TabIndex = 4;
            this.pictureBox8.TabStop = false;
            this.pictureBox8.Click += new System.EventHandler(this.pictureBox8_Click);
            // 
            // pictureBox13
            // 
            this.pictureBox13.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.online_payment_step3));
            this.pictureBox13.Location = new System.Drawing.Point(50, 15);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(832, 50);
            this.pictureBox13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox13.TabIndex = 2;
            this.pictureBox13.TabStop = false;
            // 
            // btn_OldUser_ZhiFu
            // 
            this.btn_OldUser_ZhiFu.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_payment));
            this.btn_OldUser_ZhiFu.Location = new System.Drawing.Point(695, 451);
            this.btn_OldUser_ZhiFu.Name = "btn_OldUser_ZhiFu";
            this.btn_OldUser_ZhiFu.Size = new System.Drawing.Size(220, 40);
            this.btn_OldUser_ZhiFu.TabIndex = 27;
            this.btn_OldUser_ZhiFu.TabStop = false;
            this.btn_OldUser_ZhiFu.Click += new System.EventHandler(this.btn_OldUser_ZhiFu_Click);
            // 
            // pictureBox26
            // 
            this.pictureBox26.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.bg_line));
            this.pictureBox26.Location = new System.Drawing.Point(23, 144);
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.Size = new System.Drawing.Size(1117, 1);
            this.pictureBox26.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox26.TabIndex = 19;
            this.pictureBox26.TabStop = false;
            // 
            // pictureBox25
            // 
            this.pictureBox25.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.online_payment_step1));
            this.pictureBox25.Location = new System.Drawing.Point(50, 15);
            this.pictureBox25.Name = "pictureBox25";
            this.pictureBox25.Size = new System.Drawing.Size(832, 50);
            this.pictureBox25.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox25.TabIndex = 1;
            this.pictureBox25.TabStop = false;
            // 
            // img_olduser_erweima
            // 
            this.img_olduser_erweima.Location = new System.Drawing.Point(125, 20);
            this.img_olduser_erweima.Name = "img_olduser_erweima";
            this.img_olduser_erweima.Size = new System.Drawing.Size(200, 200);
            this.img_olduser_erweima.TabIndex = 0;
            this.img_olduser_erweima.TabStop = false;
            // 
            // pictureBox42
            // 
            this.pictureBox42.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.online_payment_step2));
            this.pictureBox42.Location = new System.Drawing.Point(50, 15);
            this.pictureBox42.Name = "pictureBox42";
            this.pictureBox42.Size = new System.Drawing.Size(832, 50);
            this.pictureBox42.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox42.TabIndex = 3;
            this.pictureBox42.TabStop = false;
            // 
            // btn_OldUser_success
            // 
            this.btn_OldUser_success.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_payment_complete));
            this.btn_OldUser_success.Location = new System.Drawing.Point(368, 351);
            this.btn_OldUser_success.Name = "btn_OldUser_success";
            this.btn_OldUser_success.Size = new System.Drawing.Size(220, 40);
            this.btn_OldUser_success.TabIndex = 6;
            this.btn_OldUser_success.TabStop = false;
            this.btn_OldUser_success.Click += new System.EventHandler(this.btn_OldUser_success_Click);
            // 
            // pictureBox33
            // 
            this.pictureBox33.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.online_payment_step3));
            this.pictureBox33.Location = new System.Drawing.Point(50, 15);
            this.pictureBox33.Name = "pictureBox33";
            this.pictureBox33.Size = new System.Drawing.Size(832, 50);
            this.pictureBox33.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox33.TabIndex = 3;
            this.pictureBox33.TabStop = false;
            // 
            // panel31
            // 
            this.panel31.BackgroundImage = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.line4));
            this.panel31.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel31.Controls.Add(this.pic_enterprise_finance_back);
            this.panel31.Controls.Add(this.label30);
            this.panel31.Location = new System.Drawing.Point(10, 0);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(950, 40);
            this.panel31.TabIndex = 1;
            // 
            // pic_enterprise_finance_back
            // 
            this.pic_enterprise_finance_back.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_back));
            this.pic_enterprise_finance_back.Location = new System.Drawing.Point(1006, 7);
            this.pic_enterprise_finance_back.Name = "pic_enterprise_finance_back";
            this.pic_enterprise_finance_back.Size = new System.Drawing.Size(100, 30);
            this.pic_enterprise_finance_back.TabIndex = 4;
            this.pic_enterprise_finance_back.TabStop = false;
            this.pic_enterprise_finance_back.Visible = false;
            this.pic_enterprise_finance_back.Click += new System.EventHandler(this.pic_enterprise_finance_back_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label30.Location = new System.Drawing.Point(5, 10);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(201, 20);
            this.label30.TabIndex = 2;
            this.label30.Text = "当前位置：首页》合作商户";
            // 
            // panel32
            // 
            this.panel32.BackColor = System.Drawing.Color.White;
            this.panel32.BackgroundImage = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.line4));
            this.panel32.Controls.Add(this.pictureBox18);
            this.panel32.Controls.Add(this.label31);
            this.panel32.Location = new System.Drawing.Point(10, 0);
            this.panel32.Name = "panel32";
            this.panel32.Size = new System.Drawing.Size(950, 40);
            this.panel32.TabIndex = 2;
            // 
            // pictureBox18
            // 
            this.pictureBox18.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_back));
            this.pictureBox18.Location = new System.Drawing.Point(1029, 19);
            this.pictureBox18.Name = "pictureBox18";
            this.pictureBox18.Size = new System.Drawing.Size(100, 29);
            this.pictureBox18.TabIndex = 1;
            this.pictureBox18.TabStop = false;
            this.pictureBox18.Click += new System.EventHandler(this.pictureBox18_Click_1);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            // This label uses a different font family from label30 at the same 16-pixel size and
            // charset. It has no ForeColor assignment, so it keeps its default text colour instead
            // of the 26,26,26 grey. AutoSize again overrides the stored 280x16.
            this.label31.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label31.Location = new System.Drawing.Point(6, 12);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(280, 16);
            this.label31.TabIndex = 0;
            this.label31.Text = "当前位置：首页》企业中心》一键还原";
            // 
            // panel34
            // 
            this.panel34.BackgroundImage = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.line4));
            this.panel34.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel34.Controls.Add(this.pictureBox6);
            this.panel34.Controls.Add(this.label38);
            this.panel34.Location = new System.Drawing.Point(10, 0);
            this.panel34.Name = "panel34";
            this.panel34.Size = new System.Drawing.Size(950, 40);
            this.panel34.TabIndex = 1;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_back));
            this.pictureBox6.Location = new System.Drawing.Point(1035, 7);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(100, 30);
            this.pictureBox6.TabIndex = 4;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Click += new System.EventHandler(this.pictureBox6_Click);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label38.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label38.Location = new System.Drawing.Point(5, 10);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(201, 20);
            this.label38.TabIndex = 2;
            this.label38.Text = "当前位置：首页》企业金融";
            // 
            // img_erweima
            // 
            this.img_erweima.Location = new System.Drawing.Point(10, 4);
            this.img_erweima.Name = "img_erweima";
            this.img_erweima.Size = new System.Drawing.Size(90, 90);
            this.img_erweima.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.img_erweima.TabIndex = 1;
            this.img_erweima.TabStop = false;
            // 
            // btn_fenxiang
            // 
            this.btn_fenxiang.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_fenxiang.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_fenxiang));
            this.btn_fenxiang.Location = new System.Drawing.Point(0, 130);
            this.btn_fenxiang.Name = "btn_fenxiang";
            this.btn_fenxiang.Size = new System.Drawing.Size(70, 55);
            this.btn_fenxiang.TabIndex = 11;
            this.btn_fenxiang.TabStop = false;
            this.btn_fenxiang.MouseLeave += new System.EventHandler(this.btn_fenxiang_MouseLeave);
            this.btn_fenxiang.MouseHover += new System.EventHandler(this.btn_fenxiang_MouseHover);
            // 
            // btn_weixin
            // 
            this.btn_weixin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btn_weixin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_weixin.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_weixin_zixun));
            this.btn_weixin.Location = new System.Drawing.Point(0, 65);
            this.btn_weixin.Name = "btn_weixin";
            this.btn_weixin.Size = new System.Drawing.Size(70, 60);
            this.btn_weixin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_weixin.TabIndex = 10;
            this.btn_weixin.TabStop = false;
            this.btn_weixin.MouseLeave += new System.EventHandler(this.btn_weixin_MouseLeave);
            this.btn_weixin.MouseHover += new System.EventHandler(this.btn_weixin_MouseHover);
            // 
            // btn_qq
            // 
            this.btn_qq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btn_qq.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_qq.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_qq_zixun));
            this.btn_qq.Location = new System.Drawing.Point(0, 0);
            this.btn_qq.Name = "btn_qq";
            this.btn_qq.Size = new System.Drawing.Size(70, 60);
            this.btn_qq.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_qq.TabIndex = 9;
            this.btn_qq.TabStop = false;
            this.btn_qq.Click += new System.EventHandler(this.btn_qq_Click);
            // 
            // panel48
            // 
            this.panel48.BackgroundImage = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.line4));
            this.panel48.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel48.Controls.Add(this.pic_enterprise_back);
            this.panel48.Controls.Add(this.label60);
            this.panel48.Location = new System.Drawing.Point(10, 0);
            this.panel48.Name = "panel48";
            this.panel48.Size = new System.Drawing.Size(950, 40);
            this.panel48.TabIndex = 2;
            // 
            // pic_enterprise_back
            // 
            this.pic_enterprise_back.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_back));
            this.pic_enterprise_back.Location = new System.Drawing.Point(1035, 3);
            this.pic_enterprise_back.Name = "pic_enterprise_back";
            this.pic_enterprise_back.Size = new System.Drawing.Size(100, 30);
            this.pic_enterprise_back.TabIndex = 3;
            this.pic_enterprise_back.TabStop = false;
            this.pic_enterprise_back.Click += new System.EventHandler(this.pic_enterprise_back_Click);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label60.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label60.Location = new System.Drawing.Point(5, 10);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(201, 20);
            this.label60.TabIndex = 2;
            this.label60.Text = "当前位置：首页》企业金融";
            // 
            // panel45
            // 
            this.panel45.BackgroundImage = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.line4));
            this.panel45.Controls.Add(this.pic_read_notify);
            this.panel45.Controls.Add(this.pic_notify_list_back);
            this.panel45.Controls.Add(this.pic_notify_show_back);
            this.panel45.Controls.Add(this.label10);
            this.panel45.Location = new System.Drawing.Point(10, 0);
            this.panel45.Name = "panel45";
            this.panel45.Size = new System.Drawing.Size(950, 40);
            this.panel45.TabIndex = 0;
            // 
            // pic_read_notify
            // 
            this.pic_read_notify.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_read));
            this.pic_read_notify.InitialImage = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_read));
            this.pic_read_notify.Location = new System.Drawing.Point(1029, 19);
            this.pic_read_notify.Name = "pic_read_notify";
            this.pic_read_notify.Size = new System.Drawing.Size(100, 29);
            this.pic_read_notify.TabIndex = 4;
            this.pic_read_notify.TabStop = false;
            this.pic_read_notify.Click += new System.EventHandler(this.pic_read_notify_Click);
            // 
            // pic_notify_list_back
            // 
            this.pic_notify_list_back.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_back));
            this.pic_notify_list_back.Location = new System.Drawing.Point(1029, 19);
            this.pic_notify_list_back.Name = "pic_notify_list_back";
            this.pic_notify_list_back.Size = new System.Drawing.Size(100, 29);
            this.pic_notify_list_back.TabIndex = 2;
            this.pic_notify_list_back.TabStop = false;
            // 
            // pic_notify_show_back
            // 
            this.pic_notify_show_back.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_back));
            this.pic_notify_show_back.Location = new System.Drawing.Point(1029, 19);
            this.pic_notify_show_back.Name = "pic_notify_show_back";
            this.pic_notify_show_back.Size = new System.Drawing.Size(100, 29);
            this.pic_notify_show_back.TabIndex = 1;
            this.pic_notify_show_back.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(5, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(200, 16);
            this.label10.TabIndex = 0;
            this.label10.Text = "当前位置：首页》消息中心";
            // 
            // teturn_home
            // 
            this.teturn_home.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.teturn_home));
            this.teturn_home.Location = new System.Drawing.Point(265, 479);
            this.teturn_home.Name = "teturn_home";
            this.teturn_home.Size = new System.Drawing.Size(120, 35);
            this.teturn_home.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.teturn_home.TabIndex = 75;
            this.teturn_home.TabStop = false;
            this.teturn_home.Click += new System.EventHandler(this.btn_home_Click);
            // 
            // panel64
            // 
            this.panel64.BackgroundImage = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.line4));
            this.panel64.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel64.Controls.Add(this.label93);
            this.panel64.Location = new System.Drawing.Point(10, 0);
            this.panel64.Name = "panel64";
            this.panel64.Size = new System.Drawing.Size(950, 40);
            this.panel64.TabIndex = 73;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label93.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label93.Location = new System.Drawing.Point(5, 10);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(201, 20);
            this.label93.TabIndex = 2;
            this.label93.Text = "当前位置：首页》企业中心";
            // 
            // btn_Recovery
            // 
            this.btn_Recovery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Recovery.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_reduction));
            this.btn_Recovery.Location = new System.Drawing.Point(595, 53);
            this.btn_Recovery.Name = "btn_Recovery";
            this.btn_Recovery.Size = new System.Drawing.Size(80, 26);
            this.btn_Recovery.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_Recovery.TabIndex = 40;
            this.btn_Recovery.TabStop = false;
            this.btn_Recovery.Click += new System.EventHandler(this.btn_Recovery_Click);
            // 
            // btn_QueryInvoice
            // 
            this.btn_QueryInvoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_QueryInvoice.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_invoiceinfo));
            this.btn_QueryInvoice.Location = new System.Drawing.Point(500, 53);
            this.btn_QueryInvoice.Name = "btn_QueryInvoice";
            this.btn_QueryInvoice.Size = new System.Drawing.Size(80, 26);
            this.btn_QueryInvoice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_QueryInvoice.TabIndex = 9;
            this.btn_QueryInvoice.TabStop = false;
            this.btn_QueryInvoice.Click += new System.EventHandler(this.btn_QueryInvoice_Click);
            // 
            // btn_submit
            // 
            this.btn_submit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_submit.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.membercenter_submit));
            this.btn_submit.Location = new System.Drawing.Point(116, 479);
            this.btn_submit.Name = "btn_submit";
            this.btn_submit.Size = new System.Drawing.Size(120, 35);
            this.btn_submit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_submit.TabIndex = 9;
            this.btn_submit.TabStop = false;
            this.btn_submit.Click += new System.EventHandler(this.btn_submit_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.bg_line));
            this.pictureBox5.Location = new System.Drawing.Point(20, 257);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(920, 1);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 12;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox46
            // 
            this.pictureBox46.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.online_payment_step1));
            this.pictureBox46.Location = new System.Drawing.Point(25, 25);
            this.pictureBox46.Name = "pictureBox46";
            this.pictureBox46.Size = new System.Drawing.Size(422, 50);
            this.pictureBox46.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox46.TabIndex = 32;
            this.pictureBox46.TabStop = false;
            // 
            // btn_ApplyMember_payment
            // 
            this.btn_ApplyMember_payment.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_payment));
            this.btn_ApplyMember_payment.Location = new System.Drawing.Point(134, 378);
            this.btn_ApplyMember_payment.Name = "btn_ApplyMember_payment";
            this.btn_ApplyMember_payment.Size = new System.Drawing.Size(234, 48);
            this.btn_ApplyMember_payment.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_ApplyMember_payment.TabIndex = 31;
            this.btn_ApplyMember_payment.TabStop = false;
            this.btn_ApplyMember_payment.Click += new System.EventHandler(this.btn_ApplyMember_payment_Click);
            // 
            // pictureBox47
            // 
            this.pictureBox47.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.title_line));
            this.pictureBox47.Location = new System.Drawing.Point(70, 318);
            this.pictureBox47.Name = "pictureBox47";
            this.pictureBox47.Size = new System.Drawing.Size(330, 16);
            this.pictureBox47.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox47.TabIndex = 5;
            this.pictureBox47.TabStop = false;
            // 
            // pictureBox48
            // 
            this.pictureBox48.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.title_line));
            this.pictureBox48.Location = new System.Drawing.Point(70, 120);
            this.pictureBox48.Name = "pictureBox48";
            this.pictureBox48.Size = new System.Drawing.Size(332, 16);
            this.pictureBox48.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox48.TabIndex = 4;
            this.pictureBox48.TabStop = false;
            // 
            // pictureBox49
            // 
            this.pictureBox49.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.online_payment_step2));
            this.pictureBox49.Location = new System.Drawing.Point(25, 25);
            this.pictureBox49.Name = "pictureBox49";
            this.pictureBox49.Size = new System.Drawing.Size(422, 50);
            this.pictureBox49.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox49.TabIndex = 33;
            this.pictureBox49.TabStop = false;
            // 
            // img_ApplyMember_erweima
            // 
            this.img_ApplyMember_erweima.Location = new System.Drawing.Point(150, 151);
            this.img_ApplyMember_erweima.Name = "img_ApplyMember_erweima";
            this.img_ApplyMember_erweima.Size = new System.Drawing.Size(200, 200);
            this.img_ApplyMember_erweima.TabIndex = 8;
            this.img_ApplyMember_erweima.TabStop = false;
            // 
            // pictureBox50
            // 
            this.pictureBox50.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.title_line));
            this.pictureBox50.Location = new System.Drawing.Point(70, 432);
            this.pictureBox50.Name = "pictureBox50";
            this.pictureBox50.Size = new System.Drawing.Size(330, 16);
            this.pictureBox50.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox50.TabIndex = 7;
            this.pictureBox50.TabStop = false;
            // 
            // pictureBox51
            // 
            this.pictureBox51.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.title_line));
            this.pictureBox51.Location = new System.Drawing.Point(70, 120);
            this.pictureBox51.Name = "pictureBox51";
            this.pictureBox51.Size = new System.Drawing.Size(330, 16);
            this.pictureBox51.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox51.TabIndex = 6;
            this.pictureBox51.TabStop = false;
            // 
            // btn_ApplyMember_Success
            // 
            this.btn_ApplyMember_Success.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_payment_complete));
            this.btn_ApplyMember_Success.Location = new System.Drawing.Point(139, 296);
            this.btn_ApplyMember_Success.Name = "btn_ApplyMember_Success";
            this.btn_ApplyMember_Success.Size = new System.Drawing.Size(230, 47);
            this.btn_ApplyMember_Success.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_ApplyMember_Success.TabIndex = 55;
            this.btn_ApplyMember_Success.TabStop = false;
            this.btn_ApplyMember_Success.Click += new System.EventHandler(this.btn_ApplyMember_Success_Click);
            // 
            // pictureBox53
            // 
            this.pictureBox53.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.online_payment_step3));
            this.pictureBox53.Location = new System.Drawing.Point(25, 25);
            this.pictureBox53.Name = "pictureBox53";
            this.pictureBox53.Size = new System.Drawing.Size(422, 50);
            this.pictureBox53.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox53.TabIndex = 54;
            this.pictureBox53.TabStop = false;
            // 
            // pictureBox56
            // 
            this.pictureBox56.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.title_line));
            this.pictureBox56.Location = new System.Drawing.Point(70, 375);
            this.pictureBox56.Name = "pictureBox56";
            this.pictureBox56.Size = new System.Drawing.Size(330, 16);
            this.pictureBox56.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox56.TabIndex = 9;
            this.pictureBox56.TabStop = false;
            // 
            // pictureBox59
            // 
            this.pictureBox59.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.title_line));
            this.pictureBox59.Location = new System.Drawing.Point(70, 120);
            this.pictureBox59.Name = "pictureBox59";
            this.pictureBox59.Size = new System.Drawing.Size(330, 16);
            this.pictureBox59.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox59.TabIndex = 8;
            this.pictureBox59.TabStop = false;
            // 
            // panel69
            // 
            this.panel69.BackgroundImage = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.line4));
            this.panel69.Controls.Add(this.pictureBox44);
            this.panel69.Controls.Add(this.label87);
            this.panel69.Location = new System.Drawing.Point(10, 0);
            this.panel69.Name = "panel69";
            this.panel69.Size = new System.Drawing.Size(940, 40);
            this.panel69.TabIndex = 1;
            // 
            // pictureBox44
            // 
            this.pictureBox44.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_back));
            this.pictureBox44.Location = new System.Drawing.Point(1040, 15);
            this.pictureBox44.Name = "pictureBox44";
            this.pictureBox44.Size = new System.Drawing.Size(100, 30);
            this.pictureBox44.TabIndex = 1;
            this.pictureBox44.TabStop = false;
            this.pictureBox44.Visible = false;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label87.Location = new System.Drawing.Point(5, 15);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(192, 16);
            this.label87.TabIndex = 0;
            this.label87.Text = "当前位置：首页>网上缴费";
            // 
            // img_ApplyMember
            // 
            this.img_ApplyMember.Location = new System.Drawing.Point(20, 75);
            this.img_ApplyMember.Name = "img_ApplyMember";
            this.img_ApplyMember.Size = new System.Drawing.Size(450, 480);
            this.img_ApplyMember.TabIndex = 2;
            this.img_ApplyMember.TabStop = false;
            // 
            // pictureBox21
            // 
            this.pictureBox21.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_Refresh_shuikongpan));
            this.pictureBox21.Location = new System.Drawing.Point(634, 7);
            this.pictureBox21.Name = "pictureBox21";
            this.pictureBox21.Size = new System.Drawing.Size(82, 23);
            this.pictureBox21.TabIndex = 14;
            this.pictureBox21.TabStop = false;
            this.pictureBox21.Visible = false;
            this.pictureBox21.Click += new System.EventHandler(this.pictureBox21_Click);
            // 
            // pictureBox11
            // 
            this.pictureBox11.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.view_kaipiao_video2));
            this.pictureBox11.Location = new System.Drawing.Point(568, 85);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(187, 70);
            this.pictureBox11.TabIndex = 3;
            this.pictureBox11.TabStop = false;
            this.pictureBox11.Click += new System.EventHandler(this.pictureBox11_Click);
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.online_apply_fapiao_img1));
            this.pictureBox10.Location = new System.Drawing.Point(370, 85);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(187, 70);
            this.pictureBox10.TabIndex = 2;
            this.pictureBox10.TabStop = false;
            this.pictureBox10.Click += new System.EventHandler(this.pictureBox10_Click);
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.logo_shuikongpan_img));
            this.pictureBox9.Location = new System.Drawing.Point(370, 0);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(385, 70);
            this.pictureBox9.TabIndex = 1;
            this.pictureBox9.TabStop = false;
            this.pictureBox9.Click += new System.EventHandler(this.pictureBox9_Click);
            // 
            // pic_index_img
            // 
            this.pic_index_img.Dock = System.Windows.Forms.DockStyle.Left;
            this.pic_index_img.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.shuikongpan_img1));
            this.pic_index_img.Location = new System.Drawing.Point(0, 0);
            this.pic_index_img.Name = "pic_index_img";
            this.pic_index_img.Size = new System.Drawing.Size(360, 155);
            this.pic_index_img.TabIndex = 0;
            this.pic_index_img.TabStop = false;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.White;
            this.panel8.BackgroundImage = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.line2));
            this.panel8.Controls.Add(this.label9);
            this.panel8.Location = new System.Drawing.Point(40, 15);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(755, 35);
            this.panel8.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label9.Location = new System.Drawing.Point(5, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 20);
            this.label9.TabIndex = 1;
            this.label9.Text = "税控盘开票";
            // 
            // pictureBox17
            // 
            this.pictureBox17.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.restore));
            this.pictureBox17.Location = new System.Drawing.Point(230, 130);
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.Size = new System.Drawing.Size(85, 60);
            this.pictureBox17.TabIndex = 9;
            this.pictureBox17.TabStop = false;
            this.pictureBox17.Click += new System.EventHandler(this.pictureBox17_Click);
            // 
            // pictureBox16
            // 
            this.pictureBox16.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_Intelligence_fuma));
            this.pictureBox16.Location = new System.Drawing.Point(130, 130);
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.Size = new System.Drawing.Size(85, 60);
            this.pictureBox16.TabIndex = 8;
            this.pictureBox16.TabStop = false;
            this.pictureBox16.Click += new System.EventHandler(this.pictureBox16_Click);
            // 
            // pictureBox15
            // 
            this.pictureBox15.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_contactUs));
            this.pictureBox15.Location = new System.Drawing.Point(30, 130);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(85, 60);
            this.pictureBox15.TabIndex = 6;
            this.pictureBox15.TabStop = false;
            this.pictureBox15.Click += new System.EventHandler(this.pictureBox15_Click);
            // 
            // pictureBox14
            // 
            this.pictureBox14.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_myticket));
            this.pictureBox14.Location = new System.Drawing.Point(230, 55);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(85, 60);
            this.pictureBox14.TabIndex = 5;
            this.pictureBox14.TabStop = false;
            this.pictureBox14.Click += new System.EventHandler(this.pictureBox14_Click);
            // 
            // btn_onlinePayment_old
            // 
            this.btn_onlinePayment_old.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_online_pay1));
            this.btn_onlinePayment_old.Location = new System.Drawing.Point(130, 55);
            this.btn_onlinePayment_old.Name = "btn_onlinePayment_old";
            this.btn_onlinePayment_old.Size = new System.Drawing.Size(85, 60);
            this.btn_onlinePayment_old.TabIndex = 4;
            this.btn_onlinePayment_old.TabStop = false;
            this.btn_onlinePayment_old.Click += new System.EventHandler(this.btn_onlinePayment_Click);
            // 
            // pictureBox12
            // 
            this.pictureBox12.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_bawobang_1));
            this.pictureBox12.Location = new System.Drawing.Point(30, 55);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(85, 60);
            this.pictureBox12.TabIndex = 3;
            this.pictureBox12.TabStop = false;
            this.pictureBox12.Click += new System.EventHandler(this.pictureBox12_Click);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.label2);
            this.panel12.Location = new System.Drawing.Point(20, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(310, 40);
            this.panel12.TabIndex = 1;
            this.panel12.BackgroundImage = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.line2));
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label2.Location = new System.Drawing.Point(5, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "在线服务";
            // 
            // panel11
            // 
            this.panel11.BackgroundImage = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.line2));
            this.panel11.Controls.Add(this.ImgNoticeMore);
            this.panel11.Controls.Add(this.label1);
            this.panel11.Location = new System.Drawing.Point(20, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(310, 40);
            this.panel11.TabIndex = 0;
            // 
            // ImgNoticeMore
            // 
            this.ImgNoticeMore.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_more));
            this.ImgNoticeMore.Location = new System.Drawing.Point(280, 10);
            this.ImgNoticeMore.Name = "ImgNoticeMore";
            this.ImgNoticeMore.Size = new System.Drawing.Size(30, 20);
            this.ImgNoticeMore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ImgNoticeMore.TabIndex = 1;
            this.ImgNoticeMore.TabStop = false;
            this.ImgNoticeMore.Click += new System.EventHandler(this.ImgNoticeMore_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label1.Location = new System.Drawing.Point(5, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "通知公告";
            // 
            // panel17
            // 
            this.panel17.BackgroundImage = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.line4));
            this.panel17.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel17.Controls.Add(this.label33);
            this.panel17.Location = new System.Drawing.Point(10, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(943, 40);
            this.panel17.TabIndex = 1;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label33.Location = new System.Drawing.Point(5, 10);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(73, 20);
            this.label33.TabIndex = 3;
            this.label33.Text = "推荐应用";
            // 
            // panel16
            // 
            this.panel16.BackgroundImage = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.line4));
            this.panel16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel16.Controls.Add(this.label32);
            this.panel16.Location = new System.Drawing.Point(10, 0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(950, 40);
            this.panel16.TabIndex = 0;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label32.Location = new System.Drawing.Point(5, 10);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(73, 20);
            this.label32.TabIndex = 2;
            this.label32.Text = "网上办税";
            // 
            // panel36
            // 
            this.panel36.BackgroundImage = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.line4));
            this.panel36.Controls.Add(this.pictureBox30);
            this.panel36.Controls.Add(this.label22);
            this.panel36.Location = new System.Drawing.Point(10, 0);
            this.panel36.Name = "panel36";
            this.panel36.Size = new System.Drawing.Size(950, 40);
            this.panel36.TabIndex = 4;
            // 
            // pictureBox30
            // 
            this.pictureBox30.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_back));
            this.pictureBox30.Location = new System.Drawing.Point(1040, 15);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(100, 30);
            this.pictureBox30.TabIndex = 1;
            this.pictureBox30.TabStop = false;
            this.pictureBox30.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(5, 10);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(202, 21);
            this.label22.TabIndex = 0;
            this.label22.Text = "当前位置：首页》关于我们";
            // 
            // area_top_menu
            // 
            this.area_top_menu.BackgroundImage = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.top));
            this.area_top_menu.Controls.Add(this.label41);
            this.area_top_menu.Controls.Add(this.pictureBox19);
            this.area_top_menu.Controls.Add(this.panelclicknum);
            this.area_top_menu.Controls.Add(this.lba_ver);
            this.area_top_menu.Controls.Add(this.pictureBox20);
            this.area_top_menu.Controls.Add(this.panel4);
            this.area_top_menu.Controls.Add(this.btn_close);
            this.area_top_menu.Controls.Add(this.btn_min);
            this.area_top_menu.Controls.Add(this.pictureBox1);
            this.area_top_menu.Location = new System.Drawing.Point(0, 0);
            this.area_top_menu.Name = "area_top_menu";
            this.area_top_menu.Size = new System.Drawing.Size(1200, 80);
            this.area_top_menu.TabIndex = 0;
            this.area_top_menu.Paint += new System.Windows.Forms.PaintEventHandler(this.area_top_menu_Paint);
            this.area_top_menu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.area_top_menu_MouseDown);
            this.area_top_menu.MouseMove += new System.Windows.Forms.MouseEventHandler(this.area_top_menu_MouseMove);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label41.ForeColor = System.Drawing.Color.Red;
            this.label41.Location = new System.Drawing.Point(1086, 11);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(31, 15);
            this.label41.TabIndex = 11;
            this.label41.Text = "(0)";
            this.label41.Visible = false;
            this.label41.Click += new System.EventHandler(this.label41_Click);
            // 
            // pictureBox19
            // 
            this.pictureBox19.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox19.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.msg_icon));
            this.pictureBox19.InitialImage = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.msg_icon));
            this.pictureBox19.Location = new System.Drawing.Point(1061, 9);
            this.pictureBox19.Name = "pictureBox19";
            this.pictureBox19.Size = new System.Drawing.Size(18, 17);
            this.pictureBox19.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox19.TabIndex = 10;
            this.pictureBox19.TabStop = false;
            this.pictureBox19.Visible = false;
            // 
            // panelclicknum
            // 
            this.panelclicknum.BackColor = System.Drawing.Color.Transparent;
            this.panelclicknum.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelclicknum.Location = new System.Drawing.Point(172, 46);
            this.panelclicknum.Name = "panelclicknum";
            this.panelclicknum.Size = new System.Drawing.Size(48, 20);
            this.panelclicknum.TabIndex = 6;
            this.panelclicknum.DoubleClick += new System.EventHandler(this.pictureBox21_Click);
            // 
            // lba_ver
            // 
            this.lba_ver.AutoSize = true;
            this.lba_ver.BackColor = System.Drawing.Color.Transparent;
            this.lba_ver.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lba_ver.ForeColor = System.Drawing.Color.White;
            this.lba_ver.Location = new System.Drawing.Point(105, 46);
            this.lba_ver.Name = "lba_ver";
            this.lba_ver.Size = new System.Drawing.Size(39, 15);
            this.lba_ver.TabIndex = 5;
            this.lba_ver.Text = "0.0.0";
            // 
            // pictureBox20
            // 
            this.pictureBox20.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox20.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.logo_yizhanshifuwupingtai));
            this.pictureBox20.Location = new System.Drawing.Point(78, 24);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(142, 42);
            this.pictureBox20.TabIndex = 4;
            this.pictureBox20.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btn_menu_about);
            this.panel4.Controls.Add(this.btn_product);
            this.panel4.Controls.Add(this.btn_home);
            this.panel4.Location = new System.Drawing.Point(670, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(373, 80);
            this.panel4.TabIndex = 3;
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            // 
            // btn_menu_about
            // 
            this.btn_menu_about.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_menu_about.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_menu_about.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_meun_aboutUs));
            this.btn_menu_about.Location = new System.Drawing.Point(250, 0);
            this.btn_menu_about.Name = "btn_menu_about";
            this.btn_menu_about.Size = new System.Drawing.Size(100, 80);
            this.btn_menu_about.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_menu_about.TabIndex = 4;
            this.btn_menu_about.TabStop = false;
            this.btn_menu_about.Click += new System.EventHandler(this.btn_menu_about_Click);
            // 
            // btn_product
            // 
            this.btn_product.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_product.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_product.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_product));
            this.btn_product.Location = new System.Drawing.Point(125, 0);
            this.btn_product.Name = "btn_product";
            this.btn_product.Size = new System.Drawing.Size(100, 80);
            this.btn_product.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_product.TabIndex = 3;
            this.btn_product.TabStop = false;
            this.btn_product.Click += new System.EventHandler(this.btn_product_Click);
            this.btn_product.MouseLeave += new System.EventHandler(this.btn_product_MouseLeave);
            this.btn_product.MouseHover += new System.EventHandler(this.btn_product_MouseHover);
            // 
            // btn_home
            // 
            this.btn_home.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_home.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_home.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_index));
            this.btn_home.Location = new System.Drawing.Point(0, 0);
            this.btn_home.Name = "btn_home";
            this.btn_home.Size = new System.Drawing.Size(100, 80);
            this.btn_home.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_home.TabIndex = 0;
            this.btn_home.TabStop = false;
            this.btn_home.Click += new System.EventHandler(this.btn_home_Click);
            this.btn_home.MouseLeave += new System.EventHandler(this.btn_home_MouseLeave);
            this.btn_home.MouseHover += new System.EventHandler(this.btn_home_MouseHover);
            // 
            // btn_close
            // 
            this.btn_close.BackColor = System.Drawing.Color.Transparent;
            this.btn_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_close.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_close));
            this.btn_close.Location = new System.Drawing.Point(1163, 9);
            this.btn_close.Margin = new System.Windows.Forms.Padding(0);
            this.btn_close.Name = "btn_close";
            this.btn_close.Padding = new System.Windows.Forms.Padding(2);
            this.btn_close.Size = new System.Drawing.Size(30, 30);
            this.btn_close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_close.TabIndex = 2;
            this.btn_close.TabStop = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // btn_min
            // 
            this.btn_min.BackColor = System.Drawing.Color.Transparent;
            this.btn_min.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_min.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_min.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_min));
            this.btn_min.Location = new System.Drawing.Point(1129, 9);
            this.btn_min.Margin = new System.Windows.Forms.Padding(0);
            this.btn_min.Name = "btn_min";
            this.btn_min.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.btn_min.Size = new System.Drawing.Size(30, 30);
            this.btn_min.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_min.TabIndex = 1;
            this.btn_min.TabStop = false;
            this.btn_min.Click += new System.EventHandler(this.btn_min_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.cshb_logo));
            this.pictureBox1.Location = new System.Drawing.Point(20, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(52, 52);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panel35
            // 
            this.panel35.BackgroundImage = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.bg_info));
            this.panel35.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel35.Controls.Add(this.label52);
            this.panel35.Controls.Add(this.label40);
            this.panel35.Controls.Add(this.img_gongzhonghao);
            this.panel35.Controls.Add(this.pictureBox23);
            this.panel35.Controls.Add(this.lbl_ServiceAddress);
            this.panel35.Controls.Add(this.lbl_ServiceTel);
            this.panel35.Controls.Add(this.lbl_ServiceUrl);
            this.panel35.Controls.Add(this.lbl_ServiceCompany);
            this.panel35.Controls.Add(this.pictureBox22);
            this.panel35.Controls.Add(this.btn_onlinePayment);
            this.panel35.Controls.Add(this.lbl_compayTaxNo);
            this.panel35.Controls.Add(this.lbl_compayName);
            this.panel35.Controls.Add(this.btn_memberCenter);
            this.panel35.Controls.Add(this.label39);
            this.panel35.Controls.Add(this.label3);
            this.panel35.Location = new System.Drawing.Point(10, 90);
            this.panel35.Name = "panel35";
            this.panel35.Size = new System.Drawing.Size(190, 600);
            this.panel35.TabIndex = 0;
            // 
            // label52
            // 
            this.label52.BackColor = System.Drawing.Color.Transparent;
            this.label52.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label52.Location = new System.Drawing.Point(15, 572);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(160, 23);
            this.label52.TabIndex = 31;
            this.label52.Text = "请微信扫码，添加专属客服";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.BackColor = System.Drawing.Color.Transparent;
            this.label40.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label40.Location = new System.Drawing.Point(31, 376);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(68, 17);
            this.label40.TabIndex = 30;
            this.label40.Text = "微信通道：";
            // 
            // img_gongzhonghao
            // 
            this.img_gongzhonghao.Location = new System.Drawing.Point(15, 409);
            this.img_gongzhonghao.Name = "img_gongzhonghao";
            this.img_gongzhonghao.Size = new System.Drawing.Size(160, 160);
            this.img_gongzhonghao.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.img_gongzhonghao.TabIndex = 29;
            this.img_gongzhonghao.TabStop = false;
            // 
            // pictureBox23
            // 
            this.pictureBox23.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox23.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_yiJianQiuZhu_new));
            this.pictureBox23.Location = new System.Drawing.Point(35, 321);
            this.pictureBox23.Name = "pictureBox23";
            this.pictureBox23.Size = new System.Drawing.Size(120, 46);
            this.pictureBox23.TabIndex = 13;
            this.pictureBox23.TabStop = false;
            this.pictureBox23.Click += new System.EventHandler(this.pictureBox12_Click);
            // 
            // lbl_ServiceAddress
            // 
            this.lbl_ServiceAddress.AutoSize = true;
            this.lbl_ServiceAddress.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ServiceAddress.Location = new System.Drawing.Point(10, 298);
            this.lbl_ServiceAddress.Name = "lbl_ServiceAddress";
            this.lbl_ServiceAddress.Size = new System.Drawing.Size(23, 12);
            this.lbl_ServiceAddress.TabIndex = 12;
            this.lbl_ServiceAddress.Text = "---";
            // 
            // lbl_ServiceTel
            // 
            this.lbl_ServiceTel.AutoSize = true;
            this.lbl_ServiceTel.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ServiceTel.Location = new System.Drawing.Point(10, 272);
            this.lbl_ServiceTel.Name = "lbl_ServiceTel";
            this.lbl_ServiceTel.Size = new System.Drawing.Size(23, 12);
            this.lbl_ServiceTel.TabIndex = 11;
            this.lbl_ServiceTel.Text = "---";
            // 
            // lbl_ServiceUrl
            // 
            this.lbl_ServiceUrl.AutoSize = true;
            this.lbl_ServiceUrl.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ServiceUrl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_ServiceUrl.Location = new System.Drawing.Point(10, 247);
            this.lbl_ServiceUrl.Name = "lbl_ServiceUrl";
            this.lbl_ServiceUrl.Size = new System.Drawing.Size(59, 12);
            this.lbl_ServiceUrl.TabIndex = 10;
            this.lbl_ServiceUrl.Text = "网址：---";
            this.lbl_ServiceUrl.Click += new System.EventHandler(this.lbl_ServiceUrl_Click);
            // 
            // lbl_ServiceCompany
            // 
            this.lbl_ServiceCompany.AutoSize = true;
            this.lbl_ServiceCompany.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ServiceCompany.Location = new System.Drawing.Point(10, 220);
            this.lbl_ServiceCompany.Name = "lbl_ServiceCompany";
            this.lbl_ServiceCompany.Size = new System.Drawing.Size(23, 12);
            this.lbl_ServiceCompany.TabIndex = 9;
            this.lbl_ServiceCompany.Text = "---";
            // 
            // pictureBox22
            // 
            this.pictureBox22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox22.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_electric_ticket));
            this.pictureBox22.Location = new System.Drawing.Point(106, 177);
            this.pictureBox22.Name = "pictureBox22";
            this.pictureBox22.Size = new System.Drawing.Size(80, 30);
            this.pictureBox22.TabIndex = 8;
            this.pictureBox22.TabStop = false;
            this.pictureBox22.Visible = false;
            this.pictureBox22.Click += new System.EventHandler(this.pictureBox14_Click);
            // 
            // btn_onlinePayment
            // 
            this.btn_onlinePayment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_onlinePayment.Image = ((System.Drawing.Image)(global::EVLALIO.GalviVan.Properties.Resources.btn_onlinePayment));
            this.btn_onlinePayment.Location = new System.Drawing.Point(40, 122);
            this.btn_onlinePayment.Name = "btn_onlinePayment";
            this.btn_onlinePayment.Size = new System.Drawing.Size(110, 36);
            this.btn_onlinePayment.TabIndex = 7;
            this.btn_onlinePayment.TabStop = false;
            this.btn_onlinePayment.Click += new System.EventHandler(this.btn_onlinePayment_Click);
            // 
            // lbl_compayTaxNo
            // 
            this.lbl_compayTaxNo.AutoSize = true;
            this.lbl_compayTaxNo.BackColor = System.Drawing.Color.Transparent;
            this.lbl_compayTaxNo.Location = new System.Drawing.Point(8, 90);
            this.lbl_compayTaxNo.Name = "lbl_compayTaxNo";
            this.lbl_compayTaxNo.Size = new System.Drawing.Size(29, 12);
            this.lbl_compayTaxNo.TabIndex = 6;
            this.lbl_compayTaxNo.Text = "----";
            // 
            // lbl_compayName
            // 
            this.lbl_compayName.AutoSize = true;
            this.lbl_compayName.BackColor = System.Drawing.Color.Transparent;
            this.lbl_compayName.Location = new System.Drawing.Point(8, 69);
            this.lbl_compayName.Name = "lbl_compayName";
            this.lbl_compayName.Size = new System.Drawing.Size(29, 12);
            this.lbl_compayName.TabIndex = 5;
            this.lbl_compayName.Text = "----";
            // 
            // btn_memberCenter
            // 
            this.btn_memberCenter.AutoSize = true;
            this.btn_memberCenter.BackColor = System.Drawing.Color.Transparent;
            this.btn_memberCenter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_memberCenter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(99)))), ((int)(((byte)(214)))));
            this.btn_memberCenter.Location = new System.Drawing.Point(107, 38);
            this.btn_memberCenter.Name = "btn_memberCenter";
            this.btn_memberCenter.Size = new System.Drawing.Size(77, 12);
            this.btn_memberCenter.TabIndex = 4;
            this.btn_memberCenter.Text = "进入企业中心";
            this.btn_memberCenter.Click += new System.EventHandler(this.btn_memberCenter_Click);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.BackColor = System.Drawing.Color.Transparent;
            this.label39.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label39.Location = new System.Drawing.Point(31, 182);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(68, 17);
            this.label39.TabIndex = 1;
            this.label39.Text = "服务单位：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(31, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "企业信息：";
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The client area is 1200x700. The top strip fills its full width at 80 high, and the
            // sidebar reaches down to 690.
            this.ClientSize = new System.Drawing.Size(1200, 700);
            // panel1 is the only control this method adds directly to the form. Every other
            // control here reaches the window only through the parent it is added to.
            this.Controls.Add(this.panel1);
            // FormBorderStyle None removes the system title bar, caption buttons and resize
            // border. The window then has no built-in way to move, minimize or close except
            // through its own controls, such as btn_min and btn_close on the top strip.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        }
    }
}
