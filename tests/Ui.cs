using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace GARNOMEX.Tests
{
    // Drives the forms as a person would: their own handlers, and answers to the windows they open.
    static class Ui
    {
        const BindingFlags Her = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // Calls a method by name; a handler (object, EventArgs) gets (null, EventArgs.Empty) when no arguments are given.
        public static object Cagir(object nesne, string ad, params object[] args)
        {
            MethodInfo m = nesne.GetType().GetMethods(Her).First(x => x.Name == ad && (args.Length == 0 || x.GetParameters().Length == args.Length));
            if (args.Length == 0 && m.GetParameters().Length == 2)
                args = new object[] { null, EventArgs.Empty };
            try { return m.Invoke(nesne, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        // A field or property of the form, private ones too.
        public static T Al<T>(object nesne, string ad)
        {
            for (Type t = nesne.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(ad, Her | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(nesne);
                PropertyInfo p = t.GetProperty(ad, Her | BindingFlags.DeclaredOnly);
                if (p != null) return (T)p.GetValue(nesne);
            }
            throw new MissingMemberException(nesne.GetType().Name, ad);
        }

        // Shows the form (its Load runs) and returns it.
        public static T Ac<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        // Runs act. Each message box it shows is answered with the next of cevaplar (OK once they run out)
        // and its text is returned; any other modal window is handed to modal (then closed if still open),
        // and what modal throws is thrown here.
        public static List<string> Calistir(Action act, Action<Form> modal, params DialogResult[] cevaplar)
        {
            var mesajlar = new List<string>();
            Exception hata = null;
            var gorulen = new HashSet<Form>();
            int sira = 0;
            using (var zaman = new System.Windows.Forms.Timer { Interval = 50 })
            {
                zaman.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (!f.Modal || !f.Visible || !gorulen.Add(f)) continue;
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            mesajlar.Add(Al<string>(f, "msgbox_text"));
                            f.DialogResult = sira < cevaplar.Length ? cevaplar[sira++] : DialogResult.OK;
                        }
                        else
                            f.BeginInvoke((Action)delegate
                            {
                                try { modal?.Invoke(f); }
                                catch (Exception e) { hata = hata ?? e; }
                                if (!f.IsDisposed && f.Visible) f.Close();
                            });
                    }
                };
                zaman.Start();
                try { act(); }
                finally { zaman.Stop(); Application.DoEvents(); }
            }
            if (hata != null) ExceptionDispatchInfo.Capture(hata).Throw();
            return mesajlar;
        }

        public static List<string> Calistir(Action act, params DialogResult[] cevaplar)
        {
            return Calistir(act, null, cevaplar);
        }

        public static T Acik<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        // Closes every open window and frees the single-copy mutex that Giris's Load takes (named after the
        // GARNOMEX assembly's product), so the next test starts clean. Under Mono an Application.Exit inside
        // another leaves a quit message that would end the next modal loop at once: a throwaway dialog takes it.
        public static void HepsiniKapat()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                f.Dispose();
            try
            {
                using (var m = Mutex.OpenExisting("GARNOMEX")) m.ReleaseMutex();
            }
            catch (Exception e) when (e is WaitHandleCannotBeOpenedException || e is ApplicationException) { }
            GC.Collect();
            GC.WaitForPendingFinalizers();
            using (var f = new Form()) Calistir(() => f.ShowDialog());
        }
    }
}
