/*
 * Runs Form1 against a separate copy of the shipped INI for each test. It feeds key presses and
 * button clicks through private members by reflection, then checks box texts, box tags and the
 * file on disk. The constructor writes the copy, a test may rewrite it before Start so that Load
 * reads the altered values, and Dispose disposes the form and deletes the copy. Press invokes the
 * protected key handlers around a text change. Click arms a timer that reads and closes the
 * message box a button opens, so the click can return.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// Drives Form1 as Program.Main does, on a temporary copy of the shipped jinshejue.ini that
    /// kernel32's INI calls read and write.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Reaches the form's private fields and the protected OnKeyDown and OnKeyUp, all of which
        /// are instance members.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        readonly string shipped = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "jinshejue.ini"));
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own GUID-named
        /// file.
        /// </summary>
        readonly string iniPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
        Form1 form;

        public Form1Tests()
        {
            File.WriteAllText(iniPath, shipped);
        }

        public void Dispose()
        {
            form?.Dispose();
            // Clearing the attributes first lets Delete remove the copy that
            // SaveKeepsAReadOnlyFileReadOnly marks read-only.
            File.SetAttributes(iniPath, FileAttributes.Normal);
            File.Delete(iniPath);
        }

        /// <summary>Creates Form1 on the test's INI and shows it, which raises Load.</summary>
        void Start()
        {
            form = new Form1();
            // Set after construction but before Show, so the Load raised by Show reads this copy
            // and Save writes to it.
            typeof(Form1).GetField("strFilePath", Private).SetValue(form, iniPath);
            form.Show();
        }

        T Find<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, Private).GetValue(form);
        }

        /// <summary>A key pressed in a box: KeyDown, the typed text reaching the box, KeyUp.</summary>
        void Press(string box, Keys key, string typed)
        {
            TextBox textBox = Find<TextBox>(box);
            // OnKeyDown and OnKeyUp are protected on Control; invoking them raises the KeyDown and
            // KeyUp events the form handles.
            MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", Private);
            MethodInfo onKeyUp = typeof(Control).GetMethod("OnKeyUp", Private);
            onKeyDown.Invoke(textBox, new object[] { new KeyEventArgs(key) });
            // The typed text arrives between the two events, as with a real keystroke; keys such
            // as Up pass an empty string because they type nothing.
            textBox.Text += typed;
            onKeyUp.Invoke(textBox, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>Clicks a button and returns the text of the message box it shows, which it closes.</summary>
        string Click(string button)
        {
            string message = null;
            // A Forms Timer ticks through the message loop that runs while the opened box is
            // shown, so its tick can read and close the box; the using block disposes it after the
            // click returns.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // Any open form other than Form1 is taken as the box; if none is open yet, the
                    // tick does nothing and retries 50 ms later.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is Form1));
                    if (box != null)
                    {
                        // The text comes from the box's private msgbox_text field before Close; it
                        // stays null if the button opens no box.
                        message = (string)box.GetType().GetField("msgbox_text", Private).GetValue(box);
                        box.Close();
                    }
                };
                timer.Start();
                Find<Button>(button).PerformClick();
            }
            return message;
        }

        string Text(string box)
        {
            return Find<TextBox>(box).Text;
        }

        [Fact]
        public void LoadShowsEachStoredCode()
        {
            File.WriteAllText(iniPath, shipped.Replace("KEYTBL0=17", "KEYTBL0=200").Replace("KEYTBL1=32", "KEYTBL1=205")
                .Replace("KEYTBL2=31", "KEYTBL2=208").Replace("KEYTBL3=30", "KEYTBL3=203")
                .Replace("KEYTBL5=37", "KEYTBL5=13").Replace("KEYTBL6=36", "KEYTBL6=40").Replace("KEYTBL8=35", "KEYTBL8=2"));
            Start();

            Assert.Equal(new[] { "Up", "Right", "Down", "Left", "=", "'", "I", "1", "L" },
                new[] { 0, 1, 2, 3, 5, 6, 7, 8, 10 }.Select(i => Text("KEYTBL" + i)));
            // Codes 13 and 40 display as = and ' while Tag keeps the number itself.
            Assert.Equal(13, Find<TextBox>("KEYTBL5").Tag);
            Assert.Equal(40, Find<TextBox>("KEYTBL6").Tag);
        }

        /// <summary>
        /// Each row gives the key with modifiers, the typed text, and the expected box text and
        /// Tag; for example, Ctrl+Q leaves box 0 at its loaded W and 17.
        /// </summary>
        [Theory]
        [InlineData(Keys.Q, "q", "q", 16)]
        [InlineData(Keys.Up, "", "Up", 200)]
        [InlineData(Keys.D1 | Keys.Shift, "!", "!", 2)]
        [InlineData(Keys.Q | Keys.Control, "", "W", 17)]
        [InlineData(Keys.Oemtilde | Keys.Shift, "~", "无效", null)]
        public void KeyPressedInBoxSetsItsCode(Keys key, string typed, string text, object tag)
        {
            Start();

            Press("KEYTBL0", key, typed);

            Assert.Equal(text, Text("KEYTBL0"));
            Assert.Equal(tag, Find<TextBox>("KEYTBL0").Tag);
        }

        [Fact]
        public void SaveWritesEachBoxAndCloses()
        {
            Start();
            Press("KEYTBL0", Keys.Q, "q");

            // Only the line for box 0 changes, to 16; every other line stays as shipped.
            Assert.Equal("保存成功!!", Click("button9"));

            Assert.True(form.IsDisposed);
            Assert.Equal(shipped.Replace("KEYTBL0=17", "KEYTBL0=16"), File.ReadAllText(iniPath));
        }

        [Fact]
        public void SaveIsRefusedWhileABoxHoldsNoKey()
        {
            Start();
            // ShiftKey with the Shift modifier is a bare modifier press, which the box shows as
            // the text for no key.
            Press("KEYTBL0", Keys.ShiftKey | Keys.Shift, "");

            Assert.Equal("无效", Text("KEYTBL0"));
            Assert.Equal("无效按键，请重新设置！", Click("button9"));

            Assert.False(form.IsDisposed);
            // The refusal leaves the form open and the file unchanged.
            Assert.Equal(shipped, File.ReadAllText(iniPath));
        }

        [Fact]
        public void SaveKeepsAReadOnlyFileReadOnly()
        {
            // Set before Start so the file is read-only at both Load and Save.
            File.SetAttributes(iniPath, FileAttributes.ReadOnly);
            Start();
            Press("KEYTBL0", Keys.Q, "q");

            Assert.Equal("保存成功!!", Click("button9"));

            Assert.Equal(shipped.Replace("KEYTBL0=17", "KEYTBL0=16"), File.ReadAllText(iniPath));
            // Masking with ReadOnly checks that one flag and ignores other attribute bits.
            Assert.Equal(FileAttributes.ReadOnly, File.GetAttributes(iniPath) & FileAttributes.ReadOnly);
        }

        [Fact]
        public void RestoreDefaultsFillsTheBoxesWithoutWriting()
        {
            // Non-default codes in boxes 0 and 7 make the restored defaults distinguishable from
            // what Load showed.
            string stored = shipped.Replace("KEYTBL0=17", "KEYTBL0=200").Replace("KEYTBL7=23", "KEYTBL7=2");
            File.WriteAllText(iniPath, stored);
            Start();

            Click("button10");

            Assert.Equal(new[] { "W", "D", "S", "A", "K", "J", "I", "H", "L" },
                new[] { 0, 1, 2, 3, 5, 6, 7, 8, 10 }.Select(i => Text("KEYTBL" + i)));
            Assert.Equal(17, Find<TextBox>("KEYTBL0").Tag);
            // The file still holds the altered values, so button10 only refills the boxes and
            // their Tags.
            Assert.Equal(stored, File.ReadAllText(iniPath));
        }

        [Fact]
        public void CloseClosesWithoutWriting()
        {
            Start();
            Press("KEYTBL0", Keys.Q, "q");

            // Closing after an unsaved change still leaves code 17 in the file.
            Click("button11");

            Assert.True(form.IsDisposed);
            Assert.Equal(shipped, File.ReadAllText(iniPath));
        }
    }
}
