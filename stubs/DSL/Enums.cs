// Stand-in for the enumerations of the native DSL m[i/o] engine (namespace DSL) that part 025
// passes to it; members as 025 names them, plus Assessment_Type for its assessment calls.
namespace DSL
{
    public enum Verification_Format
    {
        Unaided,
        Simulate,
        Real,
        SPL90,
        Hennings
    }

    public enum Client_Type
    {
        Adult,
        Infants
    }

    public enum Hearing_Aid_Style
    {
        BodyWorn,
        CoilOn,
        CROS,
        InCanal,
        Monaural,
        BTE
    }

    public enum Program_Type
    {
        Manual,
        Automatic
    }

    public enum Binaural_Type
    {
        Single,
        Binaural
    }

    public enum Verification_Signal
    {
        ISTS,
        PinkNoise,
        Report
    }

    public enum Circuit_Type
    {
        Linear,
        Non_Linear
    }

    public enum Transducer_Type
    {
        IHP,
        ER3A,
        TDH39,
        ER2,
        CR161,
        DD45,
        HAD200,
        CR64,
        HAD280
    }

    public enum Acoustic_Transform_Type
    {
        RECD,
        REUG
    }

    public enum Acoustic_Transform_Procedures
    {
        Axelsson,
        Deep,
        Standard_Ear,
        Measured,
        Standard,
        NAL_30,
        NAL_60A
    }

    /// <summary>
    /// Which audiogram an assessment container holds.
    /// </summary>
    public enum Assessment_Type
    {
        AirConduction,
        BoneConduction,
        UCL
    }
}
