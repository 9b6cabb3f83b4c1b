/*
 * A registration dialog that either shows a stored, authorized user profile read-only or takes new
 * details and a four-part license key. The constructor builds the controls before loading the
 * profile, because InitializeUser writes into text boxes that InitializeComponent creates. On OK,
 * the entered name, email and company go to KeyGenerator, and the four key boxes, joined in order,
 * must equal its result exactly. Only then is an AppUser saved and the dialog closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;

namespace SYRANO.Views
{
    internal sealed class RegistrationView : BaseView
    {
        private const string INVALID_KEY = "Invalid License Key.";
        private const string VALID_KEY = "Registration Sucessful!";

        private System.ComponentModel.IContainer components = null;

        public RegistrationView()
        {
            InitializeComponent();
            InitializeUser();
        }

        private void InitializeUser()
        {
            // attempt to load the existing user profile
            Configuration.AppUser user = new Configuration.AppUser();
            user.Load();

            // A profile that is not authorized leaves every field empty and editable.
            if(user.Authorized)
            {
                textFirstName.Text = user.FirstName;
                textLastName.Text = user.LastName;
                textEmail.Text = user.Email;
                textCompanyName.Text = user.Company;

                // The stored key is cut into four five-character pieces to match the four boxes,
                // each capped at five characters. A stored key shorter than 20 characters makes
                // Substring throw here.
                textKey1.Text = user.Key.Substring(0, 5);
                textKey2.Text = user.Key.Substring(5, 5);
                textKey3.Text = user.Key.Substring(10, 5);
                textKey4.Text = user.Key.Substring(15, 5);

                // disable editing
                textFirstName.Enabled = false;
                textLastName.Enabled = false;
                textEmail.Enabled = false;
                textCompanyName.Enabled = false;

                textKey1.Enabled = false;
                textKey2.Enabled = false;
                textKey3.Enabled = false;
                textKey4.Enabled = false;

                // With every field disabled and OK hidden, an authorized profile can only be
                // viewed, not resubmitted.
                buttonOK.Visible = false;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // validate all required fields are filled
            if(String.IsNullOrEmpty(textFirstName.Text) || String.IsNullOrEmpty(textLastName.Text) || String.IsNullOrEmpty(textEmail.Text))
            {
                MessageBox.Show("Please enter all required fields.", String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The generator gets the fields in this fixed order: first name, last name, email,
            // company.
            string[] info = new string[] { textFirstName.Text,
                                           textLastName.Text,
                                           textEmail.Text,
                                           textCompanyName.Text };

            Objects.KeyGenerator generator = new Objects.KeyGenerator(info);
            string key = generator.GetKey();

            // concatenate key entry strings
            string combinedKey = textKey1.Text + 
                                 textKey2.Text + 
                                 textKey3.Text + 
                                 textKey4.Text;

            // validate user key
            if (combinedKey == key)
            {
                // Only a matching key reaches here, and the profile written is built solely from
                // the current field values.
                Configuration.AppUser user = new Configuration.AppUser();
                user.FirstName = textFirstName.Text;
                user.LastName = textLastName.Text;
                user.Email = textEmail.Text;
                user.Company = textCompanyName.Text;
                user.Key = combinedKey;

                // If Save reports failure, no message is shown and the dialog stays open with its
                // entries intact.
                if(user.Save() == true)
                {
                    MessageBox.Show(VALID_KEY, String.Empty, MessageBoxButtons.OK);
                    base.Close();
                }
            }
            else
            {
                // A mismatch leaves every field as entered, so the user can correct the key and
                // press OK again.
                MessageBox.Show(INVALID_KEY, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            // Base disposal runs whether or not there were owned components to release first.
            base.Dispose (disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textFirstName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textCompanyName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textLastName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textKey1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textKey2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textKey4 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textKey3 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textEmail = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.SuspendLayout();
            // 
            // textFirstName
            // 
            this.textFirstName.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.textFirstName.Location = new System.Drawing.Point(100, 17);
            this.textFirstName.MaxLength = 20;
            this.textFirstName.Name = "textFirstName";
            this.textFirstName.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.textFirstName.Size = new System.Drawing.Size(214, 22);
            this.textFirstName.TabIndex = 0;
            // 
            // textCompanyName
            // 
            this.textCompanyName.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.textCompanyName.Location = new System.Drawing.Point(100, 89);
            this.textCompanyName.MaxLength = 20;
            this.textCompanyName.Name = "textCompanyName";
            this.textCompanyName.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.textCompanyName.Size = new System.Drawing.Size(214, 22);
            this.textCompanyName.TabIndex = 3;
            // 
            // textLastName
            // 
            this.textLastName.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.textLastName.Location = new System.Drawing.Point(100, 41);
            this.textLastName.MaxLength = 20;
            this.textLastName.Name = "textLastName";
            this.textLastName.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.textLastName.Size = new System.Drawing.Size(214, 22);
            this.textLastName.TabIndex = 1;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel1.Location = new System.Drawing.Point(11, 19);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel1.Size = new System.Drawing.Size(71, 19);
            this.kryptonLabel1.TabIndex = 3;
            this.kryptonLabel1.Text = "*First Name:";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "*First Name:";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel2.Location = new System.Drawing.Point(11, 43);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel2.Size = new System.Drawing.Size(70, 19);
            this.kryptonLabel2.TabIndex = 4;
            this.kryptonLabel2.Text = "*Last Name:";
            this.kryptonLabel2.Values.ExtraText = "";
            this.kryptonLabel2.Values.Image = null;
            this.kryptonLabel2.Values.Text = "*Last Name:";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel3.Location = new System.Drawing.Point(11, 91);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel3.Size = new System.Drawing.Size(60, 19);
            this.kryptonLabel3.TabIndex = 5;
            this.kryptonLabel3.Text = "Company:";
            this.kryptonLabel3.Values.ExtraText = "";
            this.kryptonLabel3.Values.Image = null;
            this.kryptonLabel3.Values.Text = "Company:";
            // 
            // textKey1
            // 
            this.textKey1.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.textKey1.Location = new System.Drawing.Point(100, 127);
            this.textKey1.MaxLength = 5;
            this.textKey1.Name = "textKey1";
            this.textKey1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.textKey1.Size = new System.Drawing.Size(49, 22);
            this.textKey1.TabIndex = 4;
            // 
            // textKey2
            // 
            this.textKey2.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.textKey2.Location = new System.Drawing.Point(155, 127);
            this.textKey2.MaxLength = 5;
            this.textKey2.Name = "textKey2";
            this.textKey2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.textKey2.Size = new System.Drawing.Size(49, 22);
            this.textKey2.TabIndex = 5;
            // 
            // textKey4
            // 
            this.textKey4.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.textKey4.Location = new System.Drawing.Point(265, 127);
            this.textKey4.MaxLength = 5;
            this.textKey4.Name = "textKey4";
            this.textKey4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.textKey4.Size = new System.Drawing.Size(49, 22);
            this.textKey4.TabIndex = 7;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel4.Location = new System.Drawing.Point(11, 131);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel4.Size = new System.Drawing.Size(70, 19);
            this.kryptonLabel4.TabIndex = 12;
            this.kryptonLabel4.Text = "License Key:";
            this.kryptonLabel4.Values.ExtraText = "";
            this.kryptonLabel4.Values.Image = null;
            this.kryptonLabel4.Values.Text = "License Key:";
            // 
            // textKey3
            // 
            this.textKey3.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.textKey3.Location = new System.Drawing.Point(210, 127);
            this.textKey3.MaxLength = 5;
            this.textKey3.Name = "textKey3";
            this.textKey3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.textKey3.Size = new System.Drawing.Size(49, 22);
            this.textKey3.TabIndex = 6;
            // 
            // buttonOK
            // 
            this.buttonOK.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.buttonOK.Location = new System.Drawing.Point(118, 167);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.buttonOK.Size = new System.Drawing.Size(100, 25);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.Values.ExtraText = "";
            this.buttonOK.Values.Image = null;
            this.buttonOK.Values.ImageStates.ImageCheckedNormal = null;
            this.buttonOK.Values.ImageStates.ImageCheckedPressed = null;
            this.buttonOK.Values.ImageStates.ImageCheckedTracking = null;
            this.buttonOK.Values.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel5.Location = new System.Drawing.Point(11, 67);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel5.Size = new System.Drawing.Size(87, 19);
            this.kryptonLabel5.TabIndex = 14;
            this.kryptonLabel5.Text = "*Email Address:";
            this.kryptonLabel5.Values.ExtraText = "";
            this.kryptonLabel5.Values.Image = null;
            this.kryptonLabel5.Values.Text = "*Email Address:";
            // 
            // textEmail
            // 
            this.textEmail.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.textEmail.Location = new System.Drawing.Point(100, 65);
            this.textEmail.MaxLength = 20;
            this.textEmail.Name = "textEmail";
            this.textEmail.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.textEmail.Size = new System.Drawing.Size(214, 22);
            this.textEmail.TabIndex = 2;
            // 
            // RegistrationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 204);
            this.Controls.Add(this.textEmail);
            this.Controls.Add(this.kryptonLabel5);
            this.Controls.Add(this.textKey3);
            this.Controls.Add(this.kryptonLabel4);
            this.Controls.Add(this.textKey4);
            this.Controls.Add(this.textKey2);
            this.Controls.Add(this.textKey1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.kryptonLabel3);
            this.Controls.Add(this.kryptonLabel2);
            this.Controls.Add(this.kryptonLabel1);
            this.Controls.Add(this.textLastName);
            this.Controls.Add(this.textCompanyName);
            this.Controls.Add(this.textFirstName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistrationView";
            this.Text = "Registration";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The four key boxes sit left to right as textKey1 through textKey4, at x 100, 155, 210
        /// and 265, with tab order following.
        /// </summary>
        private KryptonTextBox textFirstName;
        private KryptonTextBox textCompanyName;
        private KryptonTextBox textLastName;
        private KryptonLabel kryptonLabel1;
        private KryptonLabel kryptonLabel2;
        private KryptonLabel kryptonLabel3;
        private KryptonTextBox textKey1;
        private KryptonTextBox textKey2;
        private KryptonTextBox textKey4;
        private KryptonLabel kryptonLabel4;
        private KryptonTextBox textKey3;
        private KryptonButton buttonOK;
        private KryptonLabel kryptonLabel5;
        private KryptonTextBox textEmail;
    }
}
