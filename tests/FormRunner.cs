using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace InspectorNetworkChecker.Tests
{
    /// <summary>
    /// Shows the program's main form on the tests' UI thread and runs a script there once the
    /// form is shown, as a user would; the form closes when the script ends. Mono's Windows Forms
    /// serves one UI thread only, so every form test runs on the same one.
    /// </summary>
    internal static class FormRunner
    {
        private static readonly SynchronizationContext UiThread = StartUiThread();

        private static SynchronizationContext StartUiThread()
        {
            TaskCompletionSource<SynchronizationContext> started = new TaskCompletionSource<SynchronizationContext>();
            Thread thread = new Thread(() =>
            {
                // The thread would otherwise keep the test runner's context, and the form's
                // awaits would go on outside the UI thread.
                SynchronizationContext context = new WindowsFormsSynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(context);
                started.SetResult(context);
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return started.Task.Result;
        }

        public static void Run(Func<InspectorNetworkChecker, Task> script)
        {
            TaskCompletionSource<bool> closed = new TaskCompletionSource<bool>();
            UiThread.Post(state =>
            {
                InspectorNetworkChecker form = new InspectorNetworkChecker();
                form.Shown += async (sender, e) =>
                {
                    Exception failure = null;
                    try
                    {
                        await script(form);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }

                    // A dialog is closed, and a run let end, before the form closes: closing it
                    // from inside a dialog's loop leaves the loop waiting.
                    await Until(() =>
                    {
                        List<Form> dialogs = Application.OpenForms.Cast<Form>().Where(open => open != form).ToList();
                        dialogs.ForEach(dialog => dialog.Close());
                        return dialogs.Count == 0 && Find<Panel>(form, "panelStart").Enabled;
                    }, "the end of the run");
                    form.Close();

                    if (failure == null)
                    {
                        closed.SetResult(true);
                    }
                    else
                    {
                        closed.SetException(failure);
                    }
                };
                form.Show();
            }, null);

            if (!closed.Task.Wait(TimeSpan.FromMinutes(2)))
            {
                throw new TimeoutException("The form did not close.");
            }

            closed.Task.GetAwaiter().GetResult();
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Clicks the control later, as a user's click is handled, so a modal dialog it opens
        /// does not block the script.
        /// </summary>
        public static void Click(Form form, string buttonName)
        {
            form.BeginInvoke(new Action(Find<Button>(form, buttonName).PerformClick));
        }

        public static async Task Until(Func<bool> condition, string what)
        {
            for (int i = 0; i < 600; i++)
            {
                if (condition())
                {
                    return;
                }

                await Task.Delay(100);
            }

            throw new TimeoutException("Waited in vain for " + what);
        }

        public static async Task<Form> Dialog(string title)
        {
            Form dialog = null;
            await Until(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.Modal && open.Text == title)) != null, "the dialog " + title);
            return dialog;
        }

        /// <summary>
        /// The text of a message box; Mono's MessageBox form keeps it in this field.
        /// </summary>
        public static string MessageText(Form messageBox)
        {
            return (string)messageBox.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(messageBox);
        }
    }
}
