using System;
using ZALNERO.AUD.AUDCommon.Enums;

namespace ZALNERO.AUD.AUDLogic.CommonLogic
{
    /// <summary>
    /// The masking noise the interaural-attenuation helper works with.
    /// </summary>
    public class InterauralAttenuationLogic
    {
        /// <summary>
        /// The type starts as filtered SWN.
        /// </summary>
        private MaskingHelperType selectedType = MaskingHelperType.FilteredSwn;

        public MaskingHelperType GetSelectedType
        {
            get { return selectedType; }
        }

        public event Action<MaskingHelperType> TypeChangedEvent;

        public void ChangeMaskingType(MaskingHelperType type)
        {
            // Choosing the selected type again raises no event.
            if (selectedType == type)
                return;
            selectedType = type;
            if (TypeChangedEvent != null)
                TypeChangedEvent(type);
        }

        /// <summary>
        /// The command that stands for the selected type, or CommandIds.Unknown for a type not
        /// listed.
        /// </summary>
        public CommandIds GetcurrentmaskingTypeAsCommandId()
        {
            switch (selectedType)
            {
                case MaskingHelperType.FilteredSwn:
                    return CommandIds.ChangeInterauralMaskingTypeToFilteredSwn;
                case MaskingHelperType.PinkNoise:
                    return CommandIds.ChangeInterauralMaskingTypeToPinkNoise;
                case MaskingHelperType.BoneConduction:
                    return CommandIds.ChangeInterauralMaskingTypeToWeberBoneConduction;
                default:
                    return CommandIds.Unknown;
            }
        }
    }
}
