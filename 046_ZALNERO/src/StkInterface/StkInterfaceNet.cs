/*
 * Declares managed mirrors of a capture driver's custom kernel-streaming property interface. It
 * holds integer codes for video standards, sources and tuner standards, an enum of control IDs,
 * native-layout structs, and the COM interface IStkCustomControl. A caller fills one
 * KSPROPERTY_STK_CUSTOM_CONTROL_S: it sets Property.Set, Property.Id (a
 * KSPROPERTY_CUSTOM_CONTROL_ID value) and Property.Flags, plus the payload member that the ID
 * concerns. It then passes the struct by ref to Get or Set. The class has no method bodies, so
 * every rule lives in the declarations: field order, field widths and enum values must all match
 * what the native side expects.
 */
using System;
using System.Runtime.InteropServices;

namespace StkInterface 
{

    public class StkInterfaceNet
    {
        #region Constants

        /// <summary>
        /// The video standard codes restart at 0 for each family, so the same number means
        /// different things. For example, NTSC_M, PAL_B, NTSC_50 and SECAM_B all equal 0, and the
        /// value is only meaningful together with the family it was chosen from.
        /// </summary>
        const int eVideoStandard_NTSC_M = 0;
        const int eVideoStandard_NTSC_M_J = 1;
        const int eVideoStandard_NTSC_433 = 2;
        const int eVideoStandard_PAL_M = 3;
        const int eVideoStandard_PAL_B = 0;
        const int eVideoStandard_PAL_D = 1;
        const int eVideoStandard_PAL_G = 2;
        const int eVideoStandard_PAL_H = 3;
        const int eVideoStandard_PAL_I = 4;
        const int eVideoStandard_PAL_N = 5;
        const int eVideoStandard_PAL_60 = 6;
        const int eVideoStandard_NTSC_50 = 0;
        const int eVideoStandard_NTSC_60 = 1;
        const int eVideoStandard_SECAM_B = 0;
        const int eVideoStandard_SECAM_D = 1;
        const int eVideoStandard_SECAM_G = 2;
        const int eVideoStandard_SECAM_K = 3;
        const int eVideoSource_TV = 0;
        const int eVideoSource_COMPOSITE = 1;
        const int eVideoSource_SVIDEO = 2;
        /// <summary>
        /// The tuner standards, unlike the video standard families above, share one numbering from
        /// 0 to 17, with NONE set apart at 99. PAL_B is 3 here but 0 in the video standard group,
        /// so the two sets are not interchangeable.
        /// </summary>
        const int eTunerTvStandard_NTSC_M = 0;
        const int eTunerTvStandard_NTSC_M_J = 1;
        const int eTunerTvStandard_NTSC_433 = 2;
        const int eTunerTvStandard_PAL_B = 3;
        const int eTunerTvStandard_PAL_D = 4;
        const int eTunerTvStandard_PAL_G = 5;
        const int eTunerTvStandard_PAL_H = 6;
        const int eTunerTvStandard_PAL_I = 7;
        const int eTunerTvStandard_PAL_M = 8;
        const int eTunerTvStandard_PAL_N = 9;
        const int eTunerTvStandard_PAL_60 = 10;
        const int eTunerTvStandard_SECAM_B = 11;
        const int eTunerTvStandard_SECAM_D = 12;
        const int eTunerTvStandard_SECAM_G = 13;
        const int eTunerTvStandard_SECAM_H = 14;
        const int eTunerTvStandard_SECAM_K = 15;
        const int eTunerTvStandard_SECAM_K1 = 16;
        const int eTunerTvStandard_SECAM_L = 17;
        const int eTunerTvStandard_NONE = 99;
        /// <summary>
        /// Both pairs use 0 for on or enabled and 1 for off or disabled, the reverse of a plain
        /// boolean. Passing 1 meaning "true" would therefore turn the feature off.
        /// </summary>
        const int eVbi_On = 0;
        const int eVbi_Off = 1;
        const int eAutoFlipVertical_Enable = 0;
        const int eAutoFlipVertical_Disable = 1;

        #endregion

        #region Enums
        //////////////////////////////////////////////////////////////////////
        // Property ID
        //////////////////////////////////////////////////////////////////////
        public enum KSPROPERTY_CUSTOM_CONTROL_ID
        {
            /// <summary>
            /// Each ID is the previous one plus an offset, so the values are fixed numbers the
            /// driver matches on. STK_REGISTER is 0x10 (16), and the +1 chain makes DEFAULT_SETTING
            /// 27. Inserting or removing a member in a chain shifts every later ID.
            /// </summary>
            KSPROPERTY_CUSTOM_CONTROL_STK_REGISTER          = 0x10,
            KSPROPERTY_CUSTOM_CONTROL_AC97_REGISTER         = 0x11,
            KSPROPERTY_CUSTOM_CONTROL_I2C_REGISTER          = ( KSPROPERTY_CUSTOM_CONTROL_AC97_REGISTER + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_DRIVER_VERSION        = ( KSPROPERTY_CUSTOM_CONTROL_I2C_REGISTER + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_VIDEO_DEVICE_VERSION  = ( KSPROPERTY_CUSTOM_CONTROL_DRIVER_VERSION + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_VIDEO_SOURCE          = ( KSPROPERTY_CUSTOM_CONTROL_VIDEO_DEVICE_VERSION + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_VIDEO_STANDARD        = ( KSPROPERTY_CUSTOM_CONTROL_VIDEO_SOURCE + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_AUDIO_INPUT_CONFIGURATION = ( KSPROPERTY_CUSTOM_CONTROL_VIDEO_STANDARD + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_AUDIO_OUTPUT_CONFIGURATION = ( KSPROPERTY_CUSTOM_CONTROL_AUDIO_INPUT_CONFIGURATION + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_VIDEO_INPUT_CONFIGURATION = ( KSPROPERTY_CUSTOM_CONTROL_AUDIO_OUTPUT_CONFIGURATION + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_VIDEO_OUTPUT_CONFIGURATION = ( KSPROPERTY_CUSTOM_CONTROL_VIDEO_INPUT_CONFIGURATION + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_DEFAULT_SETTING       = ( KSPROPERTY_CUSTOM_CONTROL_VIDEO_OUTPUT_CONFIGURATION + 1 ),
            
            /// <summary>
            /// The +21 step leaves IDs 28 to 47 unassigned and puts FLIP_HORIZONTAL at 48 (0x30)
            /// and FLIP_VERTICAL at 49.
            /// </summary>
            KSPROPERTY_CUSTOM_CONTROL_FLIP_HORIZONTAL       = ( KSPROPERTY_CUSTOM_CONTROL_DEFAULT_SETTING + 21 ),
            KSPROPERTY_CUSTOM_CONTROL_FLIP_VERTICAL         = ( KSPROPERTY_CUSTOM_CONTROL_FLIP_HORIZONTAL + 1 ),

            /// <summary>
            /// The +15 step puts AUDIO_TYPE at 64 (0x40), and the chain then runs to
            /// TUNER_FREQUENCY at 71.
            /// </summary>
            KSPROPERTY_CUSTOM_CONTROL_AUDIO_TYPE            = ( KSPROPERTY_CUSTOM_CONTROL_FLIP_VERTICAL + 15 ),
            KSPROPERTY_CUSTOM_CONTROL_TUNER_TYPE            = ( KSPROPERTY_CUSTOM_CONTROL_AUDIO_TYPE + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_VBI                   = ( KSPROPERTY_CUSTOM_CONTROL_TUNER_TYPE + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_VBI_DATA              = ( KSPROPERTY_CUSTOM_CONTROL_VBI + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_MACROVISION_DETECTION = ( KSPROPERTY_CUSTOM_CONTROL_VBI_DATA + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_TUNER_AUTO_SCAN_ENABLE = ( KSPROPERTY_CUSTOM_CONTROL_MACROVISION_DETECTION + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_TUNER_TV_STANDARD     = ( KSPROPERTY_CUSTOM_CONTROL_TUNER_AUTO_SCAN_ENABLE + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_TUNER_FREQUENCY       = ( KSPROPERTY_CUSTOM_CONTROL_TUNER_TV_STANDARD + 1 ),

            /// <summary>
            /// The +9 step puts AE at 80 (0x50). From there every ID is one more than the last,
            /// through SENSOR_EXPOSURE_TABLE at 101.
            /// </summary>
            KSPROPERTY_CUSTOM_CONTROL_AE                    = ( KSPROPERTY_CUSTOM_CONTROL_TUNER_FREQUENCY + 9 ),
            KSPROPERTY_CUSTOM_CONTROL_AE_MODE               = ( KSPROPERTY_CUSTOM_CONTROL_AE + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_AE_RANGE              = ( KSPROPERTY_CUSTOM_CONTROL_AE_MODE + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_AE_LEVEL              = ( KSPROPERTY_CUSTOM_CONTROL_AE_RANGE + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_LOW_LIGHT             = ( KSPROPERTY_CUSTOM_CONTROL_AE_LEVEL + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_LOW_LIGHT_LIMIT       = ( KSPROPERTY_CUSTOM_CONTROL_LOW_LIGHT + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_HIGH_LIGHT            = ( KSPROPERTY_CUSTOM_CONTROL_LOW_LIGHT_LIMIT + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_LIGHT_FLICKER         = ( KSPROPERTY_CUSTOM_CONTROL_HIGH_LIGHT + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_QUALITY               = ( KSPROPERTY_CUSTOM_CONTROL_LIGHT_FLICKER + 1 ),

            KSPROPERTY_CUSTOM_CONTROL_AWB                   = ( KSPROPERTY_CUSTOM_CONTROL_QUALITY + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_AWB_MODE              = ( KSPROPERTY_CUSTOM_CONTROL_AWB + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_INCANDESCENT_R_B_GAIN = ( KSPROPERTY_CUSTOM_CONTROL_AWB_MODE + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_FLUORESCENT_R_B_GAIN  = ( KSPROPERTY_CUSTOM_CONTROL_INCANDESCENT_R_B_GAIN + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_DAYLIGHT_R_B_GAIN     = ( KSPROPERTY_CUSTOM_CONTROL_FLUORESCENT_R_B_GAIN + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_MONITOR               = ( KSPROPERTY_CUSTOM_CONTROL_DAYLIGHT_R_B_GAIN + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_FRAME_RATE_CONTROL    = ( KSPROPERTY_CUSTOM_CONTROL_MONITOR + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_AUTO_FLIP_VERTICAL    = ( KSPROPERTY_CUSTOM_CONTROL_FRAME_RATE_CONTROL + 1 ),

            KSPROPERTY_CUSTOM_CONTROL_SENSOR_OUTPUT_FORMAT  = ( KSPROPERTY_CUSTOM_CONTROL_AUTO_FLIP_VERTICAL + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_BAYLOR_RAW_DATA       = ( KSPROPERTY_CUSTOM_CONTROL_SENSOR_OUTPUT_FORMAT + 1 ),

            KSPROPERTY_CUSTOM_CONTROL_SENSOR_PREV_EXPOSURE  = ( KSPROPERTY_CUSTOM_CONTROL_BAYLOR_RAW_DATA + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_SENSOR_NEXT_EXPOSURE  = ( KSPROPERTY_CUSTOM_CONTROL_SENSOR_PREV_EXPOSURE + 1 ),
            KSPROPERTY_CUSTOM_CONTROL_SENSOR_EXPOSURE_TABLE = ( KSPROPERTY_CUSTOM_CONTROL_SENSOR_NEXT_EXPOSURE + 1 ),
        };

        #endregion

        #region Structures

        /** STK register structure */
        public struct STK_REG_S 
        {
            /// <summary>
            /// No StructLayout attribute is given, but C# structs default to sequential layout. The
            /// two 32-bit fields therefore keep this order, 8 bytes in all.
            /// </summary>
            public int ulRegAddress;    // Register address to Read/Write.
            public int ulValue; 	    // The value will be read/write.
        };

        /** AC97 register structure */
        public struct AC97_REG_S
        {
            public int ulRegAddress;    // Register address to Read/Write.
            public int ulValue; 	    // The value will be read/write.
        };

        /** I2C register structure */
        public struct I2C_REG_S 
        {
            /// <summary>
            /// The fields stay in declared order. On a 64-bit process the three ints fill 12 bytes,
            /// and the IntPtr is aligned to offset 16 after 4 bytes of padding.
            /// </summary>
            public int ulSlaveAddress;     // I2C slave address to Read/Write.
            public int ulSubAddress;       // Sub address of register.
            public int ulSubAddressLen;    // The length of sub address.
            /// <summary>
            /// This holds a raw address, so it must point to unmanaged memory that stays valid for
            /// the whole Get or Set call, and ulLength must not exceed that memory's size.
            /// </summary>
            public IntPtr pBuffer;         // The pointer of buffer to be written.
            public int ulLength;           // The length of buffer.
            /// <summary>
            /// Marshals as a 4-byte Win32 BOOL rather than a 1-byte value, keeping the struct size
            /// the native side expects.
            /// </summary>
            [MarshalAs(UnmanagedType.Bool)]
    		public bool UsesGpio;          // Read/Write via GPIO.
        };

        /** VBI data structure */
        public struct VBI_DATA_S 
        {
            /// <summary>
            /// As with the I2C buffer, the address must point to unmanaged memory at least ulLength
            /// bytes long that outlives the call.
            /// </summary>
            public IntPtr pBuffer;         // The pointer of buffer.
            public int ulLength;           // The length of buffer.
        };

        /** Baylor raw data structure */
        public struct BAYLOR_RAW_DATA_S 
        {
            /// <summary>
            /// The buffer must be large enough for the raw frame that ulWidth and ulHeight
            /// describe.
            /// </summary>
            public IntPtr pBuffer;         // The pointer of buffer.
            public int ulWidth;            // The width of raw data.
            public int ulHeight;           // The height of ray data.
            public int ulExpoEntry;        // The exposure entry.
        };

        /** Exposure parameters structure */
        public struct EXPOSURE_PARAMS_S 
        {
            /// <summary>
            /// Eight 16-bit fields give a 16-byte block. Widening any field to int would move every
            /// member that follows it in the enclosing struct.
            /// </summary>
            public UInt16 usWeight;        // The exposure weight.
            public UInt16 usExpoReg1;      // Register 1 description of exposure control.
            public UInt16 usExpoReg2;      // Register 2 description of exposure control.
            public UInt16 usExpoReg3;      // Register 3 description of exposure control.
            public UInt16 usExpoReg4;      // Register 4 description of exposure control.
            public UInt16 usVBReg1;        // Register 1 description of V-Blank control.
            public UInt16 usVBReg2;        // Register 2 description of V-Blank control.
            public UInt16 usDigigain;      // The digi-gain.
        };

        /// <summary>
        /// Has one 32-bit slot for each setting, 36 ints in all (144 bytes), followed by a
        /// pointer-sized reserved field. Reordering the fields changes their offsets, so each one
        /// would then be read as a different setting.
        /// </summary>
        public struct PROPERTY_SETTING_S
        {
            public int ulDriverVersion;
            public int ulVideoDeviceVersion;
            public int ulVideoSource; 
            public int ulVideoStandard;
            public int ulAudioInputConfiguration;
            public int ulAudioOutputConfiguration;
            public int ulVideoInputConfiguration;
            public int ulVideoOutputConfiguration;
            public int ulFlipHorizontal;
            public int ulFlipVertical;
            public int ulAudioType;
            public int ulTunerType; 
            public int VbiMode; 
            public int ulMacrovisionDetection; 
            public int ulTunerAutoScanEnable;
            public int ulTunerTvStandard;
            public int ulMTSType;
            public int ulTunerFrequency;
            public int AutoExposure; 
            public int ulAEMode; 
            public int ulAERange; 
            public int ulAELevel; 
            public int ulLowLight; 
            public int ulLowLightLimit; 
            public int ulHighLight; 
            public int ulLightFlicker; 
            public int ulQuality;
            public int AutoWhiteBalance; 
            public int ulAWBMode; 
            public int ulIncandescentRBGain; 
            public int ulFluorescentRBGain; 
            public int ulDaylightRBGain; 
            public int ulMonitor; 
            public int ulFrameRateControl; 
            public int ulAutoFlipVertical; 
            public int ulSensorOutputFormat; 
            public IntPtr pReserved; 
        };

        #endregion

        #region Property Data Structure

        /// <summary>
        /// Has the same shape as the kernel-streaming property header: a 16-byte GUID and two
        /// 32-bit values, 24 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)] 
        public struct KSIDENTIFIER 
        {
            public Guid Set;            // The property set GUID.
            /// <summary>
            /// Takes a KSPROPERTY_CUSTOM_CONTROL_ID value cast to int for calls through
            /// IStkCustomControl.
            /// </summary>
            public int Id;              // Indicates the member (for example, KSPROPERTY_TUNER_MODE).
            public int Flags;           // ULONG, see KSPROPERTY flags
        } 

        /// <summary>
        /// Every payload sits side by side rather than overlapping, so each call marshals the whole
        /// block. The caller fills Property plus whichever member its Id concerns, and untouched
        /// members go across at their default values.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)] 
        public struct KSPROPERTY_STK_CUSTOM_CONTROL_S 
        {
            public KSIDENTIFIER Property;
            public STK_REG_S StkReg;
            public AC97_REG_S Ac97Reg;
            public I2C_REG_S I2cReg;
            public VBI_DATA_S VbiData;
            public BAYLOR_RAW_DATA_S BaylorRawData;
            public EXPOSURE_PARAMS_S ExposureParams;
            public PROPERTY_SETTING_S PropertySetting;
        }

        /// <summary>
        /// Holds the same GUID as the Guid attribute on IStkCustomControl, given here as its
        /// integer parts.
        /// </summary>
        private System.Guid IStkCustomControl_GUID = new Guid(0x59DF6360, 0x6F14, 0x4472, 0x82, 0xb6, 0x6e, 0xab, 0x97, 0x1e, 0xef, 0xad);
        #endregion

        #region Interfaces

        /// <summary>
        /// ComImport with InterfaceIsIUnknown maps the methods to vtable slots after IUnknown's
        /// three, in declared order. Get must therefore stay before Set. Casting a COM object to
        /// this interface performs QueryInterface for this GUID.
        /// </summary>
        [ComImport,
         Guid("59DF6360-6F14-4472-82B6-6EAB971EEFAD"),
         InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IStkCustomControl 
        {
            /// <summary>
            /// PreserveSig returns the HRESULT as an int instead of throwing, so callers must check
            /// it themselves. A negative value means failure, and the struct's contents should not
            /// be trusted then.
            /// </summary>
            [PreserveSig]
            int Get( ref KSPROPERTY_STK_CUSTOM_CONTROL_S pStkCustomControl );

            /// <summary>
            /// The struct is passed by reference in both directions, so any changes the native side
            /// makes during Set are copied back into the caller's variable.
            /// </summary>
            [PreserveSig]
            int Set( ref KSPROPERTY_STK_CUSTOM_CONTROL_S pStkCustomControl );
        }
        #endregion
    }
}
