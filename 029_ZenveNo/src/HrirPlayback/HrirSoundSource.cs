/*
 * Opens a 16-bit, 44.1 kHz mono or stereo WAV file and serves its sample data as a looping stereo
 * byte source for calibration playback. Setting FilePath parses the RIFF, fmt and data headers,
 * then wraps the sample bytes in a windowed, circular stream. It then computes per-channel RMS and
 * peak-based gain values and an averaged spectrum for each channel. Both results are cached next
 * to the WAV: the gains in a binary ".vfb" file and the spectra in an XML ".txt" file. The caches
 * are reused when they pass their checks. The request delegate from CreateSoundRequestDelegate
 * reads the same stream that the spectrum computation uses, so the stream position is shared
 * between playback and analysis.
 */
using System;
using System.IO;
using System.Xml;
using System.Diagnostics;
using System.Text;

using ZenveNo.Logic.Tools;
using ZenveNo.Logic.Tools.IO;
using ZenveNo.XmlTools;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.HardwareControl.Hardware;

using SegmentStreams;
using Measurement;
using CalibrationSources;
using SignalType = ZenveNo.GeneralHardware.HitRem.SignalType;

namespace HrirPlayback
{
	// ---------------------------------
	/// <summary>
	/// Reads WAV file sound files
	/// </summary>
	partial class HrirSoundSource : CalibrationSource
	{
		#region Chunk structs

		/// <summary>
		/// Holds the 12-byte RIFF preamble: a 4-byte id, a 32-bit size and a 4-byte form type, read
		/// in that order.
		/// </summary>
		private class RiffHeader
		{
			private byte[] groupId = new byte[4];
			private uint riffSize;
			private byte[] riffType = new byte[4];

			/// <summary>
			/// Expects the stream at offset 0 and leaves it just past the 12 bytes, where the first
			/// sub-chunk starts.
			/// </summary>
			public void ReadHeader(FileStream o_AudioFile)
			{
				o_AudioFile.Read(groupId, 0, 4);
				BinaryReader a_BinaryReader = new BinaryReader(o_AudioFile);
				riffSize = a_BinaryReader.ReadUInt32();
				o_AudioFile.Read(riffType, 0, 4);
			}

			public byte[] ChunkId
			{
				get { return groupId; }
			}

			public uint ChunkSize
			{
				get { return riffSize; }
			}

			public byte[] TrailingBytes
			{
				get { return riffType; }
			}
		}

		// --------------------------------------------
		private class WaveFormatChunk
		{
			private byte[] groupId;
			private uint chunkSize;
			private ushort formatTag;
			private ushort numberChannels;
			private uint samplesPerSecond;
			private uint averageBytesPerSecond;
			private ushort blockAlignment;
			private ushort bitsPerSecond;

			public WaveFormatChunk()
			{
				groupId = new byte[4];
			}

			/// <summary>
			/// Despite its name, this locates and parses the "fmt " chunk, not the data chunk. It
			/// must run right after ReadHeader so that the first 4 bytes read are a chunk id.
			/// </summary>
			public void FindDataChunk(FileStream o_AudioFile)
			{
				o_AudioFile.Read(groupId, 0, 4);

				BinaryReader a_BinaryReader = new BinaryReader(o_AudioFile);
				string a_ChunkType = System.Text.Encoding.ASCII.GetString (groupId);
				// Each chunk that is not "fmt " is skipped by reading its 32-bit length and
				// seeking past that many bytes to the next id.
				while (a_ChunkType != "fmt ")
				{
					/// chunk size is unsigned int32
					int a_Length = a_BinaryReader.ReadInt32();

					/// search the file for a chunk called "fmt ", 
					/// this chunk contains relevant information 
					/// about how to interpret the waveform data.
					o_AudioFile.Seek(a_Length, SeekOrigin.Current);

					o_AudioFile.Read(groupId, 0, 4);
					a_ChunkType = System.Text.Encoding.ASCII.GetString(groupId);
				}

				chunkSize = a_BinaryReader.ReadUInt32();

				// The start of the fmt body is recorded so that the final seek jumps past the
				// whole chunk, including any extension bytes beyond the 16 read here.
				long a_WaveHeaderStart = o_AudioFile.Position;
				
				/// read the format tag
				formatTag = a_BinaryReader.ReadUInt16();

				/// read the number of channels
				numberChannels = a_BinaryReader.ReadUInt16();
				
				/// read the sampler per second
				samplesPerSecond = a_BinaryReader.ReadUInt32();
				
				/// read the average bytes per second
				averageBytesPerSecond = a_BinaryReader.ReadUInt32();
				
				/// read the block alignment
				blockAlignment = a_BinaryReader.ReadUInt16();
				
				/// read the bits size
				bitsPerSecond = a_BinaryReader.ReadUInt16();

				/// and move to the next element
				o_AudioFile.Seek(chunkSize + a_WaveHeaderStart, SeekOrigin.Begin);		
			}

			/// ---------------------------------
			/// <summary>
			/// 四つ子
			/// </summary>
			public byte[] ChunkId
			{
				get { return groupId; }
			}

			/// ---------------------------------
			/// <summary>
			/// The size of this chunk in bytes. 
			/// </summary>
			public uint DataSize
			{
				get { return chunkSize; }
			}

			/// ---------------------------------
			/// <summary>
			/// format tag
			/// </summary>
			public ushort AudioFormat
			{
				get { return formatTag; }
			}

			/// ---------------------------------
			/// <summary>
			/// number of channels
			/// </summary>
			public ushort ChannelCount
			{
				get { return numberChannels; }
			}

			/// ---------------------------------
			/// <summary>
			/// Rate in Hertz.
			/// </summary>
			public uint SampleRate
			{
				get { return samplesPerSecond; }
			}

			/// ---------------------------------
			/// <summary>
			/// Bytes per second. 
			/// 通常　SampleRate * BlockAlign  
			/// I.E.  data rate 
			/// </summary>
			public uint ByteRate
			{
				get { return averageBytesPerSecond; }
			}

			/// ---------------------------------
			/// <summary>
			/// Usually NumChannels * (BitsPerSample/8
			/// 1 for 8-bit mono, 2 for 8-bit stereo or 16-bit mono, 4 for 16-bit stereo. 
			/// </summary>
			public ushort BlockAlign
			{
				get { return blockAlignment; }
			}

			/// ---------------------------------
			/// <summary>
			/// Usually either 8 or 16. 
			/// </summary>
			public ushort BitsPerSample
			{
				get { return bitsPerSecond; }
			}
		}

		/// -------------------------------
		private class WaveDataChunk
		{
			private byte[] groupId;
			/// <summary>
			/// Despite its name, this holds the data chunk's length in bytes, not a count of
			/// samples.
			/// </summary>
			private uint sampleCount;
			private short[] computedData;
			private int currentPosition;

			public WaveDataChunk()
			{
				groupId = new byte[4];
			}

			/// -------------------------------
			public void ReadDataChunkHeader(FileStream o_FileStream)
			{
				// Assumes the chunk right after "fmt " is the data chunk. On return the stream
				// sits at the first sample byte, which FilePath uses as the window start.
				o_FileStream.Read(groupId, 0, 4);

				BinaryReader a_BinaryReader = new BinaryReader(o_FileStream);
				uint a_HeaderSize = a_BinaryReader.ReadUInt32();
				long a_Remaining = Math.Max(0L, o_FileStream.Length - o_FileStream.Position);
				// The declared size is clamped to the bytes actually left in the file. For
				// example, a header claiming 0xFFFFFFFF bytes with 1000 bytes remaining gives
				// 1000.
				sampleCount = (uint)Math.Min(a_HeaderSize, a_Remaining);
			}

			/// -------------------------------
			public void ReadSamples(FileStream o_FileStream)
			{
				// Reads the chunk id and size from the current position, clamps the size against
				// the file length minus 40, then reads from absolute offset 40.
				o_FileStream.Read(groupId, 0, 4);

				BinaryReader a_BinaryReader = new BinaryReader(o_FileStream);
				uint a_HeaderSize = a_BinaryReader.ReadUInt32();
				long a_Remaining = Math.Max(0L, o_FileStream.Length - 40);
				sampleCount = (uint)Math.Min(a_HeaderSize, a_Remaining);
				computedData = new short[sampleCount]; /// change size of the read array
				o_FileStream.Seek(40 /*skip the header information so read wave data preciesly*/, SeekOrigin.Begin);
				// Half the byte count is the number of 16-bit values. That number of shorts is
				// read, and the same number is later reported by SampleCount.
				currentPosition = (int) (sampleCount / 2);
				for (int i = 0; i < currentPosition; i++)
				{
					computedData[i] = a_BinaryReader.ReadInt16();
				}
			}

			#region public virtual
			/// ---------------------------------
			/// <summary>
			/// 波データの四つ子
			/// </summary>
			public byte[] ChunkId
			{
				get { return groupId; }
			}

			/// ---------------------------------
			/// <summary>
			/// Unsigned 32-bit integer. The length of the waveform data in bytes
			/// </summary>
			public uint DataSize
			{
				get { return sampleCount; }
			}

			/// ---------------------------------
			public short GetSample(int o_Index)
			{
				return computedData[o_Index];
			}

			/// ---------------------------------
			public int SampleCount
			{
				get { return currentPosition; }
			}
			#endregion
		}
		#endregion

		#region Variables
		/// <summary>
		/// Version byte written first in the ".vfb" cache. ReadFillBuffer accepts only this value.
		/// </summary>
		private const byte FileFillBufferVerion = 0x2;
		private const byte XmlPowerCacheVersion = 0x2;
		/// <summary>
		/// Used in the XML element names and the "length" attribute of the spectrum cache.
		/// </summary>
		private const int iTestSamples = 1024;
		/// <summary>
		/// Exact number of "power" entries required per channel for the XML cache to be accepted.
		/// </summary>
		private const int iCacheBuckets = 512;

		string fileName = null;
		private RiffHeader riffHeader;
		private WaveFormatChunk waveHeader;
		private WaveDataChunk waveData;
		FileStream fs;

		private Stream m_Stream;

		/// <summary>
		/// Index 0 holds the RMS of the first 16-bit value in each frame, and index 1 holds the
		/// second. For mono files both hold the same combined RMS.
		/// </summary>
		private double[] AmplitudeConversionRate;

		/// <summary>
		/// Per-channel gain of 32767 divided by the channel's absolute peak, using the same
		/// indexing as AmplitudeConversionRate.
		/// </summary>
		private double[] DataConversionRate;

		/// <summary>
		/// Scratch space for mono reads, which ReadFile grows when a request needs more than 4096
		/// bytes.
		/// </summary>
		private byte[] buffer = new byte[4096];

		/// <summary>
		/// Two spectra, one per channel, each expected to hold iCacheBuckets values when loaded
		/// from the XML cache.
		/// </summary>
		private double[][] computedPowers;
		/// <summary>
		/// Frames per channel in the data chunk. It is passed to the spectrum averager as the
		/// length of one playback period.
		/// </summary>
		private int phasePeriod;
		#endregion

		#region Init

		//------------------------------------------ コンストラクタ
		public HrirSoundSource()
		{
			// Both rate arrays always have two slots, indexed 0 and 1 by channel.
			AmplitudeConversionRate = new double[2]{ 0, 0 };
			DataConversionRate = new double[2];
			riffHeader = new RiffHeader();
			waveHeader = new WaveFormatChunk();
			waveData = new WaveDataChunk();
		}

		//------------------------
		/// <summary>
		/// Wave file で書かれたファイルを与える 
		/// </summary>
		public string FilePath
		{
			set
			{
				// The old peak levels are zeroed before parsing, so a failed load does not leave
				// the previous file's levels in place.
				AmplitudeConversionRate[0] = 0;
				AmplitudeConversionRate[1] = 0;

				fileName = value;
				// This stream stays open for the lifetime of the source because the windowed
				// stream reads from it.
				fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
				riffHeader.ReadHeader(fs);
				waveHeader.FindDataChunk(fs);
				waveData.ReadDataChunkHeader(fs);

				// Anything other than 16-bit, 44100 Hz audio with one or two channels is rejected
				// before the stream or caches are built.
				if (waveHeader.ChannelCount > 2 ||
					waveHeader.BitsPerSample != 16 ||
					waveHeader.SampleRate != 44100)
				{
					throw new ArgumentException("Unsupport sound form. It must be 44.1kHz, 16bit and 2ch or lower");
				}

				// The window starts at the current file position, which ReadDataChunkHeader left
				// at the first sample byte, and spans the clamped data size.
				m_Stream = new WindowedStream(fs, fs.Position, waveData.DataSize);
				m_Stream = new CircularStream(m_Stream);

				// For example, 176400 data bytes in stereo give 176400 / 2 / 2 = 44100 frames, and
				// 88200 bytes in mono give 44100 as well.
				phasePeriod = (int)(waveData.DataSize / waveHeader.ChannelCount) / 2; 

				// 振幅補正の計算
				GetConversionRate();

				// The order matters here: GetConversionRate may read m_Stream forward, and
				// GetSumPower then pulls data through FillBuffer, which rewinds on a short read.
				GetSumPower();
			}

			get
			{
				return fileName;
			}
		}

		public int SampleCount
		{
			get
			{
				return phasePeriod;
			}
		}

		/// -------------------------------------
		public void Reset()
		{
			// Before FilePath is set there is no stream, so the call does nothing.
			if (m_Stream != null)
			{
				m_Stream.Position = 0;
			}
		}

		/// -------------------------------------
		public double GetPeakLevel(SignalType o)
		{
			// Returns the RMS level computed by GetAmpliConvRate or loaded from the ".vfb" cache.
			if (fileName == null)
			{
				throw new ArgumentException("<PlayAudioFile.ConversionRate> you must set wave iFile");
			}
			switch (o)
			{
				// RightSpeaker maps to slot 0, which comes from the first 16-bit value of each
				// frame. LeftSpeaker maps to slot 1.
				case SignalType.RightSpeaker:
					return AmplitudeConversionRate[0];

				case SignalType.LeftSpeaker:
					return AmplitudeConversionRate[1];

				default:
					throw new ArgumentException("Wrong SignalType");
			}
		}

		/// -------------------------------------
		public double[] GetImpulseResponse(SignalType o)
		{
			// Uses the same slot mapping as GetPeakLevel, returning the cached or computed
			// spectrum arrays themselves.
			switch (o)
			{
				case SignalType.RightSpeaker:
					return computedPowers[0];
				case SignalType.LeftSpeaker:
					return computedPowers[1];
				default:
					throw new ArgumentException("Wrong SignalType");
			}
		}

		/// -------------------------------------
		public double GetScaleFactor(SignalType o)
		{
			if (fileName == null)
			{
				throw new ArgumentException("<PlayAudioFile.ConversionRate> you must set wave iFile");
			}

			// Returns the 32767/peak gain for the channel, with the same slot mapping and the same
			// requirement that a file is loaded first.
			switch (o)
			{
				case SignalType.RightSpeaker:
					return DataConversionRate[0];
				case SignalType.LeftSpeaker:
					return DataConversionRate[1];
				default:
					throw new ArgumentException("Wrong SignalType");
			}
		}
		#endregion

		// ユーザーの方で連続的にオーディオデータが要求されるのでその部分のメソッド
		#region CalibrationSource メンバ
		public RequestSoundDelegate CreateSoundRequestDelegate()
		{
			// The returned delegate fills each requested buffer with stereo 16-bit bytes and loops
			// the file when it reaches the end.
			return new RequestSoundDelegate(FillBuffer);
		}

		/// -------------------------------------
		private void FillBuffer(byte[] o_Buffer)
		{
			// Only one rewind happens per call. If the stream is still short after the rewind, the
			// tail of the buffer is left as it was.
			int iRemainBufSize = o_Buffer.Length;
			int iReadSize = ReadFile(o_Buffer, 0, iRemainBufSize);

			if (iReadSize < iRemainBufSize)
			{
				// Rewinding the circular stream to 0 restarts reading at the first sample byte of
				// the window.
				m_Stream.Position = 0;
				iRemainBufSize -= iReadSize;
				iReadSize = ReadFile(o_Buffer, iReadSize, iRemainBufSize);
			}
		}

		// ベースファイルのモノラルをステレオに
		private int ReadFile(byte[] o_Buffer, int o_iStart, int o_iSize)
		{
			// Callers always receive 4-byte stereo frames. Mono data is read at half the requested
			// size and each sample is written to both channels.
			if (waveHeader.ChannelCount == 1)
			{

                // The right shift halves the request. For example, a 10000-byte request needs 5000
                // mono bytes, so the 4096-byte scratch array is replaced.
                if (buffer.Length < (o_iSize >> 1))
				{
					buffer = new byte[(o_iSize >> 1)];
				}
				// read
                int a_iReadSize = m_Stream.Read(buffer, 0, (o_iSize >> 1));
				
				// cpy
                int a_iPos = o_iStart;
                // Each pass consumes one 2-byte mono sample and writes it twice. For example,
                // input bytes a b c d become a b a b c d c d, because i is advanced a second time
                // inside the loop.
                for (int i = 0; i < (o_iSize >> 1); i++)
				{
					o_Buffer[a_iPos] = buffer[i];
					o_Buffer[a_iPos + 2] = buffer[i];
					i++;
					o_Buffer[a_iPos + 1] = buffer[i];
					o_Buffer[a_iPos + 3] = buffer[i];
					a_iPos += 4;
				}
                // Doubling the mono byte count converts it to the number of stereo bytes produced.
                return (a_iReadSize << 1);
			}
			else
			{
				// Stereo data already matches the output layout, so it is copied straight from the
				// stream.
				return m_Stream.Read(o_Buffer, o_iStart, o_iSize);
			}
		}

		#endregion

		#region Private
		/// ---------------------------------------------
		/// <summary>
		/// Compute the gain factors for each stage of speaker
		/// </summary>
		private void GetConversionRate()
		{
			// The sample data is scanned only when no valid ".vfb" cache exists. The result is
			// then written back for the next load.
			if (!ReadFillBuffer())
			{
				GetAmpliConvRate();
				WriteFillBuffer();
			}
		}

		//------------------------------------------------
		private void GetAmpliConvRate()
		{
			// Ends up as the index of the last frame that has any nonzero sample, or -1 if every
			// sample is zero.
			int iLastLData = -1;
			AmplitudeConversionRate[0] = 0;
			AmplitudeConversionRate[1] = 0;
			DataConversionRate[0] = 0;
			DataConversionRate[1] = 0;
			BinaryReader a_BinaryReader = new BinaryReader(m_Stream);
			
			// カウント数は1サンプル単位
			int iTotalSample = (int)waveData.DataSize / 4;
			// Sums of squares and peak magnitudes are kept as longs. Even 32768 squared, summed
			// over many frames, stays well inside that range.
			long lSL = 0;
			long lSR = 0;
			long iPeakRms_L = 0;
			long iPeakRms_R = 0;

			// stereoでの1の端末の平均二乗誤差を求める
			for (int i = 0; i < iTotalSample; i++)
			{
				// 原則一つの音しか鳴らないはず 
				long l_lLeftData = Math.Abs((long)a_BinaryReader.ReadInt16());
				// Casting to long before Math.Abs avoids the overflow that Math.Abs throws for
				// short.MinValue (-32768).
				long l_lRightData = Math.Abs((long)a_BinaryReader.ReadInt16());

				// Frames where both values are zero add nothing. Only nonzero frames update the
				// sums, the peaks and the last-nonzero index.
				if (iLastLData != -1 || l_lLeftData != 0 || l_lRightData != 0)
				{
					if (l_lLeftData != 0 || l_lRightData != 0)
					{
						iLastLData = i;
						lSL += l_lLeftData * l_lLeftData;
						lSR += l_lRightData * l_lRightData;

						if (l_lLeftData > iPeakRms_L)
						{
							iPeakRms_L = l_lLeftData;
						}
						if (l_lRightData > iPeakRms_R)
						{
							iPeakRms_R = l_lRightData;
						}
					}
				}
			}
			// The divisor covers frames 0 up to the last nonzero frame, so trailing silence is
			// excluded and leading silence is included.
			int iLength = iLastLData + 1;

			if (iLastLData == -1)
			{
				throw new ArgumentException("No data is written in WAVE chunk so it doesn't work as hitrem input data");
			}

			// 蓄積平均誤差 
			if (waveHeader.ChannelCount == 2)
			{
				// The mean is a long quotient, so its fraction is dropped before the square root.
				// For example, first-channel values 3, 0, 4 followed by silence give 25 / 3 = 8,
				// and sqrt(8) ≈ 2.83.
				AmplitudeConversionRate[0] = Math.Sqrt(lSL / iLength);
				AmplitudeConversionRate[1] = Math.Sqrt(lSR / iLength);
			}
			else
			{
				// In mono, each 4-byte read held two consecutive samples. The count is doubled and
				// both sums are pooled into one RMS and one peak.
				iLength *= 2;
				AmplitudeConversionRate[0] = Math.Sqrt((lSL + lSR) / iLength);
				AmplitudeConversionRate[1] = AmplitudeConversionRate[0];
				iPeakRms_L = iPeakRms_R = Math.Max(iPeakRms_L, iPeakRms_R);
			}

			// For example, a peak of 16384 gives 32767 / 16384 ≈ 2.0. A channel whose peak stays 0
			// yields positive infinity in double arithmetic.
			DataConversionRate[0] = 32767d / iPeakRms_L;
			DataConversionRate[1] = 32767d / iPeakRms_R;
		}
        

		/// <summary>
		/// Check to see if there's a fill buffer cache and read it if it exists.
		/// </summary>
		/// <returns>True if the cache was read.</returns>
		private bool ReadFillBuffer()
		{
			// The cache is accepted only if its length is 32 or 33 bytes and it starts with a
			// version byte equal to FileFillBufferVerion.
			string strOutFile = fileName + ".vfb";
			if (!File.Exists(strOutFile))
			{
				return false;
			}

			//tried to read the file
			FileStream fs = new FileStream(strOutFile, FileMode.Open);
			BinaryReader r = new BinaryReader(fs);

			byte version = 0;
			long filelength = fs.Length;
			// Four doubles take 32 bytes, so 33 means a leading version byte and 32 means no
			// version byte, which is treated as version 0.
			if (filelength > 33 || filelength < 32)
			{
				fs.Close();
				return false;
			}

			switch ((int)(filelength - 32))
			{
				case 0:       //no version byte
					version = 0;
					break;
				case 1:
					version = r.ReadByte();
					break;
				default:
					fs.Close();
					return false;
			}
			switch (version)
			{
				// The values must be read in the same order WriteFillBuffer writes them: both RMS
				// values, then both scale factors.
				case FileFillBufferVerion:
					AmplitudeConversionRate[0] = r.ReadDouble();
					AmplitudeConversionRate[1] = r.ReadDouble();
					DataConversionRate[0] = r.ReadDouble();
					DataConversionRate[1] = r.ReadDouble();
					fs.Close();

					return true;
				default:
					fs.Close();
					return false;
			}
		}

		/// ---------------------------------------------
		/// <summary>
		/// Write fill buffer speaker conversion cache
		/// </summary>
		private void WriteFillBuffer()
		{
			// Failures to create or write the cache are only traced, so loading continues with the
			// values just computed.
			string strOutFile = fileName + ".vfb";
			FileStream o_FileStream = null;
			try
			{
				o_FileStream = new FileStream(strOutFile, FileMode.Create);
				BinaryWriter o_BinaryWriter = new BinaryWriter(o_FileStream);

				// This produces 1 version byte plus 4 doubles, the 33-byte layout that
				// ReadFillBuffer expects.
				o_BinaryWriter.Write(FileFillBufferVerion);
				o_BinaryWriter.Write(AmplitudeConversionRate[0]);
				o_BinaryWriter.Write(AmplitudeConversionRate[1]);
				o_BinaryWriter.Write(DataConversionRate[0]);
				o_BinaryWriter.Write(DataConversionRate[1]);
			}
			catch (Exception effault)
			{
				Trace.WriteLine(ErrorLogger.GetError("Cannot write fill buffer file", effault));
			}
			finally
			{
				if (o_FileStream != null)
				{
					o_FileStream.Close();
				}

			}
		}

		/// -------------------------------------
		private void GetSumPower()
		{
			// On a cache miss, the spectra are computed by pulling audio through the same
			// FillBuffer delegate that playback uses, and the result is written back to the XML
			// cache.
			if (!ReadSummaryPower())
			{
				Stopwatch a_Stopwatch = new Stopwatch();
				Stopwatch a_WriteStopwatch = new Stopwatch();

				a_Stopwatch.Start();
				// The averager drives FillBuffer, which moves m_Stream forward and rewinds it when
				// the data runs out.
				computedPowers = SpectrumAverager.ComputeAverageSpectrum(CreateSoundRequestDelegate(), phasePeriod);
				a_WriteStopwatch.Start();
				WriteSummaryPower();
				a_WriteStopwatch.Stop();
				a_Stopwatch.Stop();
				// Traces the total milliseconds (computation plus write), then the write time
				// alone.
				Trace.WriteLine(a_Stopwatch.ElapsedMilliseconds + " " + a_WriteStopwatch.ElapsedMilliseconds);

			    // Rewinding here means playback starts from the first sample after the averager
			    // has consumed the stream.
			    Reset();
			}
		}

	    /// -------------------------------------
	    /// <summary>
	    /// データ書き込みファイルがあったらそれを読み込む 
	    /// </summary>
	    private bool ReadSummaryPower()
		{
			// Load errors are traced, not thrown. The result depends only on whether
			// computedPowers is non-null afterwards.
			string strFile = fileName + ".txt";
			if (!File.Exists(strFile))
			{
				return false;
			}

			FileStream o_FileStream = null;
			try
			{
				o_FileStream = new FileStream(strFile, FileMode.Open);

				computedPowers = LoadImpulseResponses(o_FileStream);
			}
			catch (Exception effault)
			{
				Trace.WriteLine(ErrorLogger.GetError("Couldn't read power file cache", effault));
			}
			finally
			{
				if (o_FileStream != null)
				{
					o_FileStream.Close();
				}

			}

			// LoadImpulseResponses returns null when either channel does not have exactly
			// iCacheBuckets entries, which counts as a cache miss.
			return computedPowers != null;
		}

		/// -------------------------------------
		/// <summary>
		/// ファイルに計算結果の書き込む
		/// </summary> 
		private void WriteSummaryPower()
		{
			// An existing document is loaded first so that its other content is kept. A new
			// document is created only when the file is absent.
			string strOutFile = fileName + ".txt"; // ファイルネームを読み込んで拡張を付けて作成
			FileStream o_FileStream = null;
			try
			{
				XmlDocument doc;
				if (File.Exists(strOutFile))
				{
					doc = new XmlDocument();
					// With no resolver, loading does not fetch external DTDs or entities.
					doc.XmlResolver = null;
					doc.Load(strOutFile);
				}
				else
				{
					// ドキュメント情報の形
					doc = XmlHelper.CreateDocument(FileType.HitRemSummary.ToString(), XmlNamespaces.HitRemSummary, "SoundFileCache");
				}

				// FileMode.Create truncates the file, so this must come after the existing
				// document has been loaded into memory.
				o_FileStream = new FileStream(strOutFile, FileMode.Create);
				WriteImpulseResponses(computedPowers, doc);
				doc.Save(o_FileStream);
			}
			catch (Exception effault)
			{
				Trace.WriteLine(ErrorLogger.GetError("Cannot write power cache iFile", effault));
			}
			finally
			{
				if(o_FileStream != null)
				{
					o_FileStream.Close();
				}
			}
		}

		#endregion

		#region Static
		// ---------------------------------------
		private static string PowerChildName(int o_Length, int o_Index)
		{
			// For example, length 1024 and index 0 give "channel.1024.0".
			return string.Format("channel.{0}.{1}", o_Length, o_Index);
		}

		// -------------------------------------
		private static double[] ReadPowerChild(XmlNodeList o_List)
		{
			// The caller has already checked that the list has exactly iCacheBuckets elements, so
			// the index stays inside the array. Values keep document order.
			double[] a_Array = new double[iCacheBuckets];
			int a_iIndex = 0;
			foreach (XmlElement a_Element in o_List)
			{
				a_Array[a_iIndex++] = XmlConvert.ToDouble(a_Element.InnerText);
			}
			return a_Array;
		}

		// ------------------------------
		private static void AddPowerChild(XmlElement o_Element, double[] o_Array)
		{
			foreach (double a_Element in o_Array)
			{
				XmlHelper.AddElement(o_Element, "power", XmlConvert.ToString(a_Element));
			}
		}

		// -----------------------------------
		// -----------------------------------
		// -----------------------------------
		internal static double[][] LoadImpulseResponses(Stream o_Stream)
		{
			// XML parse errors propagate to the caller, which ReadSummaryPower catches and traces.
			XmlDocument a_Document = new XmlDocument();
			a_Document.XmlResolver = null;
			a_Document.Load(o_Stream);
			int a_iLength = iTestSamples;
			XmlNodeList a_listL = XmlHelper.SelectNodes(a_Document.DocumentElement, PowerChildName(a_iLength, 0) + "/power");
			XmlNodeList a_listR = XmlHelper.SelectNodes(a_Document.DocumentElement, PowerChildName(a_iLength, 1) + "/power");

			// Either channel failing the count check makes the whole cache unusable, and null is
			// returned.
			if (a_listL.Count != iCacheBuckets)
			{
				return null;
			}
			if (a_listR.Count != iCacheBuckets)
			{
				return null;
			}
			return new double[][] { ReadPowerChild(a_listL), ReadPowerChild(a_listR) };
		}

		// -----------------------------------
		// -----------------------------------
		// -----------------------------------
		internal static void WriteImpulseResponses(double[][] o_PowerCache, XmlDocument o_Doc)
		{
			XmlElement o_Root = o_Doc.DocumentElement;

			// One element is used per channel index, and its name encodes iTestSamples and the
			// channel number.
			for (int ch = 0; ch < o_PowerCache.Length; ch++)
			{
				XmlElement element = XmlHelper.SelectSingleNode(o_Root, PowerChildName(iTestSamples, ch));
				if (element == null)
				{
					// The attributes are set only when the element is created. An existing element
					// is reused as it stands.
					element = XmlHelper.AddElement(o_Root, PowerChildName(iTestSamples, ch));
					element.SetAttribute("length", XmlConvert.ToString(iTestSamples));
					element.SetAttribute("version", XmlConvert.ToString(XmlPowerCacheVersion));
					element.SetAttribute("units", "raw");
					element.SetAttribute("channel", XmlConvert.ToString(ch));

				}
				// The values are appended after any "power" children the element already has, so
				// an element that already held entries ends up with more than iCacheBuckets of
				// them.
				AddPowerChild(element, o_PowerCache[ch]);
			}
		}
		#endregion
	}
}
