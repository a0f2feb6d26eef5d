/*
 * Decodes a received wave data frame into per-curve sample lists. The constructor reads the header
 * first, because payload decoding checks the block format and sample count taken from it. The
 * payload holds seven curves in fixed order, four at the full sample count and three at a quarter
 * of it. WaveData is set only when every curve decodes; otherwise it stays null and errors are
 * logged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using NLog;

namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    internal class WaveDataMessage : DefigardMessage
    {
        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();

        public WaveDataMessage(FrameHeader header, byte[] payload) : base(header, payload)
        {
            DecodeHeader();
            DecodePayload();
        }

        /// <summary>
        /// Header layout: three UInt16 fields then three UInt32 fields, 18 bytes in all.
        /// </summary>
        private void DecodeHeader()
        {
            using DataReader reader = new DataReader(FrameHeader.HeaderData);
            RequestFormat = reader.ReadUInt16();
            InterventionIndex = reader.ReadUInt16();
            RecordingIndex = reader.ReadUInt16();
            WaveBlockFormat = reader.ReadUInt32();
            SampleNumber = reader.ReadUInt32();
            MaxSampleCount = reader.ReadUInt32();
        }

        private void DecodePayload()
        {
            if(WaveBlockFormat != 0x10000010)
            {
                Logger.Error($"Unsupported WaveBlockFormat. Ignoring message {WaveBlockFormat:X}");
                return;
            }

            // Divisibility by 4 is required because the last three curves use MaxSampleCount / 4
            // samples.
            if(MaxSampleCount %4 != 0)
            {
                Logger.Error($"MaxSampleCount cannot be divided by 4. Ignoring message {MaxSampleCount}");
                return;
            }

            Dictionary<WaveSampleType, WaveSamples> samplesDict = new Dictionary<WaveSampleType, WaveSamples>();
            using DataReader reader = new DataReader(Payload);

            // && stops at the first failing curve. Example: MaxSampleCount 400 needs four curves
            // of 400 × 3 = 1200 bytes and three of 100 × 3 = 300 bytes, 5700 bytes in all.
            bool decoded =
                //ecg
                DecodeCurve(reader, MaxSampleCount, WaveSampleType.EcgI, samplesDict) &&
                DecodeCurve(reader, MaxSampleCount, WaveSampleType.EcgII, samplesDict) &&
                DecodeCurve(reader, MaxSampleCount, WaveSampleType.EcgIII, samplesDict) &&
                DecodeCurve(reader, MaxSampleCount, WaveSampleType.EcgDefi, samplesDict) &&
                //ibp
                DecodeCurve(reader, MaxSampleCount / 4, WaveSampleType.Ibp, samplesDict) &&
                //spo2
                DecodeCurve(reader, MaxSampleCount / 4, WaveSampleType.Spo2, samplesDict) &&
                //CO2
                DecodeCurve(reader, MaxSampleCount / 4, WaveSampleType.Co2, samplesDict);

            if (!decoded)
            {
                Logger.Error("Could not convert WaveBlock data.");
                return;
            }

            WaveData = new WaveData(WaveBlockFormat, SampleNumber, MaxSampleCount, new ReadOnlyDictionary<WaveSampleType, WaveSamples>(samplesDict));
        }

        /// <summary>
        /// Each curve is sampleCount Int16 values followed by sampleCount status bytes, 3 bytes per
        /// sample; the reader is shared, so curves must be decoded in payload order.
        /// </summary>
        private bool DecodeCurve(DataReader reader, in uint sampleCount, WaveSampleType sampleType, Dictionary<WaveSampleType, WaveSamples> samplesDict)
        {
            try
            {
                long remainingBytes = reader.BaseStream.Length - reader.BaseStream.Position;
                // Widening to long keeps sampleCount * 3 from overflowing uint, and checking first
                // makes a short payload fail before any read.
                if ((long)sampleCount * 3 > remainingBytes)
                {
                    Logger.Error($"Could not convert WaveBlock data for {sampleType}. Sample count {sampleCount} exceeds remaining payload of {remainingBytes} bytes.");
                    return false;
                }

                List<WaveSample> waveSamples = new List<WaveSample>((int)sampleCount);
                for (int i = 0; i < sampleCount; i++)
                {
                    short sampleValue = reader.ReadInt16();
                    waveSamples.Add(new WaveSample(sampleValue));
                }
            
                for (int i = 0; i < sampleCount; i++)
                {
                    byte status = reader.ReadByte();
                    // Statuses are applied through the list indexer to the sample objects added
                    // above, pairing status i with value i.
                    waveSamples[i].SampleStatus = (WaveSampleStatus)status;
                }

                // Add throws on a duplicate type, which the catch turns into false; the seven
                // calls each use a different type.
                samplesDict.Add(sampleType, new WaveSamples(sampleType, waveSamples));
            }
            catch (Exception ex)
            {
                Logger.Error($"Could not convert WaveBlock data for {sampleType}. Error: {ex.Message}");
                return false;
            }

            return true;
        }

        public ushort RequestFormat { get; private set; }
        public int InterventionIndex { get; private set; }
        public int RecordingIndex { get; private set; }
        public uint WaveBlockFormat { get; private set; }
        public uint SampleNumber { get; private set; }
        public uint MaxSampleCount { get; private set; }
        public WaveData WaveData { get; private set; }
    }
}
