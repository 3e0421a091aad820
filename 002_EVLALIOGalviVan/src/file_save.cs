/*
 * Reuses the MsgBox dialog to report a saved file. Its extra button is relabelled and widened so
 * it opens the containing folder.
 */
using System;
using System.Diagnostics;

namespace EVLALIO.GalviVan
{
    /// <summary>
    /// 文件保存成功提示：msgStr 为保存的文件，strpath 为其所在文件夹；
    /// ljxfBtnVisibleState 显示【打开文件夹】按钮。
    /// </summary>
    public class file_save : MsgBox
    {
        public string strpath { get; set; }

        public file_save()
        {
            this.lbl_title.Text = "文件保存";
            this.btn_ljxf.Text = "打开文件夹";
            this.btn_ljxf.Width = 110;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // msgStr is read at load time, not in the constructor, so it can be set after
            // construction but must be set before the dialog is shown.
            this.lbl_msg.Text = "文件已保存至：\r\n" + msgStr;
        }

        protected override void btn_ljxf_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(strpath);
            }
            catch (Exception)
            {
            }
            // A missing or invalid strpath is ignored silently, and the base click handler still
            // runs afterwards.
            base.btn_ljxf_Click(sender, e);
        }
    }
}
