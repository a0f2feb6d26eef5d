/*
 * Builds trend data requests and decodes trend data and trend format replies. A request is encoded
 * entirely in frame header data. For received trend data, the constructor reads the header and
 * sets IsPushed, and the static DecodePayload must be called separately with that flag to turn the
 * payload into status-tagged values.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
	internal class TrendDataMessage : DefigardMessage
	{
		private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();
		public string InterventionId { get; private set; }
		public DateTime DataTime { get; private set; }
		public int Interval { get; private set; }
		public bool IsPushed { get; set; }
		/// <summary>
		/// interventionId must be at most 32 ASCII characters; it is zero-padded into a fixed
		/// 32-byte field, e.g. 10 characters plus 22 zero bytes.
		/// </summary>
		public TrendDataMessage(string interventionId, uint maxTrends = 0u) : base(MessageId.TrendData)
		{
			InterventionId = interventionId;
			using DataWriter writer = new DataWriter();
			writer.Write(Encoding.ASCII.GetBytes(interventionId).Concat(new byte[32 - interventionId.Length]).ToArray());
			writer.WriteDateTime();
			writer.Write(0u);
			writer.Write(20000u);
			writer.Write(maxTrends);
			// Length and data come from the same writer buffer, and the flag marks header data as
			// present.
			base.FrameHeader.HeaderDataLength = (uint)writer.Data.Length;
			base.FrameHeader.HeaderData = writer.Data;
			base.FrameHeader.FrameInfo.HeaderData = E_epcr_frame_info_header_data.EPCR_FI_HD_PROVIDED;
		}
		public TrendDataMessage(FrameHeader header, byte[] payload) : base(header, payload)
		{
			// Only a header of exactly 12 bytes counts as pushed; this must be set before
			// DecodeHeader, which skips pushed headers.
			IsPushed = base.FrameHeader.HeaderData.Length == 12;
			DecodeHeader();
			if (IsPushed)
			{
				// For pushed data, DataTime is the local time of decoding.
				DataTime = DateTime.Now;
			}
		}
		private void DecodeHeader()
		{
			if (!IsPushed)
			{
				using DataReader reader = new DataReader(base.FrameHeader.HeaderData);
				// Layout: 32-byte id, a timestamp read and discarded, a UInt32 interval, then the
				// timestamp kept as DataTime; a null second timestamp makes .Value throw.
				byte[] interventionIdBytes = reader.ReadBytes(32);
				DateTime? _ = reader.ReadDateTime();
				uint interval = reader.ReadUInt32();
				DateTime? time = reader.ReadDateTime();
				InterventionId = Encoding.ASCII.GetString(interventionIdBytes).TrimEnd('\0');
				DataTime = time.Value;
				Interval = (int)interval;
			}
		}
		public static List<TrendValue> DecodePayload(byte[] payload, bool isPushMessage)
		{
			List<TrendValue> trendValues = new List<TrendValue>();
			using DataReader reader = new DataReader(payload);
			// Only non-pushed payloads begin with the 16-bit value 8192; short-circuit evaluation
			// reads nothing for pushed ones, and a wrong value yields an empty list.
			if (!isPushMessage && reader.ReadUInt16() != 8192)
			{
				Logger.Error("Trend Data does not start with magic value");
				return trendValues;
			}
			// Each record is 5 bytes, an Int32 then a status byte read as TrendStatus flags; e.g.
			// 2 prefix bytes plus 10 bytes give two values.
			while (reader.BaseStream.Length > reader.BaseStream.Position)
			{
				int data = reader.ReadInt32();
				byte status = reader.ReadByte();
				trendValues.Add(new TrendValue(data, (TrendStatus)status));
			}
			return trendValues;
		}
	}
	internal class TrendFormatMessage : DefigardMessage
	{
		private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();
		public List<TrendFormat> TrendFormats { get; } = new List<TrendFormat>();
		public int NumTrends => TrendFormats.Count;
		public TrendFormatMessage() : base(MessageId.TrendFormat)
		{
		}
		public TrendFormatMessage(FrameHeader header, byte[] payload) : base(header, payload)
		{
			DecodePayload();
		}
		/// <summary>
		/// The payload holds parallel arrays in order: all ids, then all scale exponents, then all
		/// scale factors; a count of 0 yields no formats.
		/// </summary>
		private void DecodePayload()
		{
			using DataReader reader = new DataReader(base.Payload);
			// Example: a count of 2 needs 2 + 4 + 4 + 4 = 14 bytes, and format i takes entry i of
			// each array.
			ushort numFormats = reader.ReadUInt16();
			ushort[] ids = new ushort[numFormats];
			short[] scaleExponents = new short[numFormats];
			ushort[] scaleFactors = new ushort[numFormats];
			for (int i = 0; i < numFormats; i++)
			{
				ids[i] = reader.ReadUInt16();
			}
			for (int j = 0; j < numFormats; j++)
			{
				scaleExponents[j] = reader.ReadInt16();
			}
			for (int k = 0; k < numFormats; k++)
			{
				scaleFactors[k] = reader.ReadUInt16();
			}
			for (int l = 0; l < numFormats; l++)
			{
				TrendFormats.Add(new TrendFormat(ids[l], scaleExponents[l], scaleFactors[l]));
			}
		}
	}
	internal class TrendInfo
	{
		public string Name { get; private set; }
		public int Id { get; private set; }
		public string Unit { get; private set; }
		public TrendInfo()
		{
		}
	}
}
