/*
 * Routes debug messages from any thread to WPF text boxes, one per category, and optionally to the
 * log file. AddDebug appends an entry to a shared list under a lock and signals an auto-reset
 * event. A background thread started by the constructor wakes, copies and clears the list under
 * the same lock, then passes each entry to AddDebugInvoke. AddDebugInvoke marshals OnDebugDaten
 * onto the dispatcher of the matching text box. OnDebugDaten adds a time prefix, appends the text
 * and keeps the view at the end. The boxes and the queue are static, so all instances share them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace RALNOTOR.ServiceClasses
{
    public class TIDebug
    {
        /// <summary>
        /// Signature of the UI-side handler that PutDebugOutThread binds to OnDebugDaten and passes
        /// to Dispatcher.Invoke.
        /// </summary>
        public delegate void DebugDaten(DebugType Debug, string Text);
        /// <summary>
        /// Any box may be null; entries of a category whose box is null are dropped without error.
        /// </summary>
        private static TextBox _CommonDebugTextBox = null;
        private static TextBox _IncomingDataTextBox = null;
        private static TextBox _OutgoingDataTextBox = null;
        private static TextBox _CommandTextBox = null;
        private static TextBox _Exception = null;
        private static TextBox _Subscription = null;
        private static TextBox _Cards = null;
        private static TextBox _CommonApp = null;

        /// <summary>
        /// Auto-reset: several Set calls made before the thread waits collapse into one wake-up.
        /// Nothing is lost, because each wake-up drains the whole list.
        /// </summary>
        private static System.Threading.EventWaitHandle _debugWaithandle = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.AutoReset);
        /// <summary>
        /// Pending entries; adding to the list and taking the copy both lock on the list itself.
        /// </summary>
        private static List<DebugData> _DebugList = new List<DebugData>();
        /// <summary>
        /// Immutable pair of category and text, held in the queue until the drain thread shows it.
        /// </summary>
        private class DebugData
        {
            public DebugData(ServiceClasses.DebugType t, string s)
            {
                _Type = t;
                _Text = s;
            }
            DebugType _Type;
            string _Text;
            public DebugType Type { get { return _Type; } }
            public string Text { get { return _Text; } }
        }

        /// <summary>
        /// Each construction overwrites the shared static boxes and starts another drain thread.
        /// The thread receives this instance, so its delegate targets this instance's OnDebugDaten.
        /// </summary>
        public TIDebug(TextBox pCommonDebugTextBox, TextBox pCommandTextBox, TextBox pIncomingDataTextBox, TextBox pOutgoingDataTextBox, TextBox pException, TextBox pSubscription, TextBox pCards, TextBox pCommonApp)
        {
            _CommonDebugTextBox = pCommonDebugTextBox;
            _CommandTextBox = pCommandTextBox;
            _IncomingDataTextBox = pIncomingDataTextBox;
            _OutgoingDataTextBox = pOutgoingDataTextBox;
            _Exception = pException;
            _Subscription = pSubscription;
            _Cards = pCards;
            _CommonApp = pCommonApp;


            System.Threading.Thread T = new System.Threading.Thread(PutDebugOutThread);
            // A background thread, so its endless loop does not keep the process alive at exit.
            T.IsBackground = true;
            T.Start(this);
        }

        private void PutDebugOutThread(object DebugObject)
        {
            // The delegate is bound once and is never null, so AddDebugInvoke always takes the
            // dispatcher path from this thread.
            DebugDaten _BlockingDelegate = new DebugDaten(((TIDebug)DebugObject).OnDebugDaten);
            while (true)
            {
                // Entries are copied out and the list cleared inside the lock, then shown outside
                // it. This way AddDebug callers are not held up while Dispatcher.Invoke waits for
                // the UI thread.
                if (_DebugList.Count > 0)
                {
                    DebugData[] Copy = null;
                    lock (_DebugList)
                    {
                        Copy = new DebugData[_DebugList.Count];
                        _DebugList.CopyTo(Copy);
                        _DebugList.Clear();
                    }

                    foreach (DebugData dd in Copy)
                    {
                        AddDebugInvoke(_BlockingDelegate, dd.Type, dd.Text);
                    }

                }
                // Blocks until AddDebug signals. A signal given while the list was being drained
                // makes this return at once for another pass.
                _debugWaithandle.WaitOne();
            }

        }

        /// <summary>
        /// Queues the text for display. Unless DoNotWrite is set, it also writes the raw text to
        /// the log file on the caller's thread, where LogWriter adds its own timestamp instead of
        /// the display prefix.
        /// </summary>
        public void AddDebug(DebugType Debug, string Text, bool DoNotWrite = false)
        {
            lock (_DebugList)
            {
                _DebugList.Add(new DebugData(Debug, Text));
            }
            _debugWaithandle.Set();

            if (!DoNotWrite)
                LogWriter.LogWrite(Text);
        }

        /// <summary>
        /// Flattens the exception chain into the text. For example, text "Send failed" with outer
        /// message "Call failed" and inner message "Timeout" becomes "Send failed Call failed", a
        /// line break, then "Timeout". The entry is always logged to file because DoNotWrite keeps
        /// its default of false.
        /// </summary>
        public void AddDebug(DebugType Debug, string Text, Exception e)
        {
            Text += " " + e.Message;
            while (e.InnerException != null)
            {
                e = e.InnerException;
                Text += System.Environment.NewLine + e.Message;
            }
            AddDebug(Debug, Text);
        }

        /// <summary>
        /// With a null delegate, the text is shown directly on the current thread, which must then
        /// own the boxes. Otherwise the call is run synchronously on the dispatcher of the box for
        /// that category. Categories without a case are ignored.
        /// </summary>
        public void AddDebugInvoke(DebugDaten Delegate, DebugType Debug, string Text)
        {
            if (Delegate == null)
            {
                OnDebugDaten(Debug, Text);
                return;
            }
            switch (Debug)
            {
                case DebugType.CommonPipe:
                    if (_CommonDebugTextBox != null)
                        _CommonDebugTextBox.Dispatcher.Invoke(Delegate, new object[] { Debug, Text });
                    break;
                case DebugType.IncomingData:
                    if (_IncomingDataTextBox != null)
                        _IncomingDataTextBox.Dispatcher.Invoke(Delegate, new object[] { Debug, Text });
                    break;
                case DebugType.OutgoingData:
                    if (_OutgoingDataTextBox != null)
                        _OutgoingDataTextBox.Dispatcher.Invoke(Delegate, new object[] { Debug, Text });
                    break;
                case DebugType.IncommingCommand:
                    if (_CommandTextBox != null)
                        _CommandTextBox.Dispatcher.Invoke(Delegate, new object[] { Debug, Text });
                    break;
                // Both command directions share one box; OnDebugDaten adds the direction label.
                case DebugType.OutgoingCommand:
                    if (_CommandTextBox != null)
                        _CommandTextBox.Dispatcher.Invoke(Delegate, new object[] { Debug, Text });
                    break;
                case DebugType.Exception:
                    if (_Exception != null)
                        _Exception.Dispatcher.Invoke(Delegate, new object[] { Debug, Text });
                    break;
                case DebugType.Subscription:
                    if (_Subscription != null)
                        _Subscription.Dispatcher.Invoke(Delegate, new object[] { Debug, Text });
                    break;
                case DebugType.Cards:
                    if (_Cards != null)
                        _Cards.Dispatcher.Invoke(Delegate, new object[] { Debug, Text });
                    break;
                case DebugType.CommonApp:
                    if (_CommonApp != null)
                        _CommonApp.Dispatcher.Invoke(Delegate, new object[] { Debug, Text });
                    break;
            }
        }

        public void OnDebugDaten(DebugType Debug, string Text)
        {
            // Prefixes a line break and a zero-padded 24-hour time, so "ok" at 9:05:07 becomes a
            // line break followed by "09:05:07: ok".
            Text = "\n" + DateTime.Now.Hour.ToString("D2") + ":" +
                    DateTime.Now.Minute.ToString("D2") + ":" +
                    DateTime.Now.Second.ToString("D2") + ": " + Text;

            switch (Debug)
            {
                case DebugType.CommonPipe:
                    if (_CommonDebugTextBox != null)
                    {
                        _CommonDebugTextBox.AppendText(Text);
                        // Moving the caret to the end before ScrollToEnd keeps the newest line in
                        // view.
                        _CommonDebugTextBox.SelectionStart = _CommonDebugTextBox.Text.Length;
                        _CommonDebugTextBox.ScrollToEnd();
                    }
                    break;
                case DebugType.IncomingData:
                    if (_IncomingDataTextBox != null)
                    {
                        _IncomingDataTextBox.AppendText(Text);
                        _IncomingDataTextBox.SelectionStart = _IncomingDataTextBox.Text.Length;
                        _IncomingDataTextBox.ScrollToEnd();
                    }
                    break;
                case DebugType.OutgoingData:
                    if (_OutgoingDataTextBox != null)
                    {
                        _OutgoingDataTextBox.AppendText(Text);
                        _OutgoingDataTextBox.SelectionStart = _OutgoingDataTextBox.Text.Length;
                        _OutgoingDataTextBox.ScrollToEnd();
                    }
                    break;
                case DebugType.IncommingCommand:
                    if (_CommandTextBox != null)
                    {
                        // The label goes before text that already starts with a line break. The
                        // box therefore shows "Incoming: " on one line and the timestamped text on
                        // the next.
                        _CommandTextBox.AppendText("\nIncoming: " + Text);
                        _CommandTextBox.SelectionStart = _CommandTextBox.Text.Length;
                        _CommandTextBox.ScrollToEnd();
                    }
                    break;
                case DebugType.OutgoingCommand:
                    if (_CommandTextBox != null)
                    {
                        _CommandTextBox.AppendText("\nOutgoing: " + Text);
                        _CommandTextBox.SelectionStart = _CommandTextBox.Text.Length;
                        _CommandTextBox.ScrollToEnd();
                    }
                    break;
                case DebugType.Exception:
                    if (_Exception != null)
                    {
                        _Exception.AppendText(Text);
                        _Exception.SelectionStart = _Exception.Text.Length;
                        _Exception.ScrollToEnd();
                    }
                    break;
                case DebugType.Subscription:
                    if (_Subscription != null)
                    {
                        _Subscription.AppendText(Text);
                        _Subscription.SelectionStart = _Subscription.Text.Length;
                        _Subscription.ScrollToEnd();
                    }
                    break;
                case DebugType.Cards:
                    if (_Cards != null)
                    {
                        _Cards.AppendText(Text);
                        _Cards.SelectionStart = _Cards.Text.Length;
                        _Cards.ScrollToEnd();
                    }
                    break;
                case DebugType.CommonApp:
                    if (_CommonApp != null)
                    {
                        _CommonApp.AppendText(Text);
                        _CommonApp.SelectionStart = _CommonApp.Text.Length;
                        _CommonApp.ScrollToEnd();
                    }
                    break;
            }
        }
    }
}
