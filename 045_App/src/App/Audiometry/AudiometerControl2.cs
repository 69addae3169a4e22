/*
 * Simulates the pulse and tone-switch timing of an audiometer channel in software, with no
 * hardware behind the connection. Filter, transducer, coupler and level settings are only stored.
 * Changes to pulse mode, AM pulsing, the tone switch and tone-switch mode call RestartTimer, which
 * flags the change and schedules a timer tick 10 ms later. Each tick runs under a lock on the
 * instance: it works out whether the tone is on, then either rebuilds the pulse state after a
 * change or toggles it, and rearms the timer with the on or off time. It raises
 * ToneSwitchPulseChange or AmPulseChange when the reported state flips. Disconnect stops and drops
 * the timer, after which ticks and restarts do nothing.
 */
using System;
using System.Timers;
using Communication;
using ZenveNo.GeneralHardware.Audiometer;
using ZenveNo.GeneralHardware.Audiometer.Calibration;
using ZenveNo.HardwareControl.Audiometer;

namespace App.Audiometry;

/// <summary>
/// Hands itself out through the Filter, Pulse and ToneSwitch properties, so all three views share
/// one set of fields and one timer.
/// </summary>
internal class AudiometerControl2 : HardwareConnection, IFilter, IAudiometerChannel, IToneSwitch, IPulse
{
    private bool amPulseOn;

    /// <summary>
    /// Tone state seen at the previous tick; with AmPulse, a change from it raises
    /// ToneSwitchPulseChange with the new tone state.
    /// </summary>
    private volatile bool lastToneOn;

    /// <summary>
    /// Pulse output state stored at the end of each tick; a regular tick inverts it, and the events
    /// fire only when the new value differs from it.
    /// </summary>
    private volatile bool pulseOn;

    private volatile bool toneSwitch;

    /// <summary>
    /// Set by RestartTimer so the next tick rebuilds timing from the current settings instead of
    /// toggling the pulse; cleared by that tick.
    /// </summary>
    private volatile bool settingsChanged;

    private volatile PulseMode pulseMode;

    private volatile ToneSwitchMode toneSwitchMode;

    /// <summary>
    /// Null after Disconnect; RestartTimer and OnTimerElapsed both check for null inside the lock
    /// before touching it.
    /// </summary>
    private volatile Timer pulseTimer;

    private FilterType filterType;

    private TransducerType transducerType;

    private Coupler coupler;

    private bool useSharedPulsing;

    private PulseType pulseType;

    private int pulseOnTime;

    private int pulseOffTime;

    private double amPulseLevel;

    private bool mute;

    private int toneSwitchTime;

    public IFilter Filter => this;

    public IPulse Pulse => this;

    public IToneSwitch ToneSwitch => this;

    FilterType IFilter.Filter
    {
        get
        {
            return filterType;
        }
        set
        {
            filterType = value;
        }
    }

    public TransducerType TransducerType
    {
        get
        {
            return transducerType;
        }
        set
        {
            transducerType = value;
        }
    }

    public Coupler Coupler
    {
        get
        {
            return coupler;
        }
        set
        {
            coupler = value;
        }
    }

    public bool UseSharedPulsing
    {
        get
        {
            return useSharedPulsing;
        }
        set
        {
            useSharedPulsing = value;
        }
    }

    public PulseMode PulseMode
    {
        get
        {
            return pulseMode;
        }
        set
        {
            pulseMode = value;
            // Seeds the pulse state before the tick that RestartTimer schedules; only
            // ThalamusPulse starts from true, so that tick's false result counts as a change when
            // PulseType is NotPulsed.
            switch (pulseMode)
            {
                case PulseMode.NotPulsed:
                    pulseOn = false;
                    break;
                case PulseMode.PulsedStartOff:
                    pulseOn = false;
                    break;
                case PulseMode.PulsedStartOn:
                    pulseOn = false;
                    break;
                case PulseMode.ThalamusPulse:
                    pulseOn = true;
                    break;
            }
            RestartTimer();
        }
    }

    public PulseType PulseType
    {
        get
        {
            return pulseType;
        }
        set
        {
            pulseType = value;
        }
    }

    public int PulseOnTime
    {
        get
        {
            return pulseOnTime;
        }
        set
        {
            pulseOnTime = value;
        }
    }

    public int PulseOffTime
    {
        get
        {
            return pulseOffTime;
        }
        set
        {
            pulseOffTime = value;
        }
    }

    public int PulseDelayTime
    {
        get
        {
            return 0;
        }
        set
        {
            // Only zero is accepted; the getter always returns 0, and any other value throws
            // NotSupportedException.
            if (value != 0)
            {
                throw new NotSupportedException(ErrorMessages.GetString(1880));
            }
        }
    }

    public bool AmPulseOn
    {
        get
        {
            return amPulseOn;
        }
        set
        {
            amPulseOn = value;
            // Like the other pulse and tone-switch setters, restarts the timer so the new value
            // takes effect on the next tick about 10 ms later.
            RestartTimer();
        }
    }

    public double AmPulseLevel
    {
        get
        {
            return amPulseLevel;
        }
        set
        {
            amPulseLevel = value;
        }
    }

    public event PulseChangeDelegate ToneSwitchPulseChange;

    public event PulseChangeDelegate AmPulseChange;

    public bool Mute
    {
        get
        {
            return mute;
        }
        set
        {
            mute = value;
        }
    }

    bool IToneSwitch.ToneSwitch
    {
        get
        {
            return toneSwitch;
        }
        set
        {
            toneSwitch = value;
            RestartTimer();
        }
    }

    public ToneSwitchMode Mode
    {
        get
        {
            return toneSwitchMode;
        }
        set
        {
            toneSwitchMode = value;
            RestartTimer();
        }
    }

    public int ToneSwitchTime
    {
        get
        {
            return toneSwitchTime;
        }
        set
        {
            toneSwitchTime = value;
        }
    }

    public AudiometerControl2()
        : base(null)
    {
        // The handler runs on a thread-pool thread; the timer stays disabled until a setter calls
        // RestartTimer.
        pulseTimer = new Timer();
        pulseTimer.Elapsed += OnTimerElapsed;
        PulseOnTime = 500;
        PulseOffTime = 500;
        Mute = true;
    }

    public override void Connect()
    {
        // Writes the fields directly rather than through the setters, so the reset schedules no
        // timer tick and raises no event.
        lastToneOn = false;
        Mute = true;
        amPulseOn = false;
        pulseOn = false;
        toneSwitch = false;
        pulseMode = PulseMode.NotPulsed;
        toneSwitchMode = ToneSwitchMode.Continuous;
        PulseOnTime = 500;
        PulseOffTime = 500;
    }

    public override void Disconnect(bool delay)
    {
        base.Disconnect(delay);
        // Locked so a tick already waiting cannot run against the timer after it is cleared; it
        // finds null and returns.
        lock (this)
        {
            if (pulseTimer != null)
            {
                pulseTimer.Enabled = false;
            }

            pulseTimer = null;
        }
    }

    public void SetHearingLossLevel(int ear, double level)
    {
    }

    public void Apply()
    {
    }

    public double FindExtraLevel(PulseType thePulseType, double fLevelLeft)
    {
        return 0.0;
    }

    public void SetToneSwitchWhenDone(bool b)
    {
        ((IToneSwitch)this).ToneSwitch = b;
    }

    public void SetToneSwitchAndMode(bool b, ToneSwitchMode mode)
    {
        ((IToneSwitch)this).ToneSwitch = b;
        // Each assignment restarts the timer; if a tick lands between the two, the second
        // assignment sets settingsChanged again, so a later tick sees both values.
        Mode = mode;
    }

    private void RestartTimer()
    {
        // The 10 ms interval replaces any pending on or off interval, so the current pulse cycle
        // is cut short and rebuilt.
        lock (this)
        {
            if (pulseTimer != null)
            {
                settingsChanged = true;
                pulseTimer.Interval = 10.0;
                pulseTimer.Enabled = true;
            }
        }
    }

    private void OnTimerElapsed(object sender, ElapsedEventArgs e)
    {
        lock (this)
        {
            if (pulseTimer == null)
            {
                return;
            }

            // Stops the auto-resetting timer at once; each branch below decides whether to rearm
            // it and with which interval.
            pulseTimer.Enabled = false;

            bool pulseState;
            bool toneOn;
            // WhenStarted inverts the switch, so the tone sounds while the switch is off; any
            // other mode throws.
            switch (toneSwitchMode)
            {
                case ToneSwitchMode.Continuous:
                    toneOn = toneSwitch;
                    break;
                case ToneSwitchMode.WhenStarted:
                    toneOn = !toneSwitch;
                    break;
                default:
                    throw new NotSupportedException();
            }

            if (settingsChanged)
            {
                settingsChanged = false;
                switch (pulseMode)
                {
                    default:
                        throw new NotSupportedException();
                    // The timer stays off; the pulse follows the tone only when PulseType is
                    // NotPulsed, otherwise it is held false.
                    case PulseMode.NotPulsed:
                        pulseTimer.Enabled = false;
                        pulseState = ((PulseType == PulseType.NotPulsed) ? toneOn : false);
                        break;
                    case PulseMode.PulsedStartOff:
                        // Rearms only while the switch is pressed; the following regular tick
                        // toggles the pulse once and stops the timer, so this mode gives a single
                        // pulse edge per change.
                        if (toneSwitchMode == ToneSwitchMode.Continuous)
                        {
                            pulseTimer.Interval = PulseOnTime;
                        }
                        else
                        {
                            pulseTimer.Interval = PulseOffTime;
                        }

                        pulseTimer.Enabled = toneSwitch;
                        pulseState = toneOn;
                        break;
                    // Example with 500/500 ms and the tone on: this tick sets the pulse on and
                    // waits 500 ms, and each later tick flips it and waits the off or on time,
                    // giving a 1 s cycle until the tone goes off.
                    case PulseMode.PulsedStartOn:
                        pulseTimer.Interval = PulseOnTime;
                        pulseTimer.Enabled = toneOn;
                        pulseState = toneOn;
                        break;
                    // Starts with the pulse off and, while the tone is on, waits the off time; the
                    // regular ticks then alternate as in PulsedStartOn.
                    case PulseMode.ThalamusPulse:
                        if (toneOn)
                        {
                            pulseTimer.Interval = PulseOffTime;
                        }

                        pulseTimer.Enabled = toneOn;
                        pulseState = false;
                        break;
                }
            }
            else
            {
                // Regular tick: the pulse flips from its stored value.
                pulseState = !pulseOn;
                switch (pulseMode)
                {
                    default:
                        throw new NotSupportedException();
                    case PulseMode.NotPulsed:
                        break;
                    case PulseMode.PulsedStartOff:
                        pulseTimer.Enabled = false;
                        break;
                    case PulseMode.PulsedStartOn:
                    case PulseMode.ThalamusPulse:
                        // pulseOn is the state before the flip, so when it was on the pulse is now
                        // off and the off time is waited next.
                        if (pulseOn)
                        {
                            pulseTimer.Interval = PulseOffTime;
                        }
                        else
                        {
                            pulseTimer.Interval = PulseOnTime;
                        }

                        pulseTimer.Enabled = true;
                        break;
                }
            }

            // Any PulseType other than these two raises no event, though the state below is still
            // stored.
            switch (PulseType)
            {
                case PulseType.NotPulsed:
                    if (ToneSwitchPulseChange != null && pulseOn != pulseState)
                    {
                        ToneSwitchPulseChange(pulseState);
                    }

                    break;
                case PulseType.AmPulse:
                    // AM pulsing only gates the pulse; AmPulseChange is raised only while the tone
                    // is on, and the tone edge itself goes out through ToneSwitchPulseChange.
                    pulseState = pulseState && amPulseOn;
                    if (AmPulseChange != null && toneOn && pulseOn != pulseState)
                    {
                        AmPulseChange(pulseState);
                    }

                    if (ToneSwitchPulseChange != null && lastToneOn != toneOn)
                    {
                        ToneSwitchPulseChange(toneOn);
                    }

                    break;
            }

            // Stored last so the comparisons above always test against the previous tick's values.
            lastToneOn = toneOn;
            pulseOn = pulseState;
        }
    }
}
