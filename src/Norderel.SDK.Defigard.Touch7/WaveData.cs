/*
 * Public containers for waveform data: a WaveData holds one WaveSamples series per sample type,
 * and each series holds WaveSample values with a status.
 */
namespace Norderel.SDK.Defigard.Touch7
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    public class WaveData
    {
        public WaveData(uint waveFormatId, uint sampleNumber, uint sampleCount, ReadOnlyDictionary<WaveSampleType,WaveSamples> samples)
        {
            WaveFormatId = waveFormatId;
            SampleNumber = sampleNumber;
            SampleCount = sampleCount;
            Samples = samples;
        }

        public uint WaveFormatId { get; set; }
        public uint SampleNumber { get; set; }
        public uint SampleCount { get; set; }
        public ReadOnlyDictionary<WaveSampleType,WaveSamples> Samples { get; set; }

        public WaveSamples GetSamples(WaveSampleType type) {
            // Throws KeyNotFoundException when no series of that type is present.
            return Samples[type];
        }
    }
    
    public class WaveSamples
    {
        public WaveSamples(WaveSampleType sampleType, List<WaveSample> samples)
        {
            SampleType = sampleType;
            // AsReadOnly wraps the caller's list rather than copying it, so later changes to that
            // list show through Samples and SampleCount.
            Samples = samples.AsReadOnly();
        }

        public int SampleCount => Samples.Count;
        public WaveSampleType SampleType { get; }
        public IReadOnlyCollection<WaveSample> Samples { get; }
    }

    public class WaveSample
    {
        public WaveSample(int sampleValue)
        {
            SampleValue = sampleValue;
        }

        /// <summary>
        /// Not set by the constructor, so it starts at the enum's default value.
        /// </summary>
        public WaveSampleStatus SampleStatus { get; set; }
        public int SampleValue { get; set; }
    }
}
