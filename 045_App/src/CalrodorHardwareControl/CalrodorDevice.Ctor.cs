namespace CalrodorHardwareControl
{
    using System.Collections.Generic;
    using App.Hardware.Inputs;
    using App.Hardware.Outputs;
    using App.Hardware.WaveFile;
    using App.MonitorControl;
    using App.Sound;
    using AudiometerDriver;
    using CalibrationStorage;
    using MeasurementControls;
    using Docking;
    using LedControl;
    using Licensing;
    using RmsMeterControls;
    using StandardCommunication;
    using StandardDevices;
    using Storage;
    using Transducers;
    using Keyboards;
    using ZenveNo.StandardCommunication;

    internal sealed partial class CalrodorDevice
    {
        /// <summary>
        /// Points of an FFT frame, and bytes of a sample, as the unit sends them.
        /// </summary>
        private const int FftChannelCount = 512;
        private const int SampleBufferSize = 2;

        /// <summary>
        /// Slots of the RMS level event: the four inputs, then the two wave-file sides.
        /// </summary>
        private const int RmsLevelCount = 6;

        /// <summary>
        /// Builds every part of the unit on one command sender over the link. A null link gives the
        /// simulated unit: the built-in StandardDevice link, PC-timed audiometer channels, sound
        /// played on the PC and calibration data kept in a file beside the program. The product id
        /// selects the transducer relay layout.
        /// </summary>
        public CalrodorDevice(IStandardCommunication comm, int productId, string productName)
            : base(new CommandSender())
        {
            bool simulated = comm == null;
            communication = simulated ? new StandardDevice(productName) : comm;
            connection.SetCommunication(communication);
            channelCount = FftChannelCount;
            bufferSize = SampleBufferSize;
            rmsLevels = new double[RmsLevelCount];
            calibrationCounts = new SortedList<string, int>();
            license = new ChannelCommand();
            keyboard = new AudiometerKeyboard(connection);
            transducerController = new TransducerController(connection, productId);
            outputControl = new OutputControl(connection, transducerController);
            inputControl = new InputControl2(this, connection);
            audiometer = new AudiometerDevice(connection, this, outputControl, simulated);
            measurementControl = new MeasurementControl(this);
            rmsMeterControl = new RmsMeterControl(connection);
            ledController = new LedController(connection);
            hitRemMonitor = new HitRemMonitor(connection, inputControl, outputControl);
            dockedControl = new DockingControl(connection);
            // The logger manager (ILoggerManager) wraps the link; its command definitions come
            // from the part's resources.
            loggerManager = new ZenveNo.StandardCommunication.Tools.LoggerManager(new System.Resources.ResourceManager("ZALNERO.Landetor.Common.HardwareControl.Properties.Resources", typeof(CalrodorDevice).Assembly), this);
            if (simulated)
            {
                waveFileControl = new SoundPlayer();
                dataStorage = new CalibrationDataStorage(appDirectory + "Simulator");
            }
            else
            {
                waveFileControl = new WaveFileControl(this);
                dataStorage = new DeviceDataStorage(connection);
            }
        }
    }
}
