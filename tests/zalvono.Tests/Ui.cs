using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace zalvono.Tests {
    /// <summary>
    /// Drives the program as a clerk does: started through Program.Main, pressing the buttons
    /// through their designer-wired events and answering the modal popups.
    /// </summary>
    static class Ui {

        /// <summary>
        /// Runs Program.Main; body gets the main window once it is up, then the window closes.
        /// </summary>
        public static void Start(Action<Form> body) {
            // A start begins with nothing shared, as a new process does.
            Tasks.TaskResources.Dispose();
            Exception failure = null;
            EventHandler idle = null;
            idle = (s, e) => {
                Application.Idle -= idle;
                Form main = Application.OpenForms[0];
                try {
                    body(main);
                } catch (Exception ex) {
                    failure = ex;
                }
                main.Close();
            };
            Application.Idle += idle;
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// Starts the program and opens NEW TICKET, waiting for the game grid to fill on the window's
        /// thread.
        /// </summary>
        public static void StartNewTicket(Action<Form> body) {
            Start(main => {
                Press(Find(main, "button4"));
                WaitFor(() => Games(main).Length == 3);
                // Game panels made on the worker are never drawn and take no touches.
                Assert.All(Games(main), g => Assert.False(g.InvokeRequired, "game panel made off the window's thread"));
                body(main);
            });
        }

        /// <summary>
        /// Plays a quick-pick line on the game panel with a wager of 2 and the given draw button.
        /// </summary>
        public static void Play(Control game, string draw) {
            Press(Find(game, "QPButton"));
            Press(Find(game, "Wager2Button"));
            using (Answer<Popups.Message>(m => Press(Find(m, "GoButton")))) {
                Press(Find(game, draw));
            }
        }

        /// <summary>
        /// Runs body with the thread's culture set to name, as on a terminal set up for it.
        /// </summary>
        public static void InCulture(string name, Action body) {
            CultureInfo was = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
            try {
                body();
            } finally {
                Thread.CurrentThread.CurrentCulture = was;
            }
        }

        public static Control Find(Control root, string nameOrText) {
            return All(root).First(c => c.Name == nameOrText || c.Text == nameOrText);
        }

        public static Control[] Games(Form main) {
            return Find(main, "flowLayoutPanel1").Controls.Cast<Control>().ToArray();
        }

        static Control[] All(Control root) {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
        }

        public static void Press(Control c) {
            Invoke(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        public static void Click(Control c) {
            Invoke(c, "OnClick", EventArgs.Empty);
        }

        static void Invoke(Control c, string method, EventArgs e) {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        public static void WaitFor(Func<bool> condition) {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed < TimeSpan.FromSeconds(15)) {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition(), "timed out");
        }

        /// <summary>
        /// Answers each popup of type T that opens until disposed; Count tells how many did.
        /// </summary>
        public static Answerer<T> Answer<T>(Action<T> answer) where T : Form {
            return new Answerer<T>(answer);
        }

        public class Answerer<T> : IDisposable where T : Form {
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            public int Count;

            public Answerer(Action<T> answer) {
                T last = null;
                timer.Tick += (s, e) => {
                    T popup = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f != last);
                    if (popup == null) return;
                    last = popup;
                    Count++;
                    answer(popup);
                };
                timer.Start();
            }

            public void Dispose() {
                timer.Dispose();
            }
        }
    }
}
