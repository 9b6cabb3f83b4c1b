using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
   
namespace SYRANO.Controls
{
    /// <summary>
    /// A button containing an image behind it
    /// </summary>
    public class MyImageButton : PictureBox, System.ComponentModel.ISupportInitialize
    {
        #region Constructor

        /// <summary>
        /// Each mouse event swaps only base.Image. The normal image stays in image_, so leaving and
        /// re-enabling can restore it. A null state image leaves the box blank in that state.
        /// </summary>
        public MyImageButton()
        {
            MouseEnter += new EventHandler(MyImageButton_MouseEnter);
            MouseDown += new MouseEventHandler(MyImageButton_MouseDown);
            MouseUp += new MouseEventHandler(MyImageButton_MouseUp);
            MouseLeave += new EventHandler(MyImageButton_MouseLeave);
            EnabledChanged += new EventHandler(MyImageButton_EnabledChanged);
        }

        #endregion

        #region Public Members

        #region Data Members

        private Image image_;
        /// <summary>
        /// Property for the normal mouse state image, which appears when the button is first loaded
        /// </summary>
        [DefaultValue(typeof(Image), "null")]
        public new Image Image
        {
            get { return image_; }
            set
            {
                // Kept in the field as well, because every state change overwrites base.Image, so
                // it cannot hold the normal image.
                image_ = value;
                base.Image = image_;
            }
        }

        private Image imageMouseOver_;
        /// <summary>
        /// Property for the mouse over image, which appears while the mouse is hovering over the button
        /// </summary>
        [DefaultValue(typeof(Image), "null")]
        public Image ImageMouseOver
        {
            get { return imageMouseOver_; }
            set { imageMouseOver_ = value; }
        }

        private Image imageMouseDown_;
        /// <summary>
        /// Property for the mouse down image, which appears when the mouse button is pressed
        /// </summary>
        [DefaultValue(typeof(Image), "null")]
        public Image ImageMouseDown
        {
            get { return imageMouseDown_; }
            set { imageMouseDown_ = value; }
        }

        private Image imageDisabled_;
        /// <summary>
        /// Property for the disabled image, which appears while the button is disabled
        /// </summary>
        [DefaultValue(typeof(Image), "null")]
        public Image ImageDisabled
        {
            get { return imageDisabled_; }
            set { imageDisabled_ = value; }
        }

        #endregion

        #region Event Handlers

        protected virtual void MyImageButton_MouseEnter(object sender, EventArgs e)
        {
            base.Image = this.ImageMouseOver;
        }

        protected virtual void MyImageButton_MouseDown(object sender, MouseEventArgs e)
        {
            base.Image = this.ImageMouseDown;
        }

        protected virtual void MyImageButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Mouse-up returns to the hover image, not the normal one, because the pointer is
            // usually still over the button.
            base.Image = this.ImageMouseOver;
        }

        protected virtual void MyImageButton_MouseLeave(object sender, EventArgs e)
        {
            // Read from the field, because base.Image now holds the last state image.
            base.Image = image_;
        }

        private void MyImageButton_EnabledChanged(object sender, EventArgs e)
        {
            // Re-enabling shows the normal image even when the pointer is over the button.
            base.Image = this.Enabled ? image_ : ImageDisabled;
        }

        #endregion

        #endregion
    }
}
