/*
 * Key codes from the device keyboards, grouped by numeric range. Basic keys sit at 0 to 14, tone
 * switches at 64 and 128, and a block runs from 4096 to 4341. Channel level bases are 0x4000 and
 * 0x5000, other models start at 0x2000, and Shift (0x8000) and Not (0x10000) are high single bits.
 * Source order does not follow numeric order, so check any new code against the whole enum for
 * duplicates.
 */
namespace ZenveNo.GeneralHardware.Auxiliary
{
  public enum Key
  {
    /// <summary>
    /// Undefinded is -1, which keeps F1 at 0.
    /// </summary>
    Undefinded = -1,
    F1 = 0,
    F2 = 1,
    F3 = 2,
    F4 = 3,
    Channel1Output = 4,
    Channel1Input = 5,
    Store = 6,
    ExtendedRange = 7,
    Function = 8,
    Channel2Output = 9,
    Channel2Input = 10,
    FrequencyDecrease = 11,
    FrequencyIncrease = 12,
    TalkForward = 13,
    TalkBack = 14,

    /// <summary>
    /// Single bits 6 and 7, clear of the 0 to 14 range.
    /// </summary>
    Channel1ToneSwitch = 64,
    Channel2ToneSwitch = 128,

    /// <summary>
    /// 4096 is 0x1000. Every code in this block stays below 4342, so below 0x2000.
    /// </summary>
    StartNeptun = (4096),

    Ch1ToneSwitch = 4110,
    Ch2ToneSwitch = 4111,
    Ch1Man_Rev = 4332,
    Ch1Single_Multi = 4333,
    Ch2Man_Rev = 4334,
    Ch2Sim_Alt = 4335,


    Ch1ToneWarble = 4234,
    Ch1WaveFile = 4235,
    Ch1Mic1_2 = 4236,
    Ch1Cd1_2 = 4237,
    Ch1NBN = 4238,
    Ch2ToneWarble = 4239,
    /// <summary>
    /// Jumps from 4239 to 4242, leaving 4240 and 4241 unassigned.
    /// </summary>
    Ch2WaveFile = 4242,
    Ch2Mic1_2 = 4243,
    Ch2Cd1_2 = 4244,
    Ch2NBN = 4245,
    Ch1RightInsert = 4246,
    Ch1LeftInsert = 4247,
    Ch1BoneR_L = 4248,
    Ch1FF1_2 = 4249,
    Ch2RightInsert = 4250,
    Ch2LeftInsert = 4251,
    Ch2BoneR_L = 4252,
    Ch2FF1_2 = 4253,
    Ch2MaskOn_Off = 4254,
    Ch2Off = 4255,

    /// <summary>
    /// 4329 to 4341 run on through Ext_Range, Sync, the channel switches at 4332 to 4335, and
    /// StoreData to SaveSesion.
    /// </summary>
    StepSize = 4329,


    /// <summary>
    /// Up and Down interleave with Ch1LevelUp (4134) and Ch1LevelDown (4136).
    /// </summary>
    Up = 4133,
    Down = 4135,

    Ch1LevelUp = 4134,
    Ch1LevelDown = 4136,
    Ch2LevelUp = 4129,
    Ch2LevelDown = 4130,

    Diale3UpLargeStep = 4131,
    Diale3DownLargeStep = 4132,
    Diale3UpSmallStep = 4297,
    Diale3DownSmallStep = 4298,

    ShiftKey = 4112,

    Ext_Range = 4330,

    Sync = 4331,

    StoreData = 4336,
    NoResp = 4337,
    TF = 4338,
    TB = 4339,
    Monitor1_2 = 4340,

    TestSetup = 4230,
    Tests = 4231,

    DelPoint = 4142,
    SaveSesion = 4341,
    Print = 4138,

    Func1 = 4208,
    Func2 = 4209,
    Func3 = 4210,
    Func4 = 4211,
    Func5 = 4212,
    Func6 = 4213,
    Func7 = 4214,
    Func8 = 4215,
    /// <summary>
    /// Func9 jumps to 4218, leaving 4216 and 4217 unassigned.
    /// </summary>
    Func9 = 4218,
    Func10 = 4219,

    Save = 4295,
    PrintDedicated = 4296,

    Tymp = 4289,
    Reflex = 4290,

    //this value are combined with keycode!!!!!!!!!!!!!!!!!!!!    
    Channel1Level = 0x4000, //channel 1 level
    /// <summary>
    /// 0x5000 is 0x4000 plus 0x1000, so the two channel bases differ only in bit 12.
    /// </summary>
    Channel2Level = 0x5000, //channel 2 level
    /// <summary>
    /// Every named code except Not lies below 0x8000, so adding Shift to any of them yields a
    /// distinct value.
    /// </summary>
    Shift = 0x8000,

    /// <summary>
    /// Keys of the other keyboard models, in their own range from 0x2000 so they match no code
    /// above.
    /// </summary>
    F5 = 0x2000,
    F6 = 0x2001,
    F7 = 0x2002,
    /// <summary>
    /// F11 follows F7 directly; this block has no F8 to F10.
    /// </summary>
    F11 = 0x2003,
    F12 = 0x2004,
    Enter = 0x2005,
    Tab = 0x2006,
    Delete = 0x2007,
    Home = 0x2008,
    End = 0x2009,
    Pause = 0x200A,
    PrintScreen = 0x200B,
    NumLock = 0x200C,
    ShiftLeft = 0x200D,
    ShiftRight = 0x200E,
    ControlLeft = 0x200F,
    ControlRight = 0x2010,
    AltLeft = 0x2011,
    Left = 0x2012,
    Right = 0x2013,
    UpLongPress = 0x2014,
    X = 0x2015,
    Z = 0x2016,
    Question = 0x2017,
    Play = 0x2018,
    Stop = 0x2019,
    Ear = 0x201A,
    Masking = 0x201B,
    NoResponse = 0x201C,
    BackgroundNoise = 0x201D,
    TrigIn = 0x201E,
    TrigInUp2 = 0x201F,
    TrigInDown2 = 0x2020,
    TrigInDown2LongPress = 0x2021,
    Response = 0x2022,
    Tone = 0x2023,
    User1White = 0x2024,
    User1Red = 0x2025,
    User1Green = 0x2026,
    User1Blue = 0x2027,
    User1Yellow = 0x2028,
    User2White = 0x2029,
    User2Red = 0x202A,
    User2Green = 0x202B,
    User2Blue = 0x202C,
    User2Yellow = 0x202D,

    /// <summary>
    /// Added to a key while shift is held; a bit above every other code.
    /// </summary>
    Not = 0x10000,
  }
}
