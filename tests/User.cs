using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using LaraDevice;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LARA_Configurator.Tests
{
    /// <summary>
    /// Runs the program's main window as Program.Main creates it, on a thread of its own, and
    /// plays its user: types into boxes, presses buttons, and answers each modal window (message
    /// boxes, file dialogs, the search window) with the next queued answer.
    /// </summary>
    public sealed class User
    {
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public Form1 Form;
        /// <summary>The text of each message box shown, in order.</summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>What the device stand-ins print.</summary>
        public readonly StringWriter Printed = new StringWriter();
        private readonly Queue<Func<Form, bool>> answers = new Queue<Func<Form, bool>>();
        private readonly List<Device> devices = new List<Device>();

        public static void Run(Action<User> test)
        {
            Exception failure = null;
            Thread ui = new Thread(() =>
            {
                User user = new User();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => user.Answer();
                timer.Start();
                try
                {
                    test(user);
                }
                catch (Exception e)
                {
                    failure = e;
                }
                timer.Stop();
                user.Form?.Dispose();
                user.devices.ForEach(d => d.Stop());
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>Starts the program's window, its IP box pointed at this machine.</summary>
        public void Start()
        {
            Form?.Dispose();
            Form = new Form1();
            Form.Show();
            Type("TextBox_IP", "127.0.0.1");
        }

        public Device Device(params string[] args)
        {
            Device device = new Device(args) { Log = TextWriter.Synchronized(Printed) };
            device.Start();
            devices.Add(device);
            return device;
        }

        public T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, Members).GetValue(Form);
        }

        public TextBox Box(string name)
        {
            return Get<TextBox>(name);
        }

        public string Text(string name)
        {
            return Get<Control>(name).Text.TrimEnd('\0');
        }

        /// <summary>The names in the station list, in order.</summary>
        public string[] Stations()
        {
            return Get<ListBox>("StationList").Items.Cast<string>().ToArray();
        }

        public void Type(string box, string text)
        {
            Box(box).Text = text;
        }

        public void Tab(int page)
        {
            Get<TabControl>("Nastaveni_tab").SelectedIndex = page;
        }

        /// <summary>Clicks a control of the main window, then answers the windows it opens, in order.</summary>
        public void Click(string name, params Func<Form, bool>[] replies)
        {
            foreach (Func<Form, bool> reply in replies) answers.Enqueue(reply);
            Control control = Get<Control>(name);
            if (control is Button) ((Button)control).PerformClick();
            else if (control is RadioButton) ((RadioButton)control).PerformClick();
            else typeof(Control).GetMethod("OnClick", Members).Invoke(control, new object[] { EventArgs.Empty });
            int left = answers.Count;
            answers.Clear();
            Assert.True(left == 0, left + " expected window(s) did not open; messages: " + string.Join(" | ", Messages));
        }

        /// <summary>Loads the settings from the device at the IP box, as the user does.</summary>
        public void Load()
        {
            Click("Nacist_button", OK);
            Assert.Equal("Successfully loaded!", Messages.Last());
        }

        public void Save()
        {
            Click("Ulozit_button", Press("Yes"), OK);
            Assert.Equal("Successfully saved!", Messages.Last());
        }

        private void Answer()
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (dialog == null) return;
            FieldInfo text = dialog.GetType().GetField("msgbox_text", Members);
            if (text != null) Messages.Add((string)text.GetValue(dialog));
            if (answers.Count == 0)
            {
                // A window that the test did not expect is closed, so the test cannot hang.
                dialog.Close();
                return;
            }
            if (answers.Peek()(dialog)) answers.Dequeue();
        }

        public static Func<Form, bool> Press(string button)
        {
            return dialog =>
            {
                dialog.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                return true;
            };
        }

        public static readonly Func<Form, bool> OK = Press("OK");

        /// <summary>Types a path into a file dialog and presses its Open or Save button.</summary>
        public static Func<Form, bool> File(string path)
        {
            return dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                return true;
            };
        }
    }
}
