/*
 * Turns the image-swapping button into a toggle: each mouse release flips an on/off state, and
 * while it is on, the inherited swaps on enter, press, release and leave are skipped. The pressed
 * image therefore stays shown until the next release turns the state off again.
 */
using System;
using System.Windows.Forms;

namespace SYRANO.Controls
{
    public class MyToggleImageButton : MyImageButton
    {
        private bool toggleOn_;
        
        public MyToggleImageButton()
        { }

        public bool ToggleOn
        {
            get { return toggleOn_; }
        }

        protected override void MyImageButton_MouseEnter(object sender, EventArgs e)
        {
            if (!toggleOn_) base.MyImageButton_MouseEnter(sender, e);
        }

        protected override void MyImageButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (!toggleOn_) base.MyImageButton_MouseDown(sender, e);
        }

        protected override void MyImageButton_MouseUp(object sender, MouseEventArgs e)
        {
            // The flip comes before the check, so the release that turns the state on keeps the
            // pressed image and the release that turns it off restores the hover image.
            toggleOn_ = !toggleOn_;
            if (!toggleOn_) base.MyImageButton_MouseUp(sender, e);
        }

        protected override void MyImageButton_MouseLeave(object sender, EventArgs e)
        {
            if (!toggleOn_) base.MyImageButton_MouseLeave(sender, e);
        }
    }
}
