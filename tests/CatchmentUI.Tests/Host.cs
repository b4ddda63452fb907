using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Example;
using LANNOLOR.Welrilio.DataModule.Interface.Services;
using LANNOLOR.Welrilio.Infrastructure.Interface;
using LANNOLOR.Welrilio.Infrastructure.Interface.Services;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CatchmentUI.Tests
{
    /// <summary>
    /// The example host with the sample project, driven as a person would: menu entries, controls and
    /// dialogs.
    /// </summary>
    internal sealed class Host : IDisposable
    {
        public static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        static Host()
        {
            // Mono's file dialog starts in the Desktop folder when the folder it remembers is gone,
            // and first shows a message box when that is missing too.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop, Environment.SpecialFolderOption.DoNotVerify));
        }

        public Host(string projectFile = null)
        {
            HostLog.Lines.Clear();
            Window = MainWindow.Start(projectFile ?? Path.Combine(DataFolder, "project.xml"));
            Window.Show();
        }

        public MainWindow Window { get; }

        public WorkItem WorkItem
        {
            get { return Window.RootWorkItem; }
        }

        public Control View
        {
            get { return (Control)WorkItem.SmartParts.Get("CatchmentView"); }
        }

        public Control Open(string entry)
        {
            ((ToolStripMenuItem)Window.MainMenuStrip.Items[0]).DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == entry).PerformClick();
            Application.DoEvents();
            return View;
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)View.Controls.Find(name, true).Single();
        }

        public void Click(string button)
        {
            Find<Button>(button).PerformClick();
            Application.DoEvents();
        }

        public void Check(string radioButton)
        {
            Find<RadioButton>(radioButton).PerformClick();
        }

        /// <summary>
        /// A table of the project, as the host's own editing changes it.
        /// </summary>
        public DataTable Table(string name)
        {
            return ((DataTableContainer)WorkItem.Services.Get<IDataTableContainer>()).Table(name);
        }

        public void RemoveRow(string table, string filter)
        {
            Table(table).Rows.Remove(Table(table).Select(filter).Single());
        }

        public void Fire(string topic, EventArgs e)
        {
            WorkItem.EventTopics[topic].Fire(this, e);
        }

        /// <summary>
        /// Records the progress bar after each "StatusUpdate" the view has handled, as "msg:visible/maximum".
        /// </summary>
        public List<string> RecordProgress()
        {
            ProgressRecorder recorder = new ProgressRecorder(Find<ProgressBar>("progressBar"));
            WorkItem.EventTopics.Subscribe(recorder);
            return recorder.States;
        }

        /// <summary>
        /// Answers the next dialog that opens from the UI thread's own timer, so nothing waits on it.
        /// </summary>
        public static void Answer(Func<Form, bool> isDialog, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Visible && isDialog(form));
                if (dialog == null)
                    return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        public static void AnswerPolygon(string vertices)
        {
            Answer(dialog => dialog.Name == "PolygonDialog", dialog =>
            {
                dialog.Controls["vertices"].Text = vertices;
                ((Button)dialog.Controls["ok"]).PerformClick();
            });
        }

        /// <summary>
        /// Types the path into the open file dialog's file name and presses Open.
        /// </summary>
        public static void AnswerOpenFile(string path)
        {
            Answer(dialog => dialog.Text == "Open", dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(box => box.Text == "").Text = path;
                dialog.Controls.OfType<Button>().Single(button => button.Text == "Open").PerformClick();
            });
        }

        public static string TempFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        }

        public static string TempFile(string name)
        {
            return Path.Combine(TempFolder(), name);
        }

        public void Dispose()
        {
            Window.Close();
            Window.Dispose();
        }

        public class ProgressRecorder
        {
            private readonly ProgressBar _bar;

            public ProgressRecorder(ProgressBar bar)
            {
                _bar = bar;
            }

            public List<string> States { get; } = new List<string>();

            [EventSubscription("StatusUpdate", ThreadOption.UserInterface)]
            public void OnStatusUpdate(object sender, StatusInfoEventArgs e)
            {
                States.Add(e.Msg + ":" + _bar.Visible + "/" + _bar.Maximum);
            }
        }
    }
}
