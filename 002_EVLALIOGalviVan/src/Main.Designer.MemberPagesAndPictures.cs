#pragma warning disable 108
#pragma warning disable 114

namespace EVLALIO.GalviVan
{
	public partial class Main : global::System.Windows.Forms.Form
	{
		/// <summary>
		/// Creates no controls and returns nothing; it only configures fields that already exist,
		/// so running it before they are constructed throws NullReferenceException. Each += below
		/// adds a handler rather than replacing one, so calling this method twice would make every
		/// Click and Tick handler here run twice per event.
		/// </summary>
		private void InitializeMemberPagesAndPictures()
		{
			// The fifth Font argument is the GDI character set byte, and GraphicsUnit.Pixel makes
			// 12F mean 12 screen pixels rather than 12 points. txt_mobile and txt_Name get the
			// same face, size and charset, so the three entry boxes render alike.
			this.txt_code.Font = new global::System.Drawing.Font("宋体", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.txt_code.Location = new global::System.Drawing.Point(7, 8);
			this.txt_code.Name = "txt_code";
			// At y=8 with height 14, the box ends at y=22 inside its host. Its TabIndex of 3 ranks
			// it only among its siblings in that host, not across the whole form.
			this.txt_code.Size = new global::System.Drawing.Size(119, 14);
			this.txt_code.TabIndex = 3;
			// 
			// panel61
			// 
			this.panel61.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			// The panel draws the single-line border, and the hosted text box has
			// BorderStyle.None. The box sits at (8,8) and is 258 wide, so it spans x=8 to x=266
			// inside the 271-pixel panel and looks like a padded field. Moving or resizing the
			// text box without its panel breaks that frame.
			this.panel61.Controls.Add(this.txt_mobile);
			this.panel61.Location = new global::System.Drawing.Point(116, 338);
			this.panel61.Name = "panel61";
			this.panel61.Size = new global::System.Drawing.Size(271, 30);
			// Tab order goes through containers first. panel62 (42) comes before panel61 (43), so
			// the name box is reached before the mobile box whatever their own TabIndex values of
			// 1 and 2 say.
			this.panel61.TabIndex = 43;
			// 
			// txt_mobile
			// 
			this.txt_mobile.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			// Same 12-pixel face and charset as txt_code, so typed text lines up across the framed
			// fields.
			this.txt_mobile.Font = new global::System.Drawing.Font("宋体", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.txt_mobile.Location = new global::System.Drawing.Point(8, 8);
			this.txt_mobile.Name = "txt_mobile";
			this.txt_mobile.Size = new global::System.Drawing.Size(258, 14);
			// TabIndex 2 counts only inside panel61, where this box is the only child.
			this.txt_mobile.TabIndex = 2;
			// 
			// panel62
			// 
			this.panel62.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			// The name field is built the same way as panel61: a bordered panel wrapping a
			// borderless text box.
			this.panel62.Controls.Add(this.txt_Name);
			// At y=299 this panel sits 39 pixels above panel61 at y=338. Both are 30 pixels tall,
			// which leaves a 9-pixel gap between the two framed fields.
			this.panel62.Location = new global::System.Drawing.Point(116, 299);
			this.panel62.Name = "panel62";
			this.panel62.Size = new global::System.Drawing.Size(271, 30);
			this.panel62.TabIndex = 42;
			// 
			// txt_Name
			// 
			this.txt_Name.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.txt_Name.Font = new global::System.Drawing.Font("宋体", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			// The same (8,8) offset and 258 width as txt_mobile keep the two fields' text aligned
			// vertically.
			this.txt_Name.Location = new global::System.Drawing.Point(8, 8);
			this.txt_Name.Name = "txt_Name";
			this.txt_Name.Size = new global::System.Drawing.Size(258, 14);
			this.txt_Name.TabIndex = 1;
			// 
			// btn_sendMsg
			// 
			this.btn_sendMsg.BackColor = global::System.Drawing.Color.Transparent;
			// The button is flat with a 2-pixel border and a transparent background.
			// UseVisualStyleBackColor is set to false further down so that the Transparent
			// BackColor is used instead of the themed button face.
			this.btn_sendMsg.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.btn_sendMsg.FlatAppearance.BorderSize = 2;
			this.btn_sendMsg.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			// The three FromArgb bytes are red, green and blue. With no alpha given, the color is
			// fully opaque.
			this.btn_sendMsg.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(117)))), ((int)(((byte)(247)))));
			// At x=275 with width 110, the right edge is at 385, two pixels short of the framed
			// fields' right edge at 116+271=387. At y=375 it sits 7 pixels below the mobile field,
			// which ends at 338+30=368.
			this.btn_sendMsg.Location = new global::System.Drawing.Point(275, 375);
			this.btn_sendMsg.Name = "btn_sendMsg";
			this.btn_sendMsg.Size = new global::System.Drawing.Size(110, 30);
			this.btn_sendMsg.TabIndex = 41;
			this.btn_sendMsg.Text = "发送短信";
			this.btn_sendMsg.UseVisualStyleBackColor = false;
			// A click runs btn_sendMsg_Click. The caption reads "send SMS".
			this.btn_sendMsg.Click += new global::System.EventHandler(this.btn_sendMsg_Click);
			// 
			// panel_invoice
			// 
			this.panel_invoice.Location = new global::System.Drawing.Point(500, 85);
			this.panel_invoice.Name = "panel_invoice";
			this.panel_invoice.Size = new global::System.Drawing.Size(460, 162);
			this.panel_invoice.TabIndex = 39;
			// 
			// label81
			// 
			this.label81.AutoSize = true;
			// Caption labels in this block use a 14-pixel bold face with no charset argument and a
			// mid grey of RGB(77,77,77). FlatStyle.System hands text drawing to the operating
			// system. AutoSize is true, so the Size given below is recomputed from text and font
			// at layout, and editing the width has no lasting effect.
			this.label81.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.label81.Font = new global::System.Drawing.Font("宋体", 14F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
			this.label81.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.label81.Location = new global::System.Drawing.Point(27, 420);
			this.label81.Name = "label81";
			this.label81.Size = new global::System.Drawing.Size(76, 14);
			this.label81.TabIndex = 36;
			this.label81.Text = "Q Q号码：";
			// 
			// label82
			// 
			this.label82.AutoSize = true;
			this.label82.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.label82.Font = new global::System.Drawing.Font("宋体", 14F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
			this.label82.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			// The "contact phone" caption at y=350 sits beside panel61, whose text starts at
			// 338+8=346, so the caption reads level with the mobile field.
			this.label82.Location = new global::System.Drawing.Point(27, 350);
			this.label82.Name = "label82";
			this.label82.Size = new global::System.Drawing.Size(82, 14);
			this.label82.TabIndex = 32;
			this.label82.Text = "联系电话：";
			// 
			// label83
			// 
			this.label83.AutoSize = true;
			this.label83.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.label83.Font = new global::System.Drawing.Font("宋体", 14F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
			this.label83.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			// The "contact person" caption at y=308 lines up with the name box inside panel62,
			// whose text starts at 299+8=307.
			this.label83.Location = new global::System.Drawing.Point(27, 308);
			this.label83.Name = "label83";
			this.label83.Size = new global::System.Drawing.Size(83, 14);
			this.label83.TabIndex = 30;
			this.label83.Text = "联 系 人：";
			// 
			// label84
			// 
			this.label84.AutoSize = true;
			this.label84.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.label84.Font = new global::System.Drawing.Font("宋体", 14F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
			this.label84.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			// This heading starts at x=24, three pixels left of the captions below it at x=27. Its
			// text asks the user to complete the invoicing contact details.
			this.label84.Location = new global::System.Drawing.Point(24, 269);
			this.label84.Name = "label84";
			this.label84.Size = new global::System.Drawing.Size(142, 14);
			this.label84.TabIndex = 29;
			this.label84.Text = "请完善开票人员信息";
			// 
			// lbl_ExpDate
			// 
			this.lbl_ExpDate.AutoSize = true;
			// Value labels in this block sit at x=97, 70 pixels right of their captions at x=27,
			// and show the placeholder "----" until real values are written into Text. They use a
			// 13-pixel bold face, which is why their height is 13.
			this.lbl_ExpDate.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
			this.lbl_ExpDate.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.lbl_ExpDate.Location = new global::System.Drawing.Point(97, 235);
			this.lbl_ExpDate.Name = "lbl_ExpDate";
			this.lbl_ExpDate.Size = new global::System.Drawing.Size(39, 13);
			this.lbl_ExpDate.TabIndex = 22;
			this.lbl_ExpDate.Text = "----";
			// lbl_ExpDate and its caption label85 both start hidden, so the expiry row at y=235
			// shows nothing until both are made visible.
			this.lbl_ExpDate.Visible = false;
			// 
			// label85
			// 
			this.label85.AutoSize = true;
			this.label85.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.label85.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
			this.label85.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			// Rows in this block step by 30 pixels (60, 90, 120, 150, 180, 210), but this last row
			// steps only 25, from 210 to 235.
			this.label85.Location = new global::System.Drawing.Point(27, 235);
			this.label85.Name = "label85";
			this.label85.Size = new global::System.Drawing.Size(77, 13);
			this.label85.TabIndex = 21;
			this.label85.Text = "到期时间：";
			this.label85.Visible = false;
			// 
			// lbl_Amount
			// 
			this.lbl_Amount.AutoSize = true;
			this.lbl_Amount.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
			this.lbl_Amount.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			// The amount value shares y=210 with its caption label86, keeping the pair on one
			// baseline.
			this.lbl_Amount.Location = new global::System.Drawing.Point(97, 210);
			this.lbl_Amount.Name = "lbl_Amount";
			this.lbl_Amount.Size = new global::System.Drawing.Size(39, 13);
			this.lbl_Amount.TabIndex = 20;
			this.lbl_Amount.Text = "----";
			// 
			// label86
			// 
			this.label86.AutoSize = true;
			this.label86.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.label86.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
			this.label86.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.label86.Location = new global::System.Drawing.Point(27, 210);
			this.label86.Name = "label86";
			this.label86.Size = new global::System.Drawing.Size(77, 13);
			this.label86.TabIndex = 19;
			this.label86.Text = "服务金额：";
			// 
			// lbl_level
			// 
			this.lbl_level.AutoSize = true;
			this.lbl_level.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
			this.lbl_level.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			// Each value label takes the same y as its caption. Changing one without the other
			// pulls the row apart.
			this.lbl_level.Location = new global::System.Drawing.Point(97, 180);
			this.lbl_level.Name = "lbl_level";
			this.lbl_level.Size = new global::System.Drawing.Size(39, 13);
			this.lbl_level.TabIndex = 18;
			this.lbl_level.Text = "----";
			// 
			// label88
			// 
			this.label88.AutoSize = true;
			this.label88.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.label88.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
			this.label88.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.label88.Location = new global::System.Drawing.Point(27, 180);
			this.label88.Name = "label88";
			this.label88.Size = new global::System.Drawing.Size(77, 13);
			this.label88.TabIndex = 17;
			this.label88.Text = "企业等级：";
			// 
			// lbl_Swjg
			// 
			this.lbl_Swjg.AutoSize = true;
			this.lbl_Swjg.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
			this.lbl_Swjg.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.lbl_Swjg.Location = new global::System.Drawing.Point(97, 150);
			this.lbl_Swjg.Name = "lbl_Swjg";
			this.lbl_Swjg.Size = new global::System.Drawing.Size(39, 13);
			this.lbl_Swjg.TabIndex = 16;
			this.lbl_Swjg.Text = "----";
			// 
			// label89
			// 
			this.label89.AutoSize = true;
			this.label89.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.label89.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
			this.label89.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.label89.Location = new global::System.Drawing.Point(27, 150);
			this.label89.Name = "label89";
			this.label89.Size = new global::System.Drawing.Size(77, 13);
			this.label89.TabIndex = 15;
			this.label89.Text = "税务机关：";
			// 
			// lbl_Ph
			// 
			this.lbl_Ph.AutoSize = true;
			this.lbl_Ph.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
			this.lbl_Ph.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			// Value labels are all 39 wide here, the AutoSize width for "----" in this font, and
			// they grow to fit once longer text is assigned.
			this.lbl_Ph.Location = new global::System.Drawing.Point(97, 120);
			this.lbl_Ph.Name = "lbl_Ph";
			this.lbl_Ph.Size = new global::System.Drawing.Size(39, 13);
			this.lbl_Ph.TabIndex = 14;
			this.lbl_Ph.Text = "----";
			// 
			// label90
			// 
			this.label90.AutoSize = true;
			this.label90.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.label90.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
			this.label90.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.label90.Location = new global::System.Drawing.Point(27, 120);
			this.label90.Name = "label90";
			this.label90.Size = new global::System.Drawing.Size(77, 13);
			this.label90.TabIndex = 13;
			this.label90.Text = "设备盘号：";
			// 
			// lbl_CompanyTaxNo
			// 
			this.lbl_CompanyTaxNo.AutoSize = true;
			// Among these value labels, only the tax number shows a hand cursor on hover.
			this.lbl_CompanyTaxNo.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.lbl_CompanyTaxNo.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
			this.lbl_CompanyTaxNo.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.lbl_CompanyTaxNo.Location = new global::System.Drawing.Point(97, 90);
			this.lbl_CompanyTaxNo.Name = "lbl_CompanyTaxNo";
			this.lbl_CompanyTaxNo.Size = new global::System.Drawing.Size(39, 13);
			this.lbl_CompanyTaxNo.TabIndex = 3;
			this.lbl_CompanyTaxNo.Text = "----";
			// 
			// label91
			// 
			this.label91.AutoSize = true;
			this.label91.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.label91.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
			this.label91.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.label91.Location = new global::System.Drawing.Point(27, 90);
			this.label91.Name = "label91";
			this.label91.Size = new global::System.Drawing.Size(77, 13);
			this.label91.TabIndex = 2;
			this.label91.Text = "企业税号：";
			// 
			// lbl_CompanyName
			// 
			this.lbl_CompanyName.AutoSize = true;
			this.lbl_CompanyName.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
			this.lbl_CompanyName.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			// The top row, company name, is at y=60. Captions and values take TabIndex 0 and 1
			// here, and the tax row takes 2 and 3.
			this.lbl_CompanyName.Location = new global::System.Drawing.Point(97, 60);
			this.lbl_CompanyName.Name = "lbl_CompanyName";
			this.lbl_CompanyName.Size = new global::System.Drawing.Size(39, 13);
			this.lbl_CompanyName.TabIndex = 1;
			this.lbl_CompanyName.Text = "----";
			// 
			// label92
			// 
			this.label92.AutoSize = true;
			this.label92.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.label92.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
			this.label92.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.label92.Location = new global::System.Drawing.Point(27, 60);
			this.label92.Name = "label92";
			this.label92.Size = new global::System.Drawing.Size(77, 13);
			this.label92.TabIndex = 0;
			this.label92.Text = "企业名称：";
			// 
			// Apply_Member
			// 
			this.Apply_Member.BackColor = global::System.Drawing.Color.White;
			// The first control added is on top of the z-order, so tbc_MemberApply draws over
			// panel69, and both draw over img_ApplyMember wherever they overlap.
			this.Apply_Member.Controls.Add(this.tbc_MemberApply);
			this.Apply_Member.Controls.Add(this.panel69);
			this.Apply_Member.Controls.Add(this.img_ApplyMember);
			// This page has the same location (4,5) and size 972x591 as home_old, online_tax and
			// aboutUs. The caption means "apply for membership".
			this.Apply_Member.Location = new global::System.Drawing.Point(4, 5);
			this.Apply_Member.Name = "Apply_Member";
			this.Apply_Member.Size = new global::System.Drawing.Size(972, 591);
			this.Apply_Member.TabIndex = 17;
			this.Apply_Member.Text = "申请会员";
			// 
			// tbc_MemberApply
			// 
			this.tbc_MemberApply.Appearance = global::System.Windows.Forms.TabAppearance.FlatButtons;
			// Added in step order, so SelectedIndex 0, 1 and 2 map to apply_steup1, apply_steup2
			// and apply_steup3.
			this.tbc_MemberApply.Controls.Add(this.apply_steup1);
			this.tbc_MemberApply.Controls.Add(this.apply_steup2);
			this.tbc_MemberApply.Controls.Add(this.apply_steup3);
			this.tbc_MemberApply.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.tbc_MemberApply.DrawMode = global::System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.tbc_MemberApply.ItemSize = new global::System.Drawing.Size(0, 1);
			this.tbc_MemberApply.Location = new global::System.Drawing.Point(480, 75);
			this.tbc_MemberApply.Name = "tbc_MemberApply";
			// SelectedIndex 0 makes the first step show when the form opens.
			this.tbc_MemberApply.SelectedIndex = 0;
			// The control is 480x480. Each page is placed at (4,5) with size 472x471, so pages end
			// at x=476 and y=476 and leave a 4-pixel margin inside the control.
			this.tbc_MemberApply.Size = new global::System.Drawing.Size(480, 480);
			this.tbc_MemberApply.SizeMode = global::System.Windows.Forms.TabSizeMode.Fixed;
			this.tbc_MemberApply.TabIndex = 3;
			// 
			// apply_steup1
			// 
			this.apply_steup1.BackColor = global::System.Drawing.Color.White;
			// pictureBox46 is added first, so it is frontmost among this page's children. The
			// payment button and the label pairs follow, and pictureBox47 and pictureBox48 are
			// added last, so they sit lowest.
			this.apply_steup1.Controls.Add(this.pictureBox46);
			this.apply_steup1.Controls.Add(this.btn_ApplyMember_payment);
			this.apply_steup1.Controls.Add(this.label94);
			this.apply_steup1.Controls.Add(this.lbl_ApplyMember_EndDate);
			this.apply_steup1.Controls.Add(this.label95);
			this.apply_steup1.Controls.Add(this.lbl_ApplyMember_Amount);
			this.apply_steup1.Controls.Add(this.label97);
			this.apply_steup1.Controls.Add(this.lbl_ApplyMember_TaxNo);
			this.apply_steup1.Controls.Add(this.label99);
			this.apply_steup1.Controls.Add(this.lbl_ApplyMember_CompayName);
			this.apply_steup1.Controls.Add(this.label101);
			this.apply_steup1.Controls.Add(this.pictureBox47);
			this.apply_steup1.Controls.Add(this.pictureBox48);
			this.apply_steup1.Location = new global::System.Drawing.Point(4, 5);
			this.apply_steup1.Name = "apply_steup1";
			this.apply_steup1.Padding = new global::System.Windows.Forms.Padding(3);
			this.apply_steup1.Size = new global::System.Drawing.Size(472, 471);
			this.apply_steup1.TabIndex = 0;
			// 
			// label94
			// 
			this.label94.AutoSize = true;
			// This heading, meaning "check the organization details", has no charset argument,
			// unlike the row labels below, which pass one.
			this.label94.Font = new global::System.Drawing.Font("宋体", 14F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
			this.label94.Location = new global::System.Drawing.Point(82, 162);
			this.label94.Name = "label94";
			this.label94.Size = new global::System.Drawing.Size(91, 14);
			this.label94.TabIndex = 27;
			this.label94.Text = "核对单位信息";
			// 
			// lbl_ApplyMember_EndDate
			// 
			this.lbl_ApplyMember_EndDate.AutoSize = true;
			// Step-one rows put captions at x=123 and values at x=203, at y=196, 225, 253 and 282,
			// which are gaps of 29, 28 and 29 pixels. The values start as "----" and are replaced
			// when the organization's data is filled in.
			this.lbl_ApplyMember_EndDate.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.lbl_ApplyMember_EndDate.Location = new global::System.Drawing.Point(203, 282);
			this.lbl_ApplyMember_EndDate.Name = "lbl_ApplyMember_EndDate";
			this.lbl_ApplyMember_EndDate.Size = new global::System.Drawing.Size(35, 13);
			this.lbl_ApplyMember_EndDate.TabIndex = 26;
			this.lbl_ApplyMember_EndDate.Text = "----";
			// 
			// label95
			// 
			this.label95.AutoSize = true;
			this.label95.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.label95.Location = new global::System.Drawing.Point(123, 282);
			this.label95.Name = "label95";
			this.label95.Size = new global::System.Drawing.Size(72, 13);
			this.label95.TabIndex = 25;
			// The caption means "expiry time" and pairs with lbl_ApplyMember_EndDate on the same y
			// of 282.
			this.label95.Text = "到期时间：";
			// 
			// lbl_ApplyMember_Amount
			// 
			this.lbl_ApplyMember_Amount.AutoSize = true;
			this.lbl_ApplyMember_Amount.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.lbl_ApplyMember_Amount.Location = new global::System.Drawing.Point(203, 253);
			this.lbl_ApplyMember_Amount.Name = "lbl_ApplyMember_Amount";
			this.lbl_ApplyMember_Amount.Size = new global::System.Drawing.Size(35, 13);
			this.lbl_ApplyMember_Amount.TabIndex = 24;
			this.lbl_ApplyMember_Amount.Text = "----";
			// 
			// label97
			// 
			this.label97.AutoSize = true;
			this.label97.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.label97.Location = new global::System.Drawing.Point(123, 253);
			this.label97.Name = "label97";
			this.label97.Size = new global::System.Drawing.Size(72, 13);
			this.label97.TabIndex = 23;
			// The caption means "amount to pay" and pairs with lbl_ApplyMember_Amount at y=253.
			this.label97.Text = "缴费金额：";
			// 
			// lbl_ApplyMember_TaxNo
			// 
			this.lbl_ApplyMember_TaxNo.AutoSize = true;
			this.lbl_ApplyMember_TaxNo.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.lbl_ApplyMember_TaxNo.Location = new global::System.Drawing.Point(203, 225);
			this.lbl_ApplyMember_TaxNo.Name = "lbl_ApplyMember_TaxNo";
			this.lbl_ApplyMember_TaxNo.Size = new global::System.Drawing.Size(35, 13);
			this.lbl_ApplyMember_TaxNo.TabIndex = 22;
			this.lbl_ApplyMember_TaxNo.Text = "----";
			// 
			// label99
			// 
			this.label99.AutoSize = true;
			this.label99.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.label99.Location = new global::System.Drawing.Point(123, 225);
			this.label99.Name = "label99";
			this.label99.Size = new global::System.Drawing.Size(72, 13);
			this.label99.TabIndex = 21;
			// The caption means "organization tax number" and pairs with lbl_ApplyMember_TaxNo at
			// y=225.
			this.label99.Text = "单位税号：";
			// 
			// lbl_ApplyMember_CompayName
			// 
			this.lbl_ApplyMember_CompayName.AutoSize = true;
			this.lbl_ApplyMember_CompayName.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.lbl_ApplyMember_CompayName.Location = new global::System.Drawing.Point(203, 196);
			this.lbl_ApplyMember_CompayName.Name = "lbl_ApplyMember_CompayName";
			this.lbl_ApplyMember_CompayName.Size = new global::System.Drawing.Size(35, 13);
			this.lbl_ApplyMember_CompayName.TabIndex = 20;
			this.lbl_ApplyMember_CompayName.Text = "----";
			// 
			// label101
			// 
			this.label101.AutoSize = true;
			this.label101.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.label101.Location = new global::System.Drawing.Point(123, 196);
			this.label101.Name = "label101";
			this.label101.Size = new global::System.Drawing.Size(72, 13);
			this.label101.TabIndex = 19;
			// The caption means "organization name" and pairs with lbl_ApplyMember_CompayName at
			// y=196.
			this.label101.Text = "单位名称：";
			// 
			// apply_steup2
			// 
			this.apply_steup2.BackColor = global::System.Drawing.Color.White;
			// Step two holds the QR payment view. img_ApplyMember_erweima is added fourth, so the
			// two labels and pictureBox49 draw above it where they overlap.
			this.apply_steup2.Controls.Add(this.label102);
			this.apply_steup2.Controls.Add(this.label103);
			this.apply_steup2.Controls.Add(this.pictureBox49);
			this.apply_steup2.Controls.Add(this.img_ApplyMember_erweima);
			this.apply_steup2.Controls.Add(this.pictureBox50);
			this.apply_steup2.Controls.Add(this.pictureBox51);
			this.apply_steup2.Location = new global::System.Drawing.Point(4, 5);
			this.apply_steup2.Name = "apply_steup2";
			this.apply_steup2.Padding = new global::System.Windows.Forms.Padding(3);
			this.apply_steup2.Size = new global::System.Drawing.Size(472, 471);
			this.apply_steup2.TabIndex = 1;
			// The Text "tabPage2" is never seen, because the collapsed tab headers draw no
			// captions.
			this.apply_steup2.Text = "tabPage2";
			// 
			// label102
			// 
			this.label102.Font = new global::System.Drawing.Font("宋体", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label102.Location = new global::System.Drawing.Point(150, 402);
			this.label102.Name = "label102";
			this.label102.Size = new global::System.Drawing.Size(200, 16);
			this.label102.TabIndex = 45;
			this.label102.Text = "仅支持微信";
			// AutoSize is off, so the 200-pixel width holds, and MiddleCenter centers the text
			// across x=150 to x=350, around x=250.
			this.label102.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label103
			// 
			this.label103.AutoSize = true;
			// At 96 DPI, 14 points is about 18.7 pixels, which rounds to the height of 19. The
			// text asks the user to scan the QR code to pay.
			this.label103.Font = new global::System.Drawing.Font("宋体", 14F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label103.Location = new global::System.Drawing.Point(164, 369);
			this.label103.Name = "label103";
			this.label103.Size = new global::System.Drawing.Size(180, 19);
			this.label103.TabIndex = 44;
			this.label103.Text = "扫描二维码进行支付";
			// 
			// apply_steup3
			// 
			this.apply_steup3.BackColor = global::System.Drawing.Color.White;
			// btn_ApplyMember_Success is added first and is frontmost on the success step. The
			// picture boxes added after it draw beneath it.
			this.apply_steup3.Controls.Add(this.btn_ApplyMember_Success);
			this.apply_steup3.Controls.Add(this.pictureBox53);
			this.apply_steup3.Controls.Add(this.label104);
			this.apply_steup3.Controls.Add(this.label105);
			this.apply_steup3.Controls.Add(this.pictureBox56);
			this.apply_steup3.Controls.Add(this.pictureBox59);
			this.apply_steup3.Location = new global::System.Drawing.Point(4, 5);
			this.apply_steup3.Name = "apply_steup3";
			this.apply_steup3.Size = new global::System.Drawing.Size(472, 471);
			this.apply_steup3.TabIndex = 2;
			// As with step two, this Text is hidden by the collapsed headers.
			this.apply_steup3.Text = "tabPage1";
			// 
			// label104
			// 
			this.label104.AutoSize = true;
			// At 96 DPI, 13 points is about 17.3 pixels, which rounds to the height of 18. The
			// text says the membership fee was paid.
			this.label104.Font = new global::System.Drawing.Font("宋体", 13F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label104.Location = new global::System.Drawing.Point(159, 245);
			this.label104.Name = "label104";
			this.label104.Size = new global::System.Drawing.Size(188, 18);
			this.label104.TabIndex = 53;
			this.label104.Text = "您已成功缴纳会员费！";
			// 
			// label105
			// 
			this.label105.AutoSize = true;
			// At 96 DPI, 20 points is about 26.7 pixels, which rounds to the height of 27. The
			// label ends at 184+27=211, which leaves 34 pixels above label104 at y=245. The text
			// reads "payment successful".
			this.label105.Font = new global::System.Drawing.Font("宋体", 20F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label105.Location = new global::System.Drawing.Point(181, 184);
			this.label105.Name = "label105";
			this.label105.Size = new global::System.Drawing.Size(147, 27);
			this.label105.TabIndex = 52;
			this.label105.Text = "付款成功！";
			// 
			// home_old
			// 
			this.home_old.Controls.Add(this.pl_home);
			this.home_old.Location = new global::System.Drawing.Point(4, 5);
			this.home_old.Name = "home_old";
			this.home_old.Padding = new global::System.Windows.Forms.Padding(3);
			this.home_old.Size = new global::System.Drawing.Size(972, 591);
			this.home_old.TabIndex = 0;
			this.home_old.Text = "Old";
			// UseVisualStyleBackColor true gives the page the themed background instead of its
			// BackColor.
			this.home_old.UseVisualStyleBackColor = true;
			// 
			// pl_home
			// 
			this.pl_home.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
			// Children are added from panel10 down to panel2, so panel10 is frontmost and panel2
			// is at the back. panel2, at (3,5) and 795x405, reaches y=410 and overlaps panel9 and
			// panel10, and those two draw over it.
			this.pl_home.Controls.Add(this.panel10);
			this.pl_home.Controls.Add(this.panel9);
			this.pl_home.Controls.Add(this.panel8);
			this.pl_home.Controls.Add(this.panel6);
			this.pl_home.Controls.Add(this.panel5);
			this.pl_home.Controls.Add(this.panel2);
			// Dock Fill overrides the Location and Size given next. Inside the page's 3-pixel
			// padding the panel gets 972−6=966 by 591−6=585, which are the values written here.
			this.pl_home.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.pl_home.Location = new global::System.Drawing.Point(3, 3);
			this.pl_home.Name = "pl_home";
			this.pl_home.Size = new global::System.Drawing.Size(966, 585);
			this.pl_home.TabIndex = 1;
			// 
			// panel10
			// 
			this.panel10.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
			// panel_invoice1 is added first and draws over every label in this panel.
			this.panel10.Controls.Add(this.panel_invoice1);
			this.panel10.Controls.Add(this.lbl_TermOfValidity);
			this.panel10.Controls.Add(this.lbl_UserAmount);
			this.panel10.Controls.Add(this.lbl_Userlevel);
			this.panel10.Controls.Add(this.lbl_Taxation);
			this.panel10.Controls.Add(this.lbl_PlateNumber);
			this.panel10.Controls.Add(this.lbl_TaxNumber);
			this.panel10.Controls.Add(this.lbl_CompanyName_old);
			this.panel10.Controls.Add(this.pictureBox21);
			this.panel10.Controls.Add(this.label24);
			this.panel10.Controls.Add(this.label17);
			this.panel10.Controls.Add(this.label16);
			this.panel10.Controls.Add(this.label15);
			this.panel10.Controls.Add(this.label14);
			this.panel10.Controls.Add(this.label13);
			this.panel10.Controls.Add(this.label12);
			this.panel10.Controls.Add(this.label11);
			this.panel10.Location = new global::System.Drawing.Point(40, 223);
			this.panel10.Name = "panel10";
			this.panel10.Size = new global::System.Drawing.Size(755, 186);
			this.panel10.TabIndex = 2;
			// 
			// panel_invoice1
			// 
			this.panel_invoice1.Location = new global::System.Drawing.Point(402, 45);
			this.panel_invoice1.Name = "panel_invoice1";
			this.panel_invoice1.Size = new global::System.Drawing.Size(353, 138);
			this.panel_invoice1.TabIndex = 22;
			this.panel_invoice1.Visible = false;
			// 
			// lbl_TermOfValidity
			// 
			this.lbl_TermOfValidity.AutoSize = true;
			// This value sits at x=131 rather than 96 because its caption label17 is 77 wide:
			// 48+77=125, which would overlap a value at 96. The 41-wide captions end at 48+41=89,
			// so their values fit at 96.
			this.lbl_TermOfValidity.Location = new global::System.Drawing.Point(131, 152);
			this.lbl_TermOfValidity.Name = "lbl_TermOfValidity";
			// A padding of 5 above and 5 below around 12-pixel text gives a height of 22. Rows in
			// this panel sit at y=20, 42, 64, 86, 108, 130 and 152, a step of 22, so adjacent rows
			// touch with no gap.
			this.lbl_TermOfValidity.Padding = new global::System.Windows.Forms.Padding(0, 5, 0, 5);
			this.lbl_TermOfValidity.Size = new global::System.Drawing.Size(53, 22);
			this.lbl_TermOfValidity.TabIndex = 21;
			this.lbl_TermOfValidity.Text = "————";
			// 
			// lbl_UserAmount
			// 
			this.lbl_UserAmount.AutoSize = true;
			this.lbl_UserAmount.Location = new global::System.Drawing.Point(96, 130);
			this.lbl_UserAmount.Name = "lbl_UserAmount";
			this.lbl_UserAmount.Padding = new global::System.Windows.Forms.Padding(0, 5, 0, 5);
			this.lbl_UserAmount.Size = new global::System.Drawing.Size(53, 22);
			this.lbl_UserAmount.TabIndex = 20;
			this.lbl_UserAmount.Text = "————";
			// 
			// lbl_Userlevel
			// 
			this.lbl_Userlevel.AutoSize = true;
			this.lbl_Userlevel.Location = new global::System.Drawing.Point(96, 108);
			this.lbl_Userlevel.Name = "lbl_Userlevel";
			this.lbl_Userlevel.Padding = new global::System.Windows.Forms.Padding(0, 5, 0, 5);
			this.lbl_Userlevel.Size = new global::System.Drawing.Size(53, 22);
			this.lbl_Userlevel.TabIndex = 19;
			this.lbl_Userlevel.Text = "————";
			// 
			// lbl_Taxation
			// 
			this.lbl_Taxation.AutoSize = true;
			this.lbl_Taxation.Location = new global::System.Drawing.Point(96, 86);
			this.lbl_Taxation.Name = "lbl_Taxation";
			this.lbl_Taxation.Padding = new global::System.Windows.Forms.Padding(0, 5, 0, 5);
			// With AutoSize on and no Text, the width is 0, so the label takes no space until text
			// is assigned and AutoSize widens it.
			this.lbl_Taxation.Size = new global::System.Drawing.Size(0, 22);
			this.lbl_Taxation.TabIndex = 18;
			// 
			// lbl_PlateNumber
			// 
			this.lbl_PlateNumber.AutoSize = true;
			this.lbl_PlateNumber.Location = new global::System.Drawing.Point(96, 64);
			this.lbl_PlateNumber.Name = "lbl_PlateNumber";
			this.lbl_PlateNumber.Padding = new global::System.Windows.Forms.Padding(0, 5, 0, 5);
			this.lbl_PlateNumber.Size = new global::System.Drawing.Size(0, 22);
			this.lbl_PlateNumber.TabIndex = 17;
			// 
			// lbl_TaxNumber
			// 
			this.lbl_TaxNumber.AutoSize = true;
			this.lbl_TaxNumber.Location = new global::System.Drawing.Point(96, 42);
			this.lbl_TaxNumber.Name = "lbl_TaxNumber";
			this.lbl_TaxNumber.Padding = new global::System.Windows.Forms.Padding(0, 5, 0, 5);
			this.lbl_TaxNumber.Size = new global::System.Drawing.Size(0, 22);
			this.lbl_TaxNumber.TabIndex = 16;
			// 
			// lbl_CompanyName_old
			// 
			this.lbl_CompanyName_old.AutoSize = true;
			this.lbl_CompanyName_old.Location = new global::System.Drawing.Point(96, 20);
			this.lbl_CompanyName_old.Name = "lbl_CompanyName_old";
			this.lbl_CompanyName_old.Padding = new global::System.Windows.Forms.Padding(0, 5, 0, 5);
			this.lbl_CompanyName_old.Size = new global::System.Drawing.Size(29, 22);
			this.lbl_CompanyName_old.TabIndex = 15;
			// Unlike the other values in this panel, which start as "————" or empty, the name
			// value starts as "----".
			this.lbl_CompanyName_old.Text = "----";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new global::System.Drawing.Point(400, 20);
			this.label24.Name = "label24";
			this.label24.Padding = new global::System.Windows.Forms.Padding(0, 5, 0, 5);
			this.label24.Size = new global::System.Drawing.Size(41, 22);
			this.label24.TabIndex = 7;
			this.label24.Text = "发票：";
			// This "invoice" caption and panel_invoice1 are hidden together, so the right half of
			// panel10 is blank until both are shown.
			this.label24.Visible = false;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new global::System.Drawing.Point(48, 152);
			this.label17.Name = "label17";
			this.label17.Padding = new global::System.Windows.Forms.Padding(0, 5, 0, 5);
			this.label17.Size = new global::System.Drawing.Size(77, 22);
			this.label17.TabIndex = 6;
			// The caption means "service validity period". It is the widest caption in the column
			// at 77 pixels, which is what pushes its value to x=131.
			this.label17.Text = "服务有效期：";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new global::System.Drawing.Point(48, 130);
			this.label16.Name = "label16";
			this.label16.Padding = new global::System.Windows.Forms.Padding(0, 5, 0, 5);
			this.label16.Size = new global::System.Drawing.Size(41, 22);
			this.label16.TabIndex = 5;
			this.label16.Text = "金额：";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new global::System.Drawing.Point(48, 108);
			this.label15.Name = "label15";
			this.label15.Padding = new global::System.Windows.Forms.Padding(0, 5, 0, 5);
			this.label15.Size = new global::System.Drawing.Size(41, 22);
			this.label15.TabIndex = 4;
			this.label15.Text = "等级：";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new global::System.Drawing.Point(48, 86);
			this.label14.Name = "label14";
			this.label14.Padding = new global::System.Windows.Forms.Padding(0, 5, 0, 5);
			this.label14.Size = new global::System.Drawing.Size(41, 22);
			this.label14.TabIndex = 3;
			this.label14.Text = "税务：";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new global::System.Drawing.Point(48, 64);
			this.label13.Name = "label13";
			this.label13.Padding = new global::System.Windows.Forms.Padding(0, 5, 0, 5);
			this.label13.Size = new global::System.Drawing.Size(41, 22);
			this.label13.TabIndex = 2;
			this.label13.Text = "盘号：";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new global::System.Drawing.Point(48, 42);
			this.label12.Name = "label12";
			this.label12.Padding = new global::System.Windows.Forms.Padding(0, 5, 0, 5);
			this.label12.Size = new global::System.Drawing.Size(41, 22);
			this.label12.TabIndex = 1;
			this.label12.Text = "税号：";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new global::System.Drawing.Point(48, 20);
			this.label11.Name = "label11";
			this.label11.Padding = new global::System.Windows.Forms.Padding(0, 5, 0, 5);
			this.label11.Size = new global::System.Drawing.Size(41, 22);
			this.label11.TabIndex = 0;
			this.label11.Text = "名称：";
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.pictureBox11);
			this.panel9.Controls.Add(this.pictureBox10);
			this.panel9.Controls.Add(this.pictureBox9);
			this.panel9.Controls.Add(this.pic_index_img);
			this.panel9.Location = new global::System.Drawing.Point(40, 62);
			this.panel9.Name = "panel9";
			this.panel9.Size = new global::System.Drawing.Size(755, 155);
			this.panel9.TabIndex = 1;
			// 
			// panel6
			// 
			this.panel6.BackColor = global::System.Drawing.Color.White;
			// btn_onlinePayment_old is added fifth. panel12 is added last, so it draws behind
			// every picture and the button wherever they overlap.
			this.panel6.Controls.Add(this.pictureBox17);
			this.panel6.Controls.Add(this.pictureBox16);
			this.panel6.Controls.Add(this.pictureBox15);
			this.panel6.Controls.Add(this.pictureBox14);
			this.panel6.Controls.Add(this.btn_onlinePayment_old);
			this.panel6.Controls.Add(this.pictureBox12);
			this.panel6.Controls.Add(this.panel12);
			this.panel6.Location = new global::System.Drawing.Point(810, 264);
			this.panel6.Name = "panel6";
			this.panel6.Size = new global::System.Drawing.Size(350, 200);
			this.panel6.TabIndex = 3;
			// 
			// panel5
			// 
			this.panel5.BackColor = global::System.Drawing.Color.White;
			// panel_index_news, at (20,40) and 310x155 inside this 350x195 panel, ends at x=330
			// and y=195, so it runs to the bottom edge and leaves a 40-pixel band on top for
			// panel11.
			this.panel5.Controls.Add(this.panel_index_news);
			this.panel5.Controls.Add(this.panel11);
			this.panel5.Location = new global::System.Drawing.Point(804, 5);
			this.panel5.Name = "panel5";
			this.panel5.Size = new global::System.Drawing.Size(350, 195);
			this.panel5.TabIndex = 2;
			// 
			// panel_index_news
			// 
			this.panel_index_news.BackColor = global::System.Drawing.Color.White;
			// No children are added to this panel here. It stays empty until items are put into
			// its Controls.
			this.panel_index_news.Location = new global::System.Drawing.Point(20, 40);
			this.panel_index_news.Name = "panel_index_news";
			this.panel_index_news.Size = new global::System.Drawing.Size(310, 155);
			this.panel_index_news.TabIndex = 1;
			// 
			// panel2
			// 
			this.panel2.BackColor = global::System.Drawing.Color.White;
			// This panel is empty, and because it is added last to pl_home it draws beneath panel9
			// and panel10.
			this.panel2.Location = new global::System.Drawing.Point(3, 5);
			this.panel2.Name = "panel2";
			this.panel2.Size = new global::System.Drawing.Size(795, 405);
			this.panel2.TabIndex = 0;
			// 
			// online_tax
			// 
			this.online_tax.Controls.Add(this.panel_recommended_application);
			this.online_tax.Controls.Add(this.panel3);
			this.online_tax.Location = new global::System.Drawing.Point(4, 5);
			this.online_tax.Name = "online_tax";
			this.online_tax.Padding = new global::System.Windows.Forms.Padding(3);
			this.online_tax.Size = new global::System.Drawing.Size(972, 591);
			this.online_tax.TabIndex = 1;
			// The page Text is "wsbs" as set here.
			this.online_tax.Text = "wsbs";
			this.online_tax.UseVisualStyleBackColor = true;
			// 
			// panel_recommended_application
			// 
			this.panel_recommended_application.BackColor = global::System.Drawing.Color.White;
			// The recommended panel is 953x223 and starts at y=362, so it ends at y=585, the
			// bottom of the filled area.
			this.panel_recommended_application.Controls.Add(this.panel17);
			this.panel_recommended_application.Location = new global::System.Drawing.Point(10, 362);
			this.panel_recommended_application.Name = "panel_recommended_application";
			this.panel_recommended_application.Size = new global::System.Drawing.Size(953, 223);
			this.panel_recommended_application.TabIndex = 1;
			// 
			// panel3
			// 
			this.panel3.BackColor = global::System.Drawing.Color.White;
			this.panel3.Controls.Add(this.panel_onlinetax);
			this.panel3.Controls.Add(this.panel16);
			// Dock Fill gives this panel 966x585 inside the page's 3-pixel padding, the same
			// arithmetic as pl_home.
			this.panel3.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new global::System.Drawing.Point(3, 3);
			this.panel3.Name = "panel3";
			this.panel3.Size = new global::System.Drawing.Size(966, 585);
			this.panel3.TabIndex = 0;
			// 
			// panel_onlinetax
			// 
			this.panel_onlinetax.Location = new global::System.Drawing.Point(10, 46);
			this.panel_onlinetax.Name = "panel_onlinetax";
			this.panel_onlinetax.Size = new global::System.Drawing.Size(950, 281);
			this.panel_onlinetax.TabIndex = 2;
			// 
			// aboutUs
			// 
			this.aboutUs.BackColor = global::System.Drawing.Color.White;
			// panel36 is added before wb_about, so it draws over the browser where they overlap.
			this.aboutUs.Controls.Add(this.panel36);
			this.aboutUs.Controls.Add(this.wb_about);
			this.aboutUs.Location = new global::System.Drawing.Point(4, 5);
			this.aboutUs.Name = "aboutUs";
			this.aboutUs.Size = new global::System.Drawing.Size(972, 591);
			this.aboutUs.TabIndex = 18;
			this.aboutUs.Text = "aboutUs";
			// 
			// wb_about
			// 
			this.wb_about.Location = new global::System.Drawing.Point(10, 40);
			// MinimumSize of 20x20 stops the browser control from being shrunk below that size by
			// layout.
			this.wb_about.MinimumSize = new global::System.Drawing.Size(20, 20);
			this.wb_about.Name = "wb_about";
			this.wb_about.Size = new global::System.Drawing.Size(950, 552);
			this.wb_about.TabIndex = 3;
			// 
			// timer3
			// 
			this.timer3.Interval = 1000;
			this.timer3.Tick += new global::System.EventHandler(this.timer3_Tick);
			// 
			// pictureBox36
			// 
			this.pictureBox36.Location = new global::System.Drawing.Point(135, 328);
			this.pictureBox36.Name = "pictureBox36";
			this.pictureBox36.Size = new global::System.Drawing.Size(125, 72);
			this.pictureBox36.TabIndex = 9;
			this.pictureBox36.TabStop = false;
			// 
			// pictureBox37
			// 
			this.pictureBox37.Location = new global::System.Drawing.Point(0, 328);
			this.pictureBox37.Name = "pictureBox37";
			this.pictureBox37.Size = new global::System.Drawing.Size(125, 72);
			this.pictureBox37.TabIndex = 8;
			this.pictureBox37.TabStop = false;
			// 
			// pictureBox38
			// 
			this.pictureBox38.Location = new global::System.Drawing.Point(135, 246);
			this.pictureBox38.Name = "pictureBox38";
			this.pictureBox38.Size = new global::System.Drawing.Size(125, 72);
			this.pictureBox38.TabIndex = 7;
			this.pictureBox38.TabStop = false;
			// 
			// pictureBox39
			// 
			this.pictureBox39.Location = new global::System.Drawing.Point(0, 246);
			this.pictureBox39.Name = "pictureBox39";
			this.pictureBox39.Size = new global::System.Drawing.Size(125, 72);
			this.pictureBox39.TabIndex = 6;
			this.pictureBox39.TabStop = false;
			// 
			// pictureBox41
			// 
			this.pictureBox41.Location = new global::System.Drawing.Point(135, 164);
			this.pictureBox41.Name = "pictureBox41";
			this.pictureBox41.Size = new global::System.Drawing.Size(125, 72);
			this.pictureBox41.TabIndex = 5;
			this.pictureBox41.TabStop = false;
			// 
			// pictureBox43
			// 
			this.pictureBox43.Location = new global::System.Drawing.Point(0, 164);
			this.pictureBox43.Name = "pictureBox43";
			this.pictureBox43.Size = new global::System.Drawing.Size(125, 72);
			this.pictureBox43.TabIndex = 4;
			this.pictureBox43.TabStop = false;
			// 
			// pictureBox45
			// 
			this.pictureBox45.Location = new global::System.Drawing.Point(135, 82);
			this.pictureBox45.Name = "pictureBox45";
			this.pictureBox45.Size = new global::System.Drawing.Size(125, 72);
			this.pictureBox45.TabIndex = 3;
			this.pictureBox45.TabStop = false;
			// 
			// pictureBox60
			// 
			this.pictureBox60.Location = new global::System.Drawing.Point(0, 82);
			this.pictureBox60.Name = "pictureBox60";
			this.pictureBox60.Size = new global::System.Drawing.Size(125, 72);
			this.pictureBox60.TabIndex = 2;
			this.pictureBox60.TabStop = false;
			// 
			// pictureBox61
			// 
			this.pictureBox61.Location = new global::System.Drawing.Point(135, 0);
			this.pictureBox61.Name = "pictureBox61";
			this.pictureBox61.Size = new global::System.Drawing.Size(125, 72);
			this.pictureBox61.TabIndex = 1;
			this.pictureBox61.TabStop = false;
			// 
			// pictureBox62
			// 
			this.pictureBox62.Location = new global::System.Drawing.Point(0, 0);
			this.pictureBox62.Name = "pictureBox62";
			this.pictureBox62.Size = new global::System.Drawing.Size(125, 72);
			this.pictureBox62.TabIndex = 0;
			this.pictureBox62.TabStop = false;
			// 
			// pictureBox63
			// 
			this.pictureBox63.Image = global::EVLALIO.GalviVan.Properties.Resources.title_application;
			this.pictureBox63.Location = new global::System.Drawing.Point(15, 5);
			this.pictureBox63.Name = "pictureBox63";
			this.pictureBox63.Size = new global::System.Drawing.Size(110, 30);
			this.pictureBox63.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox63.TabIndex = 7;
			this.pictureBox63.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = global::EVLALIO.GalviVan.Properties.Resources.title_service;
			// This title sits 5 pixels further left than pictureBox63 (x=10 against x=15) but has
			// the same size and mode.
			this.pictureBox2.Location = new global::System.Drawing.Point(10, 5);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new global::System.Drawing.Size(110, 30);
			this.pictureBox2.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox2.TabIndex = 6;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox29
			// 
			this.pictureBox29.Location = new global::System.Drawing.Point(0, 10);
			this.pictureBox29.Name = "pictureBox29";
			this.pictureBox29.Size = new global::System.Drawing.Size(120, 145);
			this.pictureBox29.TabIndex = 0;
			this.pictureBox29.TabStop = false;
			// 
			// pictureBox31
			// 
			this.pictureBox31.Location = new global::System.Drawing.Point(520, 10);
			this.pictureBox31.Name = "pictureBox31";
			this.pictureBox31.Size = new global::System.Drawing.Size(120, 145);
			this.pictureBox31.TabIndex = 4;
			this.pictureBox31.TabStop = false;
			// 
			// pictureBox32
			// 
			this.pictureBox32.Location = new global::System.Drawing.Point(130, 10);
			this.pictureBox32.Name = "pictureBox32";
			this.pictureBox32.Size = new global::System.Drawing.Size(120, 145);
			this.pictureBox32.TabIndex = 1;
			this.pictureBox32.TabStop = false;
			// 
			// pictureBox34
			// 
			this.pictureBox34.Location = new global::System.Drawing.Point(390, 10);
			this.pictureBox34.Name = "pictureBox34";
			this.pictureBox34.Size = new global::System.Drawing.Size(120, 145);
			this.pictureBox34.TabIndex = 3;
			this.pictureBox34.TabStop = false;
			// 
			// pictureBox35
			// 
			this.pictureBox35.Location = new global::System.Drawing.Point(260, 10);
			this.pictureBox35.Name = "pictureBox35";
			this.pictureBox35.Size = new global::System.Drawing.Size(120, 145);
			this.pictureBox35.TabIndex = 2;
			this.pictureBox35.TabStop = false;
			// 
			// panel21
			// 
			this.panel21.BackgroundImage = global::EVLALIO.GalviVan.Properties.Resources.colud_kaipiao;
			this.panel21.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Center;
			this.panel21.Controls.Add(this.btn_novice_guide);
			this.panel21.Controls.Add(this.imgbtn_baiWangYun);
			this.panel21.Location = new global::System.Drawing.Point(10, 10);
			this.panel21.Name = "panel21";
			this.panel21.Size = new global::System.Drawing.Size(460, 220);
			this.panel21.TabIndex = 3;
			// 
			// btn_novice_guide
			// 
			this.btn_novice_guide.BackColor = global::System.Drawing.Color.Transparent;
			this.btn_novice_guide.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.btn_novice_guide.Image = global::EVLALIO.GalviVan.Properties.Resources.btn_novice_guide;
			// At (310,145) this button lies right of imgbtn_baiWangYun, which spans x=148 to
			// x=308. It starts hidden.
			this.btn_novice_guide.Location = new global::System.Drawing.Point(310, 145);
			this.btn_novice_guide.Name = "btn_novice_guide";
			this.btn_novice_guide.Size = new global::System.Drawing.Size(58, 34);
			this.btn_novice_guide.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.btn_novice_guide.TabIndex = 1;
			this.btn_novice_guide.TabStop = false;
			this.btn_novice_guide.Visible = false;
			// The handler is wired even while the button is hidden. It fires only after Visible
			// becomes true.
			this.btn_novice_guide.Click += new global::System.EventHandler(this.btn_novice_guide_Click);
			// 
			// imgbtn_baiWangYun
			// 
			this.imgbtn_baiWangYun.BackColor = global::System.Drawing.Color.Transparent;
			this.imgbtn_baiWangYun.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.imgbtn_baiWangYun.Image = global::EVLALIO.GalviVan.Properties.Resources.imgbtn_baiWangYun;
			// Centered in the 460-wide panel: 148 + 160/2 = 228, about half of 460.
			this.imgbtn_baiWangYun.Location = new global::System.Drawing.Point(148, 129);
			this.imgbtn_baiWangYun.Name = "imgbtn_baiWangYun";
			this.imgbtn_baiWangYun.Size = new global::System.Drawing.Size(160, 50);
			this.imgbtn_baiWangYun.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.imgbtn_baiWangYun.TabIndex = 0;
			this.imgbtn_baiWangYun.TabStop = false;
			// Clicking this image runs open_baiWangYunWeb_Click, which is a different handler from
			// the one named imgbtn_baiWangYun_Click below.
			this.imgbtn_baiWangYun.Click += new global::System.EventHandler(this.open_baiWangYunWeb_Click);
			// 
			// pnl_kaipiao_old
			// 
			this.pnl_kaipiao_old.BackgroundImage = global::EVLALIO.GalviVan.Properties.Resources.tradition_kaipiao;
			this.pnl_kaipiao_old.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Center;
			// btn_loginKpSystem is added first, so it is above btn_FocusKp. They stack vertically
			// and do not overlap: 112+50=162 ends above y=172.
			this.pnl_kaipiao_old.Controls.Add(this.btn_loginKpSystem);
			this.pnl_kaipiao_old.Controls.Add(this.btn_FocusKp);
			this.pnl_kaipiao_old.Location = new global::System.Drawing.Point(480, 10);
			this.pnl_kaipiao_old.Name = "pnl_kaipiao_old";
			this.pnl_kaipiao_old.Size = new global::System.Drawing.Size(170, 220);
			this.pnl_kaipiao_old.TabIndex = 2;
			// 
			// btn_loginKpSystem
			// 
			this.btn_loginKpSystem.BackColor = global::System.Drawing.Color.Transparent;
			this.btn_loginKpSystem.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.btn_loginKpSystem.Image = global::EVLALIO.GalviVan.Properties.Resources.btn_login_taxSystem_new;
			this.btn_loginKpSystem.Location = new global::System.Drawing.Point(30, 112);
			this.btn_loginKpSystem.Name = "btn_loginKpSystem";
			this.btn_loginKpSystem.Size = new global::System.Drawing.Size(110, 50);
			this.btn_loginKpSystem.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.btn_loginKpSystem.TabIndex = 1;
			this.btn_loginKpSystem.TabStop = false;
			// This image's Click runs imgbtn_baiWangYun_Click, despite that handler's name
			// pointing at another control.
			this.btn_loginKpSystem.Click += new global::System.EventHandler(this.imgbtn_baiWangYun_Click);
			// 
			// btn_FocusKp
			// 
			this.btn_FocusKp.BackColor = global::System.Drawing.Color.Transparent;
			this.btn_FocusKp.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.btn_FocusKp.Image = global::EVLALIO.GalviVan.Properties.Resources.btn_uk_web;
			// The second button starts at y=172, 10 pixels below the first one's bottom at 162,
			// and ends at 197 inside the 220-tall panel.
			this.btn_FocusKp.Location = new global::System.Drawing.Point(30, 172);
			this.btn_FocusKp.Name = "btn_FocusKp";
			this.btn_FocusKp.Size = new global::System.Drawing.Size(110, 25);
			this.btn_FocusKp.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.btn_FocusKp.TabIndex = 0;
			this.btn_FocusKp.TabStop = false;
			// A click runs btn_ofd_Click.
			this.btn_FocusKp.Click += new global::System.EventHandler(this.btn_ofd_Click);
			// 
			// panel19
			// 
			this.panel19.BackgroundImage = global::EVLALIO.GalviVan.Properties.Resources.line4;
			// Header strips panel19, panel23, panel25, panel49, panel55 and panel18 share one
			// pattern: at (10,0), 950x40, with the line4 image under Zoom layout, so the image
			// scales to fit while keeping its proportions.
			this.panel19.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
			this.panel19.Controls.Add(this.pic_servicecentre_back);
			this.panel19.Controls.Add(this.label34);
			this.panel19.Location = new global::System.Drawing.Point(10, 0);
			this.panel19.Name = "panel19";
			this.panel19.Size = new global::System.Drawing.Size(950, 40);
			this.panel19.TabIndex = 1;
			// 
			// pic_servicecentre_back
			// 
			this.pic_servicecentre_back.Image = global::EVLALIO.GalviVan.Properties.Resources.btn_back;
			this.pic_servicecentre_back.Location = new global::System.Drawing.Point(1000, 10);
			this.pic_servicecentre_back.Name = "pic_servicecentre_back";
			this.pic_servicecentre_back.Size = new global::System.Drawing.Size(100, 30);
			this.pic_servicecentre_back.TabIndex = 3;
			this.pic_servicecentre_back.TabStop = false;
			// A click runs pic_servicecentre_Click.
			this.pic_servicecentre_back.Click += new global::System.EventHandler(this.pic_servicecentre_Click);
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			// These breadcrumb labels use a 16-pixel Microsoft Sans Serif face with the charset
			// argument. The text reads "Current location: Home › Finance and tax services".
			this.label34.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 16F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.label34.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
			this.label34.Location = new global::System.Drawing.Point(5, 10);
			this.label34.Name = "label34";
			this.label34.Size = new global::System.Drawing.Size(201, 20);
			this.label34.TabIndex = 2;
			this.label34.Text = "当前位置：首页》财税服务";
			// 
			// panel23
			// 
			this.panel23.BackgroundImage = global::EVLALIO.GalviVan.Properties.Resources.line4;
			this.panel23.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
			this.panel23.Controls.Add(this.pic_product_center_back);
			this.panel23.Controls.Add(this.label35);
			this.panel23.Location = new global::System.Drawing.Point(10, 0);
			this.panel23.Name = "panel23";
			this.panel23.Size = new global::System.Drawing.Size(950, 40);
			this.panel23.TabIndex = 1;
			// 
			// pic_product_center_back
			// 
			this.pic_product_center_back.Image = global::EVLALIO.GalviVan.Properties.Resources.btn_back;
			// Wired to pic_product_center_back_Click below, with the same btn_back image as the
			// other back buttons.
			this.pic_product_center_back.Location = new global::System.Drawing.Point(1015, 7);
			this.pic_product_center_back.Name = "pic_product_center_back";
			this.pic_product_center_back.Size = new global::System.Drawing.Size(100, 30);
			this.pic_product_center_back.TabIndex = 10;
			this.pic_product_center_back.TabStop = false;
			this.pic_product_center_back.Click += new global::System.EventHandler(this.pic_product_center_back_Click);
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 16F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.label35.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
			this.label35.Location = new global::System.Drawing.Point(5, 10);
			this.label35.Name = "label35";
			this.label35.Size = new global::System.Drawing.Size(201, 20);
			this.label35.TabIndex = 2;
			// The breadcrumb reads "Current location: Home › Product center".
			this.label35.Text = "当前位置：首页》产品中心";
			// 
			// panel25
			// 
			this.panel25.BackgroundImage = global::EVLALIO.GalviVan.Properties.Resources.line4;
			this.panel25.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
			// The order is read, back-home, back-to-list, then the label. Earlier Adds are in
			// front, so pic_new_goback_home draws over pic_go_newlist.
			this.panel25.Controls.Add(this.pic_read_news);
			this.panel25.Controls.Add(this.pic_new_goback_home);
			this.panel25.Controls.Add(this.pic_go_newlist);
			this.panel25.Controls.Add(this.label36);
			this.panel25.Location = new global::System.Drawing.Point(10, 0);
			this.panel25.Name = "panel25";
			this.panel25.Size = new global::System.Drawing.Size(950, 40);
			this.panel25.TabIndex = 0;
			// 
			// pic_read_news
			// 
			this.pic_read_news.Image = global::EVLALIO.GalviVan.Properties.Resources.btn_read;
			// At x=740 with width 100, the read button ends at 840, 5 pixels left of the back
			// buttons at x=845.
			this.pic_read_news.Location = new global::System.Drawing.Point(740, 6);
			this.pic_read_news.Name = "pic_read_news";
			this.pic_read_news.Size = new global::System.Drawing.Size(100, 29);
			this.pic_read_news.TabIndex = 4;
			this.pic_read_news.TabStop = false;
			this.pic_read_news.Click += new global::System.EventHandler(this.pic_read_news_Click);
			// 
			// pic_new_goback_home
			// 
			this.pic_new_goback_home.Image = global::EVLALIO.GalviVan.Properties.Resources.btn_back;
			// pic_new_goback_home and pic_go_newlist share the same location and size. Only the
			// front one, pic_new_goback_home, is visible and clickable unless code hides it or
			// changes the z-order.
			this.pic_new_goback_home.Location = new global::System.Drawing.Point(845, 6);
			this.pic_new_goback_home.Name = "pic_new_goback_home";
			this.pic_new_goback_home.Size = new global::System.Drawing.Size(100, 29);
			this.pic_new_goback_home.TabIndex = 2;
			this.pic_new_goback_home.TabStop = false;
			this.pic_new_goback_home.Click += new global::System.EventHandler(this.pic_new_goback_home_Click);
			// 
			// pic_go_newlist
			// 
			this.pic_go_newlist.Image = global::EVLALIO.GalviVan.Properties.Resources.btn_back;
			this.pic_go_newlist.Location = new global::System.Drawing.Point(845, 6);
			this.pic_go_newlist.Name = "pic_go_newlist";
			this.pic_go_newlist.Size = new global::System.Drawing.Size(100, 29);
			this.pic_go_newlist.TabIndex = 1;
			this.pic_go_newlist.TabStop = false;
			// Clicks on pic_go_newlist run pictureBox5_Click, as wired here.
			this.pic_go_newlist.Click += new global::System.EventHandler(this.pictureBox5_Click);
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Font = new global::System.Drawing.Font("宋体", 16F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.label36.Location = new global::System.Drawing.Point(6, 12);
			this.label36.Name = "label36";
			this.label36.Size = new global::System.Drawing.Size(200, 16);
			this.label36.TabIndex = 0;
			// The breadcrumb reads "Current location: Home › Notices" and uses the 16-pixel 宋体
			// face instead of Microsoft Sans Serif.
			this.label36.Text = "当前位置：首页》通知公告";
			// 
			// pictureBox40
			// 
			this.pictureBox40.Image = global::EVLALIO.GalviVan.Properties.Resources.bg_point;
			// Two 20x20 bullet images share x=23 at y=162 and y=233, 71 pixels apart. Each is
			// drawn centered without scaling.
			this.pictureBox40.Location = new global::System.Drawing.Point(23, 233);
			this.pictureBox40.Name = "pictureBox40";
			this.pictureBox40.Size = new global::System.Drawing.Size(20, 20);
			this.pictureBox40.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox40.TabIndex = 20;
			this.pictureBox40.TabStop = false;
			// 
			// pictureBox28
			// 
			this.pictureBox28.Image = global::EVLALIO.GalviVan.Properties.Resources.bg_point;
			this.pictureBox28.Location = new global::System.Drawing.Point(23, 162);
			this.pictureBox28.Name = "pictureBox28";
			this.pictureBox28.Size = new global::System.Drawing.Size(20, 20);
			this.pictureBox28.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox28.TabIndex = 19;
			this.pictureBox28.TabStop = false;
			// 
			// pictureBox24
			// 
			this.pictureBox24.Image = global::EVLALIO.GalviVan.Properties.Resources.bg_line;
			this.pictureBox24.Location = new global::System.Drawing.Point(23, 144);
			this.pictureBox24.Name = "pictureBox24";
			// StretchImage scales the line image to a strip 885 wide and 1 pixel tall, which
			// serves as a horizontal rule at y=144.
			this.pictureBox24.Size = new global::System.Drawing.Size(885, 1);
			this.pictureBox24.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox24.TabIndex = 13;
			this.pictureBox24.TabStop = false;
			// 
			// btn_submitPayment
			// 
			this.btn_submitPayment.Cursor = global::System.Windows.Forms.Cursors.Hand;
			// The hand cursor and Click handler make this 220x40 image act as the submit-payment
			// button.
			this.btn_submitPayment.Image = global::EVLALIO.GalviVan.Properties.Resources.btn_payment;
			this.btn_submitPayment.Location = new global::System.Drawing.Point(689, 442);
			this.btn_submitPayment.Name = "btn_submitPayment";
			this.btn_submitPayment.Size = new global::System.Drawing.Size(220, 40);
			this.btn_submitPayment.TabIndex = 2;
			this.btn_submitPayment.TabStop = false;
			// A click runs btn_submitPayment_Click.
			this.btn_submitPayment.Click += new global::System.EventHandler(this.btn_submitPayment_Click);
			// 
			// pictureBox52
			// 
			this.pictureBox52.Image = global::EVLALIO.GalviVan.Properties.Resources.online_payment_step1;
			// The three step banners (pictureBox52, pictureBox55 and pictureBox57) share the same
			// location (100,10) and size 732x50 and show step images 1, 2 and 3. If two ever sit
			// in the same container, the earlier-added one covers the others.
			this.pictureBox52.Location = new global::System.Drawing.Point(100, 10);
			this.pictureBox52.Name = "pictureBox52";
			this.pictureBox52.Size = new global::System.Drawing.Size(732, 50);
			this.pictureBox52.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox52.TabIndex = 0;
			this.pictureBox52.TabStop = false;
			// 
			// pic_pay_img_code
			// 
			this.pic_pay_img_code.Location = new global::System.Drawing.Point(125, 20);
			this.pic_pay_img_code.Name = "pic_pay_img_code";
			this.pic_pay_img_code.Size = new global::System.Drawing.Size(200, 200);
			this.pic_pay_img_code.TabIndex = 0;
			this.pic_pay_img_code.TabStop = false;
			// 
			// pictureBox55
			// 
			this.pictureBox55.Image = global::EVLALIO.GalviVan.Properties.Resources.online_payment_step2;
			this.pictureBox55.Location = new global::System.Drawing.Point(100, 10);
			this.pictureBox55.Name = "pictureBox55";
			this.pictureBox55.Size = new global::System.Drawing.Size(732, 50);
			this.pictureBox55.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox55.TabIndex = 1;
			this.pictureBox55.TabStop = false;
			// 
			// pictureBox58
			// 
			this.pictureBox58.Cursor = global::System.Windows.Forms.Cursors.Hand;
			// The payment-complete image is centered horizontally at 364+110=474 in a layout whose
			// banners span x=100 to x=832.
			this.pictureBox58.Image = global::EVLALIO.GalviVan.Properties.Resources.btn_payment_complete;
			this.pictureBox58.Location = new global::System.Drawing.Point(364, 377);
			this.pictureBox58.Name = "pictureBox58";
			this.pictureBox58.Size = new global::System.Drawing.Size(220, 40);
			this.pictureBox58.TabIndex = 4;
			this.pictureBox58.TabStop = false;
			// A click runs pictureBox58_Click.
			this.pictureBox58.Click += new global::System.EventHandler(this.pictureBox58_Click);
			// 
			// pictureBox57
			// 
			this.pictureBox57.Image = global::EVLALIO.GalviVan.Properties.Resources.online_payment_step3;
			this.pictureBox57.Location = new global::System.Drawing.Point(100, 10);
			this.pictureBox57.Name = "pictureBox57";
			this.pictureBox57.Size = new global::System.Drawing.Size(732, 50);
			this.pictureBox57.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox57.TabIndex = 2;
			this.pictureBox57.TabStop = false;
			// 
			// panel49
			// 
			this.panel49.BackgroundImage = global::EVLALIO.GalviVan.Properties.Resources.line4;
			this.panel49.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
			this.panel49.Controls.Add(this.pictureBox54);
			this.panel49.Controls.Add(this.label47);
			this.panel49.Location = new global::System.Drawing.Point(10, 0);
			this.panel49.Name = "panel49";
			this.panel49.Size = new global::System.Drawing.Size(950, 40);
			this.panel49.TabIndex = 0;
			// 
			// pictureBox54
			// 
			this.pictureBox54.Image = global::EVLALIO.GalviVan.Properties.Resources.btn_back;
			// This back image starts hidden and has no Click handler here, so it does nothing as
			// configured.
			this.pictureBox54.Location = new global::System.Drawing.Point(1040, 15);
			this.pictureBox54.Name = "pictureBox54";
			this.pictureBox54.Size = new global::System.Drawing.Size(100, 30);
			this.pictureBox54.TabIndex = 1;
			this.pictureBox54.TabStop = false;
			this.pictureBox54.Visible = false;
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Font = new global::System.Drawing.Font("宋体", 16F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.label47.Location = new global::System.Drawing.Point(6, 12);
			this.label47.Name = "label47";
			this.label47.Size = new global::System.Drawing.Size(192, 16);
			this.label47.TabIndex = 0;
			// The breadcrumb reads "Current location: Home > Online payment" and uses ">" where
			// the other headers use "》".
			this.label47.Text = "当前位置：首页>网上缴费";
			// 
			// pic_invoice_download
			// 
			this.pic_invoice_download.Image = global::EVLALIO.GalviVan.Properties.Resources.btn_download_ticket;
			// The search button at x=658 ends at 748 and the download button starts at 787, a
			// 39-pixel gap. Both are 90x30 and sit at y=460.
			this.pic_invoice_download.Location = new global::System.Drawing.Point(787, 460);
			this.pic_invoice_download.Name = "pic_invoice_download";
			this.pic_invoice_download.Size = new global::System.Drawing.Size(90, 30);
			this.pic_invoice_download.TabIndex = 4;
			this.pic_invoice_download.TabStop = false;
			// A click runs pic_invoice_download_Click.
			this.pic_invoice_download.Click += new global::System.EventHandler(this.pic_invoice_download_Click);
			// 
			// pic_invoice_seach
			// 
			this.pic_invoice_seach.Image = global::EVLALIO.GalviVan.Properties.Resources.btn_query_ticket;
			this.pic_invoice_seach.Location = new global::System.Drawing.Point(658, 460);
			this.pic_invoice_seach.Name = "pic_invoice_seach";
			this.pic_invoice_seach.Size = new global::System.Drawing.Size(90, 30);
			this.pic_invoice_seach.TabIndex = 3;
			this.pic_invoice_seach.TabStop = false;
			// A click runs pic_invoice_seach_Click.
			this.pic_invoice_seach.Click += new global::System.EventHandler(this.pic_invoice_seach_Click);
			// 
			// panel55
			// 
			this.panel55.BackgroundImage = global::EVLALIO.GalviVan.Properties.Resources.line4;
			this.panel55.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
			this.panel55.Controls.Add(this.pic_invoice_back);
			this.panel55.Controls.Add(this.label56);
			this.panel55.Location = new global::System.Drawing.Point(10, 0);
			this.panel55.Name = "panel55";
			this.panel55.Size = new global::System.Drawing.Size(950, 40);
			this.panel55.TabIndex = 0;
			// 
			// pic_invoice_back
			// 
			this.pic_invoice_back.Image = global::EVLALIO.GalviVan.Properties.Resources.btn_back;
			// The invoice back button runs pic_invoice_back_Click when clicked.
			this.pic_invoice_back.Location = new global::System.Drawing.Point(1040, 15);
			this.pic_invoice_back.Name = "pic_invoice_back";
			this.pic_invoice_back.Size = new global::System.Drawing.Size(100, 30);
			this.pic_invoice_back.TabIndex = 1;
			this.pic_invoice_back.TabStop = false;
			this.pic_invoice_back.Click += new global::System.EventHandler(this.pic_invoice_back_Click);
			// 
			// label56
			// 
			this.label56.AutoSize = true;
			this.label56.Font = new global::System.Drawing.Font("宋体", 16F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.label56.Location = new global::System.Drawing.Point(6, 12);
			this.label56.Name = "label56";
			this.label56.Size = new global::System.Drawing.Size(200, 16);
			this.label56.TabIndex = 0;
			// The breadcrumb reads "Current location: Home › My e-invoices".
			this.label56.Text = "当前位置：首页》我的电票";
			// 
			// panel18
			// 
			this.panel18.BackgroundImage = global::EVLALIO.GalviVan.Properties.Resources.line4;
			this.panel18.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
			// The two skin buttons are added before label23, so they draw over the breadcrumb if a
			// long caption reaches that far.
			this.panel18.Controls.Add(this.btn_NewUser_Payment);
			this.panel18.Controls.Add(this.btn_OldUser_Payment);
			this.panel18.Controls.Add(this.label23);
			this.panel18.Location = new global::System.Drawing.Point(10, 0);
			this.panel18.Name = "panel18";
			this.panel18.Size = new global::System.Drawing.Size(950, 40);
			this.panel18.TabIndex = 0;
			// 
			// btn_NewUser_Payment
			// 
			this.btn_NewUser_Payment.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this.btn_NewUser_Payment.BackColor = global::System.Drawing.Color.DodgerBlue;
			this.btn_NewUser_Payment.BaseColor = global::System.Drawing.Color.DodgerBlue;
			this.btn_NewUser_Payment.ControlState = global::CCWin.SkinClass.ControlState.Normal;
			this.btn_NewUser_Payment.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.btn_NewUser_Payment.DownBack = null;
			this.btn_NewUser_Payment.DownBaseColor = global::System.Drawing.Color.DodgerBlue;
			this.btn_NewUser_Payment.ForeColor = global::System.Drawing.Color.White;
			this.btn_NewUser_Payment.GlowColor = global::System.Drawing.Color.DodgerBlue;
			this.btn_NewUser_Payment.IsDrawGlass = false;
			// New-user payment spans x=722 to x=828 and old-user payment spans x=836 to x=942, an
			// 8-pixel gap, with 8 pixels left before the panel's 950 right edge.
			this.btn_NewUser_Payment.Location = new global::System.Drawing.Point(722, 5);
			this.btn_NewUser_Payment.MouseBack = null;
			this.btn_NewUser_Payment.MouseBaseColor = global::System.Drawing.Color.DodgerBlue;
			this.btn_NewUser_Payment.Name = "btn_NewUser_Payment";
			this.btn_NewUser_Payment.NormlBack = null;
			this.btn_NewUser_Payment.Size = new global::System.Drawing.Size(106, 30);
			this.btn_NewUser_Payment.TabIndex = 29;
			this.btn_NewUser_Payment.Text = "新 户 缴 费";
			this.btn_NewUser_Payment.UseVisualStyleBackColor = false;
			// Both payment buttons start hidden. Their Click handlers are wired but fire only
			// after Visible becomes true.
			this.btn_NewUser_Payment.Visible = false;
			this.btn_NewUser_Payment.Click += new global::System.EventHandler(this.btn_NewUser_Payment_Click);
			// 
			// btn_OldUser_Payment
			// 
			this.btn_OldUser_Payment.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this.btn_OldUser_Payment.BackColor = global::System.Drawing.Color.DodgerBlue;
			this.btn_OldUser_Payment.BaseColor = global::System.Drawing.Color.DodgerBlue;
			this.btn_OldUser_Payment.ControlState = global::CCWin.SkinClass.ControlState.Normal;
			this.btn_OldUser_Payment.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.btn_OldUser_Payment.DownBack = null;
			this.btn_OldUser_Payment.DownBaseColor = global::System.Drawing.Color.DodgerBlue;
			this.btn_OldUser_Payment.ForeColor = global::System.Drawing.Color.White;
			this.btn_OldUser_Payment.GlowColor = global::System.Drawing.Color.DodgerBlue;
			this.btn_OldUser_Payment.IsDrawGlass = false;
			this.btn_OldUser_Payment.Location = new global::System.Drawing.Point(836, 5);
			this.btn_OldUser_Payment.MouseBack = null;
			this.btn_OldUser_Payment.MouseBaseColor = global::System.Drawing.Color.DodgerBlue;
			this.btn_OldUser_Payment.Name = "btn_OldUser_Payment";
			this.btn_OldUser_Payment.NormlBack = null;
			this.btn_OldUser_Payment.Size = new global::System.Drawing.Size(106, 30);
			this.btn_OldUser_Payment.TabIndex = 4;
			this.btn_OldUser_Payment.Text = "老 户 缴 费";
			this.btn_OldUser_Payment.UseVisualStyleBackColor = false;
			this.btn_OldUser_Payment.Visible = false;
			// A click runs btn_OldUser_Payment_Click. The new-user button runs
			// btn_NewUser_Payment_Click.
			this.btn_OldUser_Payment.Click += new global::System.EventHandler(this.btn_OldUser_Payment_Click);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Font = new global::System.Drawing.Font("宋体", 16F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.label23.Location = new global::System.Drawing.Point(5, 15);
			this.label23.Name = "label23";
			this.label23.Size = new global::System.Drawing.Size(224, 16);
			this.label23.TabIndex = 0;
			// The breadcrumb reads "Current location: Home > Staff payment". At 224 pixels wide it
			// ends far left of the buttons at x=722.
			this.label23.Text = "当前位置：首页>管理人员缴费";
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = global::EVLALIO.GalviVan.Properties.Resources.btn_payment;
			// This box uses the same btn_payment image and 220x40 size as btn_submitPayment but
			// sits at x=369 rather than 689. No Click handler and no hand cursor are set on it
			// here.
			this.pictureBox3.Location = new global::System.Drawing.Point(369, 442);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new global::System.Drawing.Size(220, 40);
			this.pictureBox3.TabIndex = 2;
		}
	}
}
