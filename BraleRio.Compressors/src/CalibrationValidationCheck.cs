/*
 * Names the calibration validation checks that a ValidationCheckDelegate reports, one per measured
 * quantity. Members take implicit sequential values from 0, so LevitateShaft is 0 and GainRY is
 * 39, and inserting or reordering members shifts every later value.
 */
namespace BraleRio.Compressors
{
    public enum CalibrationValidationCheck
    {
        LevitateShaft,
        AxialDisplacement,
        FrontRadialMean,
        FrontRadialPeak,
        FrontRadialX,
        FrontRadialY,
        RearRadialMean,
        RearRadialPeak,
        RearRadialX,
        RearRadialY,
        /// <summary>
        /// Each group of five from here on lists its axes in the same order: Axial, FX, FY, RX, RY.
        /// </summary>
        PreviousGainAxial,
        PreviousGainFX,
        PreviousGainFY,
        PreviousGainRX,
        PreviousGainRY,
        PreviousHardOffsetAxial,
        PreviousHardOffsetFX,
        PreviousHardOffsetFY,
        PreviousHardOffsetRX,
        PreviousHardOffsetRY,
        HardOffsetAxial,
        HardOffsetFX,
        HardOffsetFY,
        HardOffsetRX,
        HardOffsetRY,
        SoftOffsetAxial,
        SoftOffsetFX,
        SoftOffsetFY,
        SoftOffsetRX,
        SoftOffsetRY,
        HardSoftOffsetAxial,
        HardSoftOffsetFX,
        HardSoftOffsetFY,
        HardSoftOffsetRX,
        HardSoftOffsetRY,
        GainAxial,
        GainFX,
        GainFY,
        GainRX,
        GainRY
    }
}
