/*
 * Saves an AppUser with a made-up key, loads it back and edits its config file by hand, checking
 * that the fields round-trip while Authorized stays false. It then checks that a new
 * RegistrationView opens with an empty, enabled first-name box.
 */
using System.IO;
using ComponentFactory.Krypton.Toolkit;
using SYRANO.Configuration;
using SYRANO.Views;
using Xunit;

namespace SYRANO.Tests
{
    public class RegistrationTests
    {
        private readonly MainView view_ = Sandbox.Window;

        [Fact]
        public void AWrongOrHandEditedKeyIsNotAuthorized()
        {
            AppUser user = new AppUser();
            user.FirstName = "Ann";
            user.LastName = "Lee";
            user.Email = "ann@example.org";
            user.Key = "ABCDE12345FGHIJ67890";
            // The user file is the one Sandbox points into the test folder, so this save does not
            // touch the program's real file.
            Assert.True(user.Save());

            AppUser saved = new AppUser();
            saved.Load();
            Assert.Equal("Ann", saved.FirstName);
            Assert.False(saved.Authorized);

            string path = Path.Combine(Sandbox.Folder, "AppUser.config");
            // Replacing the name in the saved file must change what Load reads, yet must not make
            // the user authorized.
            File.WriteAllText(path, File.ReadAllText(path).Replace("Ann", "Bob"));
            AppUser edited = new AppUser();
            edited.Load();
            Assert.Equal("Bob", edited.FirstName);
            Assert.False(edited.Authorized);

            using (RegistrationView registration = new RegistrationView())
            {
                KryptonTextBox firstName = Sandbox.Field<KryptonTextBox>(registration, "textFirstName");
                Assert.True(firstName.Enabled);
                // Even with a saved user on disk, the registration form starts with an empty first
                // name.
                Assert.Equal(string.Empty, firstName.Text);
            }
        }
    }
}
