using System;
using System.Linq;
using System.Windows.Forms;

namespace Tests.Forms
{
    /// <summary>
    /// Runs a form on its own message loop, as the menu shows it, answers the program's message
    /// boxes (caption 系统提示, or 提示 where a form shows an error) with Yes/OK, and closes the form
    /// when the test's steps are done.
    /// </summary>
    static class FormTestHost
    {
        public static void Run(Form form, Action<Form> steps)
        {
            Exception failure = null;
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Text == "系统提示" || f.Text == "提示").ToList())
                {
                    Button ok = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Yes" || b.Text == "OK");
                    if (ok != null) ok.PerformClick(); else box.Close();
                }
            };
            form.Shown += (s, e) =>
            {
                try { steps(form); }
                catch (Exception ex) { failure = ex; }
                form.Close();
            };
            answer.Start();
            Application.Run(form);
            answer.Stop();
            answer.Dispose();
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }
    }
}
