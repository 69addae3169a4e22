 /*
  * Adapts the IFittingPrescription interface to a native DSL engine that is reached through the
  * unmanaged pointer dslmio. Setters store audiograms, transforms and settings in managed fields
  * and set settingschanged. The target and SPL-audiogram getters first call
  * RebuildWhenSettingsChanged. That method calls CreateNewDSLMioIntance and DefineAssesment,
  * defines the RECD and REUG transforms when those lists hold points, and calls
  * ReportUnamplifiedSpeechSpectrum. The Get...Type helpers map this program's enums onto the
  * engine's enums, each with an else fallback, and Dispose frees the engine through
  * DestroyDSLMioInstance.
  */
 using System;
 using System.Collections.Generic;
 using System.Runtime.InteropServices;
 using ZenveNo.FittingPrescription;
 using System.Collections;

 namespace FittingPrescriptionDSL
 {
     using Transducers = ZenveNo.FittingPrescription.Transducers;
     public unsafe partial class FittingPrescriptionDSL : IFittingPrescription,IDisposable
     {
         /// <summary>
         /// Dirty flag: the constructors and most setters set it to true, and
         /// RebuildWhenSettingsChanged clears it after starting a rebuild, so repeated reads with
         /// no changes in between skip the rebuild.
         /// </summary>
         bool settingschanged;
         /// <summary>
         /// Native engine instance owned by this object; null means none exists, and
         /// DestroyDSLMioInstance releases it and resets this field to null.
         /// </summary>
         DSL.DSLmio* dslmio;
         /// <summary>
         /// Created in each constructor and then filled field by field, so this object never holds
         /// the caller's settings instance itself; readonly keeps the same instance for the
         /// object's lifetime.
         /// </summary>
         readonly Settings_DSL_MIO settingsDSL;
         /// <summary>
         /// Each of these lists is stored exactly as the setters pass it in, with no copy, so a
         /// caller that later changes its list changes what this class reports.
         /// </summary>
         IList<ThressholdPoint> acPoints;
         IList<ThressholdPoint> bcPoints;
         IList<ThressholdPoint> uclPoints;
         IList<ThressholdPoint> reugPoints;
         IList<ThressholdPoint> reurPoints;
         IList<ThressholdPoint> recdPoints;
         IList<ThressholdPoint> reddPoints;

         /// <summary>
         /// These SPL lists are returned by ACAudiogramInSPL and UCLAudiogramInSPL after the
         /// rebuild check and the ReportAssesment call.
         /// </summary>
         IList<ThressholdPoint> acPointsInSPL;
         IList<ThressholdPoint> uclPointsInSPL;

         /// <summary>
         /// These speech spectrum lists are handed back as-is by the SpeechSpectrum methods, which
         /// never rebuild, so they hold whatever the last rebuild left.
         /// </summary>
         IList<ThressholdPoint> speechSpectrumValleys;
         IList<ThressholdPoint> speechSpectrumPeaks;
         IList<ThressholdPoint> speechSpectrumAverage;

         /// <summary>
         /// Only written by the ApplicationInstallPath setter here.
         /// </summary>
         string applicationPath;

         /// <summary>
         /// The copy leaves out HeadOrientation and CouplerType, so those keep whatever a new
         /// Settings_DSL_MIO holds until PrescriptionSetting is assigned.
         /// </summary>
         public FittingPrescriptionDSL(Settings_DSL_MIO settings)
         {
             settingsDSL = new Settings_DSL_MIO();
             // Starting dirty forces the first target or SPL read to run a full rebuild.
             settingschanged = true;
             dslmio = null;
             settingsDSL.Transducer = settings.Transducer;
             settingsDSL.Age = settings.Age;
             settingsDSL.HearingAidType = settings.HearingAidType;
             settingsDSL.VentSize = settings.VentSize;
             settingsDSL.VerificationSignal = settings.VerificationSignal;
             settingsDSL.ClientType = settings.ClientType;
             settingsDSL.CircuitType = settings.CircuitType;
             settingsDSL.HearingAidNumber = settings.HearingAidNumber;
             settingsDSL.EnvironmentType = settings.EnvironmentType;
             settingsDSL.ThresholdValueUnits = settings.ThresholdValueUnits;
             settingsDSL.EstimatedHLValues = settings.EstimatedHLValues;
         }

         /// <summary>
         /// With this constructor every setting keeps the values of a new Settings_DSL_MIO until
         /// PrescriptionSetting is assigned.
         /// </summary>
         public FittingPrescriptionDSL()
         {
             settingsDSL = new Settings_DSL_MIO();
             settingschanged = true;
             dslmio = null;
         }

         void DestroyDSLMioInstance()
         {
             // With no instance the method only resets the field, so calling it twice, or before
             // any instance exists, does nothing more.
             if(dslmio != null)
             {
                 DSL.DSLmio* target = dslmio;
                 if (target != null)
                 {
                     // Frees the native object through its deleting destructor; the argument 1 is
                     // passed as the engine's destructor expects.
                     target->DeletingDestructor(1U);
                 }
             }
             // Clearing the pointer keeps later calls from freeing the same object a second time.
             dslmio = null;
         }

         /// <summary>
         /// Maps this program's units onto the engine's container units; RMSvoltage also maps to
         /// Gain, and any unlisted value falls back to dbHL.
         /// </summary>
         DSL.DataContainer.Units ConvertDataUnitsToDSLUnits(DataUnits units)
         {
             DSL.DataContainer.Units result;
             if (units == DataUnits.dbHL)
             {
                 result = DSL.DataContainer.Units.dbHL;
             }
             else if(units == DataUnits.dBSPL)
             {
                 result = DSL.DataContainer.Units.dbSPL;
             }
             else if (units == DataUnits.dBvHL)
             {
                 result = DSL.DataContainer.Units.dbvHL;
             }
             else if(units == DataUnits.dBvSPL)
             {
                 result = DSL.DataContainer.Units.dbvSPL;
             }
             else if(units == DataUnits.Gain)
             {
                 result = DSL.DataContainer.Units.Gain;
             }
             else if (units == DataUnits.RMSvoltage)
             {
                 result = DSL.DataContainer.Units.Gain;
             }
             else
             {
                 result = DSL.DataContainer.Units.dbHL;
             }
             return result;
         }

         /// <summary>
         /// Unlisted test types fall back to Unaided, the same result that Unamplified gives.
         /// </summary>
         DSL.Verification_Format GetDSLVerificationFormat(FittingPrescritionTestType testType)
         {
             DSL.Verification_Format result;
             if (testType == FittingPrescritionTestType.Unamplified)
             {
                 result = DSL.Verification_Format.Unaided;
             }
             else if(testType == FittingPrescritionTestType.Simulated)
             {
                 result = DSL.Verification_Format.Simulate;
             }
             else if(testType == FittingPrescritionTestType.Real)
             {
                 result = DSL.Verification_Format.Real;
             }
             else if(testType == FittingPrescritionTestType.SPL90)
             {
                 result = DSL.Verification_Format.SPL90;
             }
             else if(testType == FittingPrescritionTestType.Hennings)
             {
                 result = DSL.Verification_Format.Hennings;
             }
             else
             {
                 result = DSL.Verification_Format.Unaided;
             }
             return result;
         }

         /// <summary>
         /// Every value other than Adult, including any unlisted one, becomes Infants.
         /// </summary>
         DSL.Client_Type GetDSLClientType(ClientType clientType)
         {
             DSL.Client_Type result;
             if (clientType == ClientType.Adult)
             {
                 result = DSL.Client_Type.Adult;
             }
             else
             {
                 result = DSL.Client_Type.Infants;
             }
             return result;
         }

         /// <summary>
         /// Coil maps to CoilOn and InTheCanal to InCanal, and any unlisted style falls back to
         /// BodyWorn.
         /// </summary>
         DSL.Hearing_Aid_Style GetDSLHearingAidStyle(HearingAidStyle t)
         {
             DSL.Hearing_Aid_Style result;
             if (t == HearingAidStyle.BodyWorn)
             {
                 result = DSL.Hearing_Aid_Style.BodyWorn;
             }
             else if(t == HearingAidStyle.Coil)
             {
                 result = DSL.Hearing_Aid_Style.CoilOn;
             }
             else if(t == HearingAidStyle.CroS)
             {
                 result = DSL.Hearing_Aid_Style.CROS;
             }
             else if(t == HearingAidStyle.InTheCanal)
             {
                 result = DSL.Hearing_Aid_Style.InCanal;
             }
             else if(t == HearingAidStyle.Monaural)
             {
                 result = DSL.Hearing_Aid_Style.Monaural;
             }
             else if(t == HearingAidStyle.BTE)
             {
                 result = DSL.Hearing_Aid_Style.BTE;
             }
             else
             {
                 result = DSL.Hearing_Aid_Style.BodyWorn;
             }
             return result;
         }

         /// <summary>
         /// Only Manual maps to Manual; every other value becomes Automatic.
         /// </summary>
         DSL.Program_Type GetDSLEnvironmentType(EnvironmentTypeDSL_mi_o type)
         {
             DSL.Program_Type result;
             if (type == EnvironmentTypeDSL_mi_o.Manual)
             {
                 result = DSL.Program_Type.Manual;
             }
             else
             {
                 result = DSL.Program_Type.Automatic;
             }
             return result;
         }

         /// <summary>
         /// Only Monaural gives Single; every other value is treated as Binaural.
         /// </summary>
         DSL.Binaural_Type GetDSLHearingAidNumber(HearingAidNumbers number)
         {
             DSL.Binaural_Type result;
             if (number == HearingAidNumbers.Monaural)
             {
                 result = DSL.Binaural_Type.Single;
             }
             else
             {
                 result = DSL.Binaural_Type.Binaural;
             }
             return result;
         }

         /// <summary>
         /// Values other than ISTS and Pink_Noise map to Report.
         /// </summary>
         DSL.Verification_Signal GetVerificationSignal(VerificationSignal signal)
         {
             DSL.Verification_Signal result;
             if (signal == VerificationSignal.ISTS)
             {
                 result = DSL.Verification_Signal.ISTS;
             }
             else if(signal == VerificationSignal.Pink_Noise)
             {
                 result = DSL.Verification_Signal.PinkNoise;
             }
             else
             {
                 result = DSL.Verification_Signal.Report;
             }
             return result;
         }

         /// <summary>
         /// TypeA, C, D and E and Pediatric map one to one; any other value, including no vent,
         /// becomes NoVent.
         /// </summary>
         DSL.Venting_Correction.STD_Venting_Size GetDSLVentSize(VentTypes size)
         {
             DSL.Venting_Correction.STD_Venting_Size result;
             if (size == VentTypes.Pediatric)
             {
                 result = DSL.Venting_Correction.STD_Venting_Size.Pediatric;
             }
             else if (size == VentTypes.TypeA)
             {
                 result = DSL.Venting_Correction.STD_Venting_Size.TypeA;
             }
             else if (size == VentTypes.TypeC)
             {
                 result = DSL.Venting_Correction.STD_Venting_Size.TypeC;
             }
             else if (size == VentTypes.TypeE)
             {
                 result = DSL.Venting_Correction.STD_Venting_Size.TypeE;
             }
             else if (size == VentTypes.TypeD)
             {
                 result = DSL.Venting_Correction.STD_Venting_Size.TypeD;
             }
             else
             {
                 result = DSL.Venting_Correction.STD_Venting_Size.NoVent;
             }
             return result;
         }

         /// <summary>
         /// Only Linear stays Linear; every other circuit type becomes Non_Linear.
         /// </summary>
         DSL.Circuit_Type GetDSLCircuitType(CircuitTypeDSL_mi_o type)
         {
             DSL.Circuit_Type result;
             if (type == CircuitTypeDSL_mi_o.Linear)
             {
                 result = DSL.Circuit_Type.Linear;
             }
             else
             {
                 result = DSL.Circuit_Type.Non_Linear;
             }
             return result;
         }

         /// <summary>
         /// ER5_Insert and ER3_Insert both map to ER3A, HDA200 maps to HAD200, and any unlisted
         /// transducer falls back to HAD280.
         /// </summary>
         DSL.Transducer_Type GetDSLTransducerType(Transducers type)
         {
             DSL.Transducer_Type result;
             if (type == Transducers.IHP)
             {
                 result = DSL.Transducer_Type.IHP;
             }
             else if(type == Transducers.ER5_Insert)
             {
                 result = DSL.Transducer_Type.ER3A;
             }
             else if(type == Transducers.ER3_Insert)
             {
                 result = DSL.Transducer_Type.ER3A;
             }
             else if(type == Transducers.TDH39)
             {
                 result = DSL.Transducer_Type.TDH39;
             }
             else if(type == Transducers.ER2_Insert)
             {
                 result = DSL.Transducer_Type.ER2;
             }
             else if(type == Transducers.CR161)
             {
                 result = DSL.Transducer_Type.CR161;
             }
             else if(type == Transducers.DD45Headphone)
             {
                 result = DSL.Transducer_Type.DD45;
             }
             else if(type == Transducers.HDA200)
             {
                 result = DSL.Transducer_Type.HAD200;
             }
             else if(type == Transducers.CR64)
             {
                 result = DSL.Transducer_Type.CR64;
             }
             else
             {
                 result = DSL.Transducer_Type.HAD280;
             }
             return result;
         }

         /// <summary>
         /// Average_RECD selects Axelsson, Shallow_RECD selects Standard_Ear and Supplied_RECD
         /// selects Measured; Deep_RECD and any unlisted value give Deep.
         /// </summary>
         DSL.Acoustic_Transform_Procedures GetDSLAcousticTransformRECD(RECDType recdtype)
         {
             DSL.Acoustic_Transform_Procedures result;
             if (recdtype == RECDType.Average_RECD)
             {
                 result = DSL.Acoustic_Transform_Procedures.Axelsson;
             }
             else if(recdtype == RECDType.Deep_RECD)
             {
                 result = DSL.Acoustic_Transform_Procedures.Deep;
             }
             else if(recdtype == RECDType.Shallow_RECD)
             {
                 result = DSL.Acoustic_Transform_Procedures.Standard_Ear;
             }
             else if(recdtype == RECDType.Supplied_RECD)
             {
                 result = DSL.Acoustic_Transform_Procedures.Measured;
             }
             else
             {
                 result = DSL.Acoustic_Transform_Procedures.Deep;
             }
             return result;
         }

         /// <summary>
         /// Only Degrees_0, _30 and _60 are told apart; every other angle gives Standard, the same
         /// as 0 degrees.
         /// </summary>
         DSL.Acoustic_Transform_Procedures GetDSLAcousticTransformREUG(AzimuthAngle headorientation)
         {
             DSL.Acoustic_Transform_Procedures result;
             if (headorientation == AzimuthAngle.Degrees_0)
             {
                 result = DSL.Acoustic_Transform_Procedures.Standard;
             }
             else if(headorientation == AzimuthAngle._30)
             {
                 result = DSL.Acoustic_Transform_Procedures.NAL_30;
             }
             else if(headorientation == AzimuthAngle._60)
             {
                 result = DSL.Acoustic_Transform_Procedures.NAL_60A;
             }
             else
             {
                 result = DSL.Acoustic_Transform_Procedures.Standard;
             }
             return result;
         }

         /// <summary>
         /// Copies the same fields as the settings constructor, leaving HeadOrientation and
         /// CouplerType as they are, and does not set settingschanged.
         /// </summary>
         void SetDSLSetup(Settings_DSL_MIO settings)
         {
             settingsDSL.Transducer = settings.Transducer;
             settingsDSL.Age = settings.Age;
             settingsDSL.HearingAidType = settings.HearingAidType;
             settingsDSL.VentSize = settings.VentSize;
             settingsDSL.VerificationSignal = settings.VerificationSignal;
             settingsDSL.ClientType = settings.ClientType;
             settingsDSL.CircuitType = settings.CircuitType;
             settingsDSL.HearingAidNumber = settings.HearingAidNumber;
             settingsDSL.EnvironmentType = settings.EnvironmentType;
             settingsDSL.ThresholdValueUnits = settings.ThresholdValueUnits;
             settingsDSL.EstimatedHLValues = settings.EstimatedHLValues;
         }

         unsafe void SetAge(int age)
         {
             // The dslmio pointer must be non-null here. In an unchecked context the cast wraps
             // values outside 0 to 65535; for example, 70000 becomes 4464.
             this.dslmio->Setage((ushort)age);
         }

         unsafe void DefineAcousticTransforms(DSL.Acoustic_Transform_Type transformType, DSL.Acoustic_Transform_Procedures transformProcedure)
         {
             DSL.DataContainer* data;

             // Requires the list for the chosen type to be non-null. For RECD only recdPoints is
             // read, because the REUG branch is skipped by its type test. An empty list or another
             // transform type sends nothing to the engine.
             if (transformType == DSL.Acoustic_Transform_Type.RECD && recdPoints.Count > 0)
             {
                 // The points are packed as dbHL whatever their real meaning, and the resulting
                 // container pointer goes straight to the engine.
                 data = SetupDataContainer(DataUnits.dbHL, recdPoints);
                 this.dslmio->DefineAcousticTransforms(transformType, data,transformProcedure);
             }
             else if (transformType == DSL.Acoustic_Transform_Type.REUG && reugPoints.Count > 0)
             {
                 data = SetupDataContainer(DataUnits.dbHL, reugPoints);
                 this.dslmio->DefineAcousticTransforms(transformType,data,transformProcedure);

             }

         }

         #region IFittingPrescription Members

         public virtual FittingPrescriptionCommonSettings PrescriptionSetting
         {
             // Three of these values come from a cast, so the value must be a Settings_DSL_MIO, or
             // the cast throws InvalidCastException. This is the only copy that also takes
             // HeadOrientation and CouplerType.
             set 
             {
                 settingsDSL.Transducer = value.Transducer;
                 settingsDSL.Age = value.Age;
                 settingsDSL.HearingAidType = value.HearingAidType;
                 settingsDSL.HeadOrientation = ((Settings_DSL_MIO)value).HeadOrientation;
                 settingsDSL.VentSize = value.VentSize;
                 settingsDSL.VerificationSignal = value.VerificationSignal;
                 settingsDSL.ClientType = value.ClientType;
                 settingsDSL.CircuitType = ((Settings_DSL_MIO)value).CircuitType;
                 settingsDSL.HearingAidNumber = value.HearingAidNumber;
                 settingsDSL.EnvironmentType = ((Settings_DSL_MIO)value).EnvironmentType;
                 settingsDSL.ThresholdValueUnits = ((Settings_DSL_MIO)value).ThresholdValueUnits;
                 settingsDSL.EstimatedHLValues = ((Settings_DSL_MIO)value).EstimatedHLValues;
                 settingsDSL.CouplerType = value.CouplerType;

             
                 // Marks the engine as stale, so the next target or SPL read rebuilds it with
                 // these settings.
                 settingschanged = true;

             }
         }

         public virtual bool UserSettingsAvailible
         {
             // U1 marshals the bool as a single byte across interop.
             [return:MarshalAs(UnmanagedType.U1)]
             get {
                 bool result;
                 // Always true, whatever the settings.
                 result = true;
                 return result;
             }
         }

         /// <summary>
         /// Always returns true; no dialog or state is touched here.
         /// </summary>
         [return:MarshalAs(UnmanagedType.U1)]
         public virtual bool ShowUserSettings()
         {
             bool result;
             result = true;
             return result;
         }

         public virtual IList<ThressholdPoint> BCAudiogram
         {
             // Returns the stored list without rebuilding; this is null until a list has been set.
             get
             {
                 IList<ThressholdPoint> result;
                 List<ThressholdPoint> points = null;
                 result = bcPoints;
                 return result;
             }
             // Setting a new list marks the engine as stale.
             set
             {
                 bcPoints = value;
                 settingschanged = true;
             }
         }

         public virtual IList<ThressholdPoint> ACAudiogram
         {
             // Returns the list exactly as it was set, never an SPL conversion; ACAudiogramInSPL
             // gives the converted values.
             get
             {
                 IList<ThressholdPoint> result;
                 result = acPoints;
                 return result;
             }
             set
             {
                 acPoints = value;
                 settingschanged = true;
             }
         }

         public virtual IList<ThressholdPoint> UCLAudiogram
         {
             // Unlike the AC and BC getters, this getter rebuilds and calls ReportAssesment before
             // it returns uclPoints.
             get
             {
                 RebuildWhenSettingsChanged();

                 ReportAssesment();
                 IList<ThressholdPoint> result;
                 result = uclPoints;
                 return result;
             }
             set
             {
                 uclPoints = value;
                 settingschanged = true;
             }
         }

         public virtual IList<ThressholdPoint> RECDValues
         {
             // Returns the stored list without rebuilding.
             get
             {
                 IList<ThressholdPoint> result;
                 result = recdPoints;
                 return result;
             }
             // A new RECD list sets settingschanged, so the next rebuild calls
             // DefineAcousticTransforms with it when it holds points.
             set
             {
                recdPoints = value;
                settingschanged = true;

             }
         }

         public virtual IList<ThressholdPoint> REUGValues
         {
             get
             {
                 IList<ThressholdPoint> result;
                 result = reugPoints;
                 return result;
             }
             // A new REUG list sets settingschanged, so the next rebuild calls
             // DefineAcousticTransforms with it when it holds points.
             set
             {
                 reugPoints = value;
                 settingschanged = true;
             }
         }

         public virtual IList<ThressholdPoint> REURValues
         {
             get
             {
                 IList<ThressholdPoint> result;
                 result = reurPoints;
                 return result;
             }
             // Unlike the other list setters, this one leaves settingschanged untouched, so a new
             // REUR list by itself causes no rebuild.
             set
             {
                 reurPoints = value;
             }
         }

         public virtual IList<ThressholdPoint> PredictedRECDValues
         {
             // Calls CreateNewDSLMioIntance directly and leaves settingschanged as it is, so a
             // pending rebuild still runs on the next target read; the transform procedure comes
             // from CouplerType.
             get
             {
                 CreateNewDSLMioIntance();
                 IList<ThressholdPoint> result;
                 result = ReportPredictedTransforms(DSL.Acoustic_Transform_Type.RECD,GetDSLAcousticTransformRECD(settingsDSL.CouplerType));
                 return result;
             }
             // Assigned values are discarded.
             set
             {
             }
         }

         public virtual IList<ThressholdPoint> PredictedREUGValues
         {
             // Works like PredictedRECDValues, but picks the procedure from HeadOrientation; for
             // example, _60 selects NAL_60A.
             get
             {
                 CreateNewDSLMioIntance();
                 IList<ThressholdPoint> result;
                 result = ReportPredictedTransforms(DSL.Acoustic_Transform_Type.REUG, GetDSLAcousticTransformREUG(settingsDSL.HeadOrientation));
                 return result;
             }
             set
             {
             }
         }

         [return:MarshalAs(UnmanagedType.U1)]
         public virtual bool TargetAvailible(FittingPrescritionTestType testType)
         {
             bool result;
             result = true;
             return result;
         }

         [return:MarshalAs(UnmanagedType.U1)]
         public virtual bool InputLevelChangable()
         {
             bool result;
             result = true;
             return result;
         }

         /// <summary>
         /// The value is discarded; GetTargetCurve takes its input level as a parameter.
         /// </summary>
         public virtual int InputLevel
         {
             set
             {
             }
         }

         // The rebuild that the target and the audiogram getters run before they report.
         void RebuildWhenSettingsChanged()
         {
             // Order matters: CreateNewDSLMioIntance runs first, DefineAssesment comes before the
             // transforms, and ReportUnamplifiedSpeechSpectrum comes last. The flag is cleared
             // early, so a later read skips the rebuild even if a step throws.
             if (settingschanged)
             {
                 CreateNewDSLMioIntance();
                 settingschanged = false;
                 DefineAssesment();
                 // The null and Count checks meet the precondition of DefineAcousticTransforms,
                 // which reads Count without checking for null.
                 if (recdPoints != null && recdPoints.Count > 0)
                 {
                     DefineAcousticTransforms(DSL.Acoustic_Transform_Type.RECD, GetDSLAcousticTransformRECD(settingsDSL.CouplerType));
                 }
                 if (reugPoints != null && reugPoints.Count > 0)
                 {
                     DefineAcousticTransforms(DSL.Acoustic_Transform_Type.REUG, GetDSLAcousticTransformREUG(settingsDSL.HeadOrientation));
                 }
                 ReportUnamplifiedSpeechSpectrum();
             }
         }

         /// <summary>
         /// The rebuild check comes before ReportDSLmioTarget, so the target reflects the latest
         /// audiogram and settings; testType and inputLevel go straight to the report.
         /// </summary>
         public virtual IList<ThressholdPoint> GetTargetCurve(FittingPrescritionTestType testType, int inputLevel, IList<ThressholdPoint> audiogramOpposite)
         {
             RebuildWhenSettingsChanged();
             IList<ThressholdPoint> result;
             result = ReportDSLmioTarget(testType, inputLevel);
             return result;
         }

         public virtual IList<ThressholdPoint> ACAudiogramInSPL
         {
             // Runs the rebuild check and ReportAssesment before it returns acPointsInSPL.
             get
             {
                 RebuildWhenSettingsChanged();
                 ReportAssesment();
                 IList<ThressholdPoint> result;
                 result = acPointsInSPL;
                 return result;
             }
             // Assigned values are discarded; the SPL lists are only read here.
             set
             {
             }
         }

         public virtual IList<ThressholdPoint> UCLAudiogramInSPL
         {
             // Rebuilds when settings changed and reports the assessment, like ACAudiogramInSPL.
             get
             {
                 RebuildWhenSettingsChanged();
                 ReportAssesment();
                 IList<ThressholdPoint> result;
                 result = uclPointsInSPL;
                 return result;
             }
             set
             {
             }
         }

         public virtual string ApplicationInstallPath
         {
             set
             {
                 applicationPath = value;
             }
         }

         /// <summary>
         /// Returns the cached list without a rebuild, so call a target or SPL getter first to get
         /// current values.
         /// </summary>
         public virtual IList<ThressholdPoint> SpeechSpectrumAverage([MarshalAs(UnmanagedType.U1)]bool unaplified)
         {
             return speechSpectrumAverage;
         }

         public virtual IList<ThressholdPoint> SpeechSpectrumValleys([MarshalAs(UnmanagedType.U1)]bool unaplified)
         {
             return speechSpectrumValleys;
         }

         public virtual IList<ThressholdPoint> SpeechSpectrumPeaks([MarshalAs(UnmanagedType.U1)]bool unaplified)
         {
             return speechSpectrumPeaks;
         }

         #endregion

         /// <summary>
         /// Releases the native instance only when disposing is true.
         /// </summary>
         protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
         {
             if (disposing)
             {
                 DestroyDSLMioInstance();
             }
         }
         #region IDisposable Members

         public void Dispose()
         {
             // Frees the native instance and tells the garbage collector that no finalizer needs
             // to run for this object.
             Dispose(true);
             GC.SuppressFinalize(this);
         }

         #endregion
     }
 }
