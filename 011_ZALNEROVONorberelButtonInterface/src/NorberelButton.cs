/*
 * Turns a polled hardware button into two events: ButtonClicked for a short press and
 * ButtonPressed for a hold of about one second. Connect opens the native interface and starts a
 * 100 ms poll timer. Each poll reads the button and moves a small state machine forward, while a
 * separate 1000 ms timer only flags that the hold time has passed. The two event lists are kept in
 * delegate fields that are updated with lock-free compare-and-swap loops. Disconnect stops polling
 * before it closes the interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Timers;
namespace ZALNERO.VO.NorberelButtonInterface {
    public class NorberelButton : INorberelButton {
        private NorberelButtonInterface _buttonInterface;
        private Timer _pollTimer;
        private Timer _holdTimer;
        /// <summary>
        /// Set by the hold timer tick and read by the poll to decide that the button has been held
        /// long enough.
        /// </summary>
        private bool _holdElapsed;
        /// <summary>
        /// False from the moment ButtonPressed is raised until the button is released, so a long
        /// press is not also reported as a click and still counts as tracked.
        /// </summary>
        private bool _canClick;
        /// <summary>
        /// True while ButtonPressed handlers run, so polls that arrive on other timer threads in
        /// that window do nothing.
        /// </summary>
        private bool _raisingPressed;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NorberelButton() {
            _pollTimer = new Timer();
            _holdTimer = new Timer();
            _canClick = true;
            _buttonInterface = new NorberelButtonInterface();
            _pollTimer.Interval = 100.0;
            _pollTimer.Elapsed += new ElapsedEventHandler(OnPollTimerElapsed);
            // System.Timers.Timer repeats by default, so while it is enabled it sets the hold flag
            // every second, not just once.
            _holdTimer.Interval = 1000.0;
            _holdTimer.Elapsed += new ElapsedEventHandler(OnHoldTimerElapsed);
        }

        private bool IsTracking {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // A press is being followed either while the hold timer runs (a short press so
                // far) or after ButtonPressed fired and before release (_canClick false).
                return _holdTimer.Enabled || !_canClick;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHoldTimerElapsed(object o, ElapsedEventArgs s) {
            _holdElapsed = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPollTimerElapsed(object o, ElapsedEventArgs s) {
            if (_buttonInterface != null && !_raisingPressed) {
                // Start of a press: clear any stale hold flag and begin timing. For example, a
                // press at t=0 starts the timer, and its first tick near t=1000 ms sets the flag.
                if (!IsTracking && _buttonInterface.IsPressed()) {
                    _holdElapsed = false;
                    _holdTimer.Enabled = true;
                    return;
                }
                // Held past the hold time: stop timing and raise ButtonPressed once. Because
                // _canClick is now false, later polls while the button is still held match none of
                // these branches.
                if (IsTracking && _buttonInterface.IsPressed() && _holdElapsed) {
                    _holdTimer.Enabled = false;
                    _holdElapsed = false;
                    _canClick = false;
                    OnButtonPressed();
                    return;
                }
                // Release before the hold elapsed is a click: a 300 ms press gives ButtonClicked
                // on the next poll. After a long press, the release only re-arms _canClick and
                // raises nothing.
                if (IsTracking && !_buttonInterface.IsPressed()) {
                    if (_canClick) {
                        _holdTimer.Enabled = false;
                        OnButtonClicked();
                        return;
                    }
                    // _holdElapsed is not reset here; a flag set by a late hold tick is cleared
                    // when the next press starts timing.
                    _canClick = true;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnButtonPressed() {
            _raisingPressed = true;
            if (_buttonPressed != null) {
                _buttonPressed();
            }
            _raisingPressed = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnButtonClicked() {
            if (_buttonClicked != null) {
                _buttonClicked();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Connect() {
            if (_buttonInterface != null) {
                bool result;
                // Polling starts only if the native open succeeds, and the open result is returned
                // as is.
                if (result = _buttonInterface.Open()) {
                    _pollTimer.Enabled = true;
                }
                return result;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Disconnect() {
            if (_buttonInterface != null) {
                // Polling is stopped first so that no new ticks read the button while it is being
                // closed; ticks already running may still finish.
                _pollTimer.Enabled = false;
                return _buttonInterface.Close();
            }
            return false;
        }

        private ButtonClickedDelegate _buttonClicked;
        public event ButtonClickedDelegate ButtonClicked {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
                ButtonClickedDelegate buttonClickedDelegate_ = this._buttonClicked;
                ButtonClickedDelegate buttonClickedDelegate;
                // Combines the handler with the current list and retries if another thread
                // replaced the field between the read and the swap.
                do {
                    buttonClickedDelegate = buttonClickedDelegate_;
                    var value_ = (ButtonClickedDelegate)Delegate.Combine(buttonClickedDelegate, value);
                    buttonClickedDelegate_ = System.Threading.Interlocked.CompareExchange(
                        ref this._buttonClicked,
                        value_,
                        buttonClickedDelegate
                    );
                } while (buttonClickedDelegate_ != buttonClickedDelegate);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
                ButtonClickedDelegate buttonClickedDelegate_ = this._buttonClicked;
                ButtonClickedDelegate buttonClickedDelegate;
                // Uses the same retry loop as add, but with Delegate.Remove; removing a handler
                // that is not in the list leaves the list unchanged.
                do {
                    buttonClickedDelegate = buttonClickedDelegate_;
                    var value_ = (ButtonClickedDelegate)Delegate.Remove(buttonClickedDelegate, value);
                    buttonClickedDelegate_ = System.Threading.Interlocked.CompareExchange(
                        ref this._buttonClicked,
                        value_,
                        buttonClickedDelegate
                    );
                } while (buttonClickedDelegate_ != buttonClickedDelegate);
            }
        }

        private ButtonPressedDelegate _buttonPressed;
        public event ButtonPressedDelegate ButtonPressed {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
                ButtonPressedDelegate buttonPressedDelegate_ = this._buttonPressed;
                ButtonPressedDelegate buttonPressedDelegate;
                // Uses the same compare-and-swap retry pattern as the ButtonClicked accessors.
                do {
                    buttonPressedDelegate = buttonPressedDelegate_;
                    var value_ = (ButtonPressedDelegate)Delegate.Combine(buttonPressedDelegate, value);
                    buttonPressedDelegate_ = System.Threading.Interlocked.CompareExchange(
                        ref this._buttonPressed,
                        value_,
                        buttonPressedDelegate
                    );
                } while (buttonPressedDelegate_ != buttonPressedDelegate);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
                ButtonPressedDelegate buttonPressedDelegate_ = this._buttonPressed;
                ButtonPressedDelegate buttonPressedDelegate;
                do {
                    buttonPressedDelegate = buttonPressedDelegate_;
                    var value_ = (ButtonPressedDelegate)Delegate.Remove(buttonPressedDelegate, value);
                    buttonPressedDelegate_ = System.Threading.Interlocked.CompareExchange(
                        ref this._buttonPressed,
                        value_,
                        buttonPressedDelegate
                    );
                } while (buttonPressedDelegate_ != buttonPressedDelegate);
            }
        }
    }
}
