/*
 * Borderless popup that shows a picture loaded from ImgUrl beneath a caption, and closes through
 * its own close button.
 */
using System;
using System.Windows.Forms;

namespace EVLALIO.GalviVan.PopupForm
{
    public partial class WeixinImg : Form
    {
        public string ImgUrl
        {
            get;
            set;
        }

        public WeixinImg()
        {
            InitializeComponent();
        }

        private void WeixinImg_Load(object sender, EventArgs e)
        {
            // ImageLocation is assigned only on Load, so ImgUrl must be set before the form is
            // shown; a later change is not picked up.
            img_box.ImageLocation = ImgUrl;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
