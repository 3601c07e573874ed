/*
 * Callback signatures: one takes a finished OrbitSampleData, and the other reports a validation
 * check with its actual, min, max and expected values plus the samples as float arrays.
 */
using System.Collections.Generic;

namespace BraleRio.Compressors
{
    public delegate void SampleCompleteDelegate(OrbitSampleData data);
    public delegate void ValidationCheckDelegate(CalibrationValidationCheck check, float actual, float min, float max, float expected, List<float[]> samples);
}
