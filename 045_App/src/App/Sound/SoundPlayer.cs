/*
 * Runs a background thread that, about every 20 ms, passes a 4096-byte buffer to the RequestSound
 * callback until stopped. Start ends any running thread through Stop, Stop sets a flag and waits
 * for the thread to end, and Disconnect stops playback; Gain is only stored.
 */
using System;
using System.Threading;
using Communication;
using ZenveNo.HardwareControl.Hardware;

namespace App.Sound;

internal class SoundPlayer : HardwareConnection, IWaveFileControl
{
    private Thread playThread;

    private volatile bool stopRequested;

    private double gain;

    private RequestSoundDelegate requestSound;

    public double Gain
    {
        get
        {
            return gain;
        }
        set
        {
            gain = value;
        }
    }

    public RequestSoundDelegate RequestSound
    {
        get
        {
            return requestSound;
        }
        set
        {
            requestSound = value;
        }
    }

    public SoundPlayer()
        : base(null)
    {
        // Starts in the stopped state, matching no thread running.
        stopRequested = true;
    }

    public override void Connect()
    {
    }

    public override void Disconnect(bool delay)
    {
        base.Disconnect(delay);
        Stop();
    }

    public void SetIndividualGain(double left, double right)
    {
    }

    public void Start()
    {
        // Ends any previous loop before a new thread is made.
        Stop();
        playThread = new Thread(PlayLoop);
        // Cleared before the thread starts so the loop's first check sees it false.
        stopRequested = false;
        playThread.Start();
    }

    public void Stop()
    {
        stopRequested = true;
        if (playThread != null && playThread.IsAlive)
        {
            // Blocks the caller until the loop finishes its current callback and 20 ms sleep.
            playThread.Join();
            playThread = null;
        }
    }

    private void PlayLoop()
    {
        // Any exception, including one from the callback, ends the loop and is swallowed.
        try
        {
            // The same buffer is handed to every call of the callback.
            byte[] bData = new byte[4096];
            while (!stopRequested)
            {
                if (RequestSound != null)
                {
                    RequestSound(bData);
                }

                Thread.Sleep(20);
            }
        }
        catch (Exception)
        {
        }
    }
}
