/*
 * Runs test code on one background STA thread that is created the first time Ui is used. Run
 * queues an action for that thread, blocks the caller until it finishes, and rethrows its
 * exception. PumpUntil, Pump and Answer process the calling thread's messages, so they only have
 * an effect when called from inside Run. Get and Click reach controls through their private fields
 * by reflection.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace AntiMalwareToolkit.Tests.Support
{
    internal static class Ui
    {
        // Mono's Windows Forms marshals to the first thread that uses it, so all tests share one UI thread.
        private static readonly BlockingCollection<Action> Work = StartUiThread();

        /// <summary>
        /// Runs body on the UI thread, with the Windows Forms synchronization context as on the
        /// program's UI thread, and rethrows what it throws.
        /// </summary>
        public static void Run(Action body)
        {
            // The closure writes error on the UI thread; done.Wait orders that write before the
            // read below.
            Exception error = null;
            using var done = new ManualResetEventSlim();
            Work.Add(() =>
            {
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    done.Set();
                }
            });
            // Waits with no timeout, so a body that never returns blocks the test indefinitely.
            done.Wait();

            if (error is not null)
            {
                // Capture keeps the original stack trace, which a plain throw of error would
                // replace.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Processes window messages until condition holds.
        /// </summary>
        public static void PumpUntil(Func<bool> condition, int seconds = 60)
        {
            // The condition is checked before the deadline, so a condition that already holds
            // returns without pumping.
            var deadline = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > deadline)
                {
                    throw new TimeoutException("The condition was not met in time.");
                }

                // DoEvents runs pending timer ticks, invokes and continuations posted to the
                // synchronization context; the sleep keeps the loop from spinning.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static BlockingCollection<Action> StartUiThread()
        {
            var work = new BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // GetConsumingEnumerable blocks until work arrives; adding is never completed, so
                // the loop lasts for the process, and IsBackground keeps it from holding the
                // process open.
                foreach (var item in work.GetConsumingEnumerable())
                {
                    // Nothing here catches exceptions; Run wraps each body in try/catch, so a
                    // failing test does not end this thread.
                    item();
                }
            })
            { IsBackground = true };
            // The apartment state must be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        public static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            // For example, Pump(500) pumps for about half a second; the 60-second deadline is only
            // reached for waits of a minute or more.
            PumpUntil(() => DateTime.Now > end);
        }

        public static T Get<T>(object owner, string field)
        {
            // A missing field makes GetField return null and GetValue throw; a field of another
            // type makes the cast throw.
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        public static void Click(object owner, string field)
        {
            // Fields that are neither a ToolStripItem nor a Button are ignored without error.
            switch (Get<object>(owner, field))
            {
                case ToolStripItem item:
                    item.PerformClick();
                    break;
                case Button button:
                    button.PerformClick();
                    break;
            }
        }

        /// <summary>
        /// Runs action, answers the message box that it shows with answer, and returns the box's text.
        /// </summary>
        public static string Answer(DialogResult answer, Action action)
        {
            string text = null;
            // Windows Forms timer ticks arrive through the message loop, so they fire while the
            // message box's modal loop runs inside action, or later inside PumpUntil.
            using var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm");
                // Checking text keeps the handler to the first box found; any later boxes are left
                // open.
                if (box is not null && text is null)
                {
                    text = Get<string>(box, "msgbox_text");
                    // Setting DialogResult on the modal form closes it, and the call that showed
                    // it returns answer.
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            action();
            // If action returned without showing a box, this waits up to 60 seconds for one to
            // appear.
            PumpUntil(() => text is not null);
            return text;
        }
    }
}
