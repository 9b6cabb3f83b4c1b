using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using SYRANO.Objects;

namespace SYRANO.Configuration
{
  /// <summary>
  /// The app user.
  /// </summary>
  public sealed class AppUser
  {
    /// <summary>
    /// The user config path.
    /// </summary>
    private static readonly string USER_CONFIG_PATH = Application.StartupPath + @"\AppUser.config";

    /// <summary>
    /// The authorized 0.
    /// </summary>
    private bool authorized_ = false;

    /// <summary>
    /// The first name 0.
    /// </summary>
    private string firstName_ = string.Empty;

    /// <summary>
    /// The last name 0.
    /// </summary>
    private string lastName_ = string.Empty;

    /// <summary>
    /// The email 0.
    /// </summary>
    private string email_ = string.Empty;

    /// <summary>
    /// The company 0.
    /// </summary>
    private string company_ = string.Empty;

    /// <summary>
    /// The key 0.
    /// </summary>
    private string key_ = string.Empty;

    /// <summary>
    /// Initializes a new instance of the <see cref="AppUser"/> class.
    /// </summary>
    public AppUser()
    {
    }

    /// <summary>
    /// The save.
    /// </summary>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    public bool Save()
    {
      bool success = false;

      StreamWriter writer = null;
      XmlSerializer xmlSerializer = null;

      try
      {
        xmlSerializer = new XmlSerializer(typeof(AppUser));
        // StreamWriter replaces any existing file in the application startup folder.
        writer = new StreamWriter(USER_CONFIG_PATH);

        xmlSerializer.Serialize(writer, this);

        // This is also true when an older file was already there, so it does not prove this write
        // succeeded.
        success = File.Exists(USER_CONFIG_PATH);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        if (writer != null)
          writer.Dispose();
      }

      return success;
    }

    /// <summary>
    /// The load.
    /// </summary>
    public void Load()
    {
      // A missing file leaves every field at its current value, with no error shown.
      if (!System.IO.File.Exists(USER_CONFIG_PATH))
        return;

      XmlSerializer xmlSerializer = null;
      FileStream fileStream = null;

      try
      {
        xmlSerializer = new XmlSerializer(typeof(AppUser));

        FileInfo fileInfo = new FileInfo(USER_CONFIG_PATH);
        fileStream = fileInfo.OpenRead();

        // Only public read/write properties round-trip through XmlSerializer, so the get-only
        // Authorized is never written to or read from the file.
        AppUser saved = (AppUser)xmlSerializer.Deserialize(fileStream);

        this.firstName_ = saved.firstName_;
        this.lastName_ = saved.lastName_;
        this.email_ = saved.email_;
        this.company_ = saved.company_;
        this.key_ = saved.key_;

        // With an empty key, authorized_ keeps its previous value, which is false on a fresh
        // instance.
        if (!string.IsNullOrEmpty(this.key_))
        {
          // The key depends on this order: first name, last name, e-mail, company. Reordering
          // these makes every saved key fail.
          string[] values = new string[] { this.firstName_, this.lastName_, this.email_, this.company_ };
          KeyGenerator keyGenerator = new KeyGenerator(values);

          // Authorized is recomputed from the stored fields on every load and never read from the
          // file. Any edit to a name, e-mail or company makes the stored key fail to match.
          this.authorized_ = (this.key_ == keyGenerator.GetKey());
        }
      }
      catch (Exception ex)
      {
        // A failed read is reported to the user and left unchanged. Because the copy happens only
        // after deserializing, the fields stay as they were.
        MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        if (fileStream != null)
          fileStream.Dispose();
      }
    }

    /// <summary>
    /// Gets or sets the first name.
    /// </summary>
    public string FirstName
    {
      get { return this.firstName_; }
      set { this.firstName_ = value; }
    }

    /// <summary>
    /// Gets or sets the last name.
    /// </summary>
    public string LastName
    {
      get { return this.lastName_; }
      set { this.lastName_ = value; }
    }

    /// <summary>
    /// Gets or sets the email.
    /// </summary>
    public string Email
    {
      get { return this.email_; }
      set { this.email_ = value; }
    }

    /// <summary>
    /// Gets or sets the company.
    /// </summary>
    public string Company
    {
      get { return this.company_; }
      set { this.company_ = value; }
    }

    /// <summary>
    /// Gets or sets the key.
    /// </summary>
    public string Key
    {
      get { return this.key_; }
      set { this.key_ = value; }
    }

    /// <summary>
    /// Gets a value indicating whether authorized.
    /// </summary>
    public bool Authorized
    {
      get { return this.authorized_; }
    }
  }
}
