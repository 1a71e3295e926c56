namespace MySmsSdk.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// The main window as the program builds it, shown in a folder of its own that holds a fresh
    /// copy of the shipped gateway.txt, with the gateway stand-in disconnected and in direct mode.
    /// </summary>
    public sealed class Window : IDisposable
    {
        public readonly MySmsSdk Form;
        public readonly string Folder;

        public Window()
        {
            this.Folder = Path.Combine(Path.GetTempPath(), "MySmsSdk-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(this.Folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gateway.txt"), Path.Combine(this.Folder, "gateway.txt"));
            Environment.CurrentDirectory = this.Folder;
            // The stand-in keeps its connection and gateway mode for the whole process.
            include.Sms_DisConnect();
            include.Sms_UseGateway(0);
            this.Form = new MySmsSdk();
            this.Form.Show();
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)this.Form.Controls.Find(name, true).Single();
        }

        public void Type(string name, string text)
        {
            this.Get<TextBox>(name).Text = text;
        }

        /// <summary>
        /// Selects the button's tab, clicks it as a user would, and returns the text of each message
        /// box it showed, closing them as they come.
        /// </summary>
        public string Click(string name)
        {
            Button button = this.Get<Button>(name);
            for (Control c = button; c != null; c = c.Parent)
            {
                if (c is TabPage page)
                {
                    ((TabControl)page.Parent).SelectedTab = page;
                }
            }
            var shown = new List<string>();
            var timer = new Timer { Interval = 20 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is MySmsSdk)).ToList())
                {
                    FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    shown.Add((string)text.GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                button.PerformClick();
            }
            finally
            {
                // A handler that throws must not leave the timer closing later tests' boxes.
                timer.Dispose();
            }
            return string.Join("\n", shown);
        }

        public string LogIn(string loginName = "demo", string passwd = "demo123")
        {
            this.Type("pLoginName", loginName);
            this.Type("pPasswd", passwd);
            return this.Click("LinkUp");
        }

        /// <summary>
        /// The lines of outbox.txt, each split into its fields.
        /// </summary>
        public string[][] Outbox()
        {
            string path = Path.Combine(this.Folder, "outbox.txt");
            return File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('\t')).ToArray() : new string[0][];
        }

        public void Dispose()
        {
            if (!this.Form.IsDisposed)
            {
                this.Form.Dispose();
            }
            Directory.Delete(this.Folder, true);
        }
    }
}
