// Stand-in for the native DSL m[i/o] engine's DSLmio class (namespace DSL), used by part 025
// through a raw pointer: it keeps the audiograms and transforms it is given (and frees them with
// itself), takes the client and hearing-aid setup without using it, and computes no DSL formula:
// targets are zero at each air-conduction frequency, every other report is empty.
using System;
using System.Runtime.InteropServices;

namespace DSL
{
    public unsafe struct DSLmio
    {
        ushort ageInMonths;
        DataContainer* airConduction;
        DataContainer* boneConduction;
        DataContainer* ucl;
        DataContainer* recd;
        DataContainer* reug;

        /// <summary>
        /// A new instance in unmanaged memory (Marshal.AllocHGlobal), with nothing defined.
        /// </summary>
        public static DSLmio* New()
        {
            DSLmio* dslmio = (DSLmio*)Marshal.AllocHGlobal(sizeof(DSLmio));
            *dslmio = default(DSLmio);
            return dslmio;
        }

        public void Setage(ushort months)
        {
            ageInMonths = months;
        }

        public void DefineClient(Client_Type clientType, Transducer_Type transducer)
        {
        }

        public void DefineHearingAid(Hearing_Aid_Style style, Binaural_Type binaural, Program_Type program,
            Circuit_Type circuit, Venting_Correction.STD_Venting_Size vent, Verification_Signal signal)
        {
        }

        /// <summary>
        /// The instance takes the container over; a container given before for the same audiogram
        /// is freed.
        /// </summary>
        public void DefineAssessment(Assessment_Type type, DataContainer* data)
        {
            if (type == Assessment_Type.AirConduction)
                Replace(ref airConduction, data);
            else if (type == Assessment_Type.BoneConduction)
                Replace(ref boneConduction, data);
            else
                Replace(ref ucl, data);
        }

        public void DefineAcousticTransforms(Acoustic_Transform_Type type, DataContainer* data, Acoustic_Transform_Procedures procedure)
        {
            if (type == Acoustic_Transform_Type.RECD)
                Replace(ref recd, data);
            else
                Replace(ref reug, data);
        }

        /// <summary>
        /// Empty: converting or predicting an audiogram needs the engine's tables.
        /// </summary>
        public DataContainer* ReportAssessment(Assessment_Type type, DataContainer.Units units)
        {
            return DataContainer.New(units, 0);
        }

        /// <summary>
        /// Zero at each air-conduction frequency defined (none when no air conduction is defined).
        /// </summary>
        public DataContainer* ReportTarget(Verification_Format format, int inputLevel)
        {
            int count = airConduction == null ? 0 : airConduction->GetCount();
            DataContainer* target = DataContainer.New(DataContainer.Units.Gain, count);
            for (int i = 0; i < count; i++)
                target->SetValue(i, airConduction->GetFrequency(i), 0);
            return target;
        }

        public void ReportUnamplifiedSpeech(out DataContainer* average, out DataContainer* peaks, out DataContainer* valleys)
        {
            average = DataContainer.New(DataContainer.Units.dbSPL, 0);
            peaks = DataContainer.New(DataContainer.Units.dbSPL, 0);
            valleys = DataContainer.New(DataContainer.Units.dbSPL, 0);
        }

        public DataContainer* ReportPredictedTransform(Acoustic_Transform_Type type, Acoustic_Transform_Procedures procedure)
        {
            return DataContainer.New(DataContainer.Units.Gain, 0);
        }

        /// <summary>
        /// Frees the containers the instance took over; bit 0 of flags also frees the instance.
        /// </summary>
        public void DeletingDestructor(uint flags)
        {
            Replace(ref airConduction, null);
            Replace(ref boneConduction, null);
            Replace(ref ucl, null);
            Replace(ref recd, null);
            Replace(ref reug, null);
            if ((flags & 1U) != 0)
            {
                fixed (DSLmio* self = &this)
                    Marshal.FreeHGlobal((IntPtr)self);
            }
        }

        static void Replace(ref DataContainer* held, DataContainer* data)
        {
            if (held != null && held != data)
                held->DeletingDestructor(1U);
            held = data;
        }
    }
}
