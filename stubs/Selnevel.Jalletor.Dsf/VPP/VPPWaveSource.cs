// Stand-in for the VPPKit audio decoder: one sound track of a movie, read from an uncompressed
// PCM WAV file (RIFF "fmt " and "data" chunks).
using System;
using System.IO;
using System.Text;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	internal class VPPWaveSource
	{
		public string Path { get; private set; }
		public ushort Channels { get; private set; }
		public uint SampleRate { get; private set; }
		public ushort BitsPerSample { get; private set; }
		public ushort BlockAlign { get; private set; }
		public long DataOffset { get; private set; }
		public long DataLength { get; private set; }

		/// <summary>
		/// Returns null when the file is missing or is not a PCM WAV.
		/// </summary>
		public static VPPWaveSource Open(string path)
		{
			if (!File.Exists(path))
			{
				return null;
			}
			try
			{
				using (var reader = new BinaryReader(File.OpenRead(path)))
				{
					if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "RIFF")
					{
						return null;
					}
					reader.ReadUInt32();
					if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "WAVE")
					{
						return null;
					}
					var wave = new VPPWaveSource { Path = path };
					bool hasFormat = false;
					while (reader.BaseStream.Position + 8 <= reader.BaseStream.Length)
					{
						string id = Encoding.ASCII.GetString(reader.ReadBytes(4));
						uint size = reader.ReadUInt32();
						long next = reader.BaseStream.Position + size + (size & 1);
						if (id == "fmt ")
						{
							ushort format = reader.ReadUInt16();
							wave.Channels = reader.ReadUInt16();
							wave.SampleRate = reader.ReadUInt32();
							reader.ReadUInt32();
							wave.BlockAlign = reader.ReadUInt16();
							wave.BitsPerSample = reader.ReadUInt16();
							if (format != 1 || wave.BlockAlign == 0)
							{
								return null;
							}
							hasFormat = true;
						}
						else if (id == "data")
						{
							wave.DataOffset = reader.BaseStream.Position;
							wave.DataLength = Math.Min(size, reader.BaseStream.Length - wave.DataOffset);
							return hasFormat ? wave : null;
						}
						reader.BaseStream.Position = next;
					}
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Byte offset (from the start of the samples) of the given time, on a sample frame boundary
		/// and within the data.
		/// </summary>
		public long ByteOffsetOf(double seconds)
		{
			long frames = (long)Math.Round(Math.Max(0.0, seconds) * this.SampleRate);
			return Math.Min(this.DataLength - this.DataLength % this.BlockAlign, frames * this.BlockAlign);
		}

		/// <summary>
		/// The 44-byte canonical header of a WAV holding dataLength bytes of these samples.
		/// </summary>
		public byte[] CreateHeader(uint dataLength)
		{
			using (var stream = new MemoryStream())
			using (var writer = new BinaryWriter(stream))
			{
				writer.Write(Encoding.ASCII.GetBytes("RIFF"));
				writer.Write(36u + dataLength);
				writer.Write(Encoding.ASCII.GetBytes("WAVE"));
				writer.Write(Encoding.ASCII.GetBytes("fmt "));
				writer.Write(16u);
				writer.Write((ushort)1);
				writer.Write(this.Channels);
				writer.Write(this.SampleRate);
				writer.Write(this.SampleRate * this.BlockAlign);
				writer.Write(this.BlockAlign);
				writer.Write(this.BitsPerSample);
				writer.Write(Encoding.ASCII.GetBytes("data"));
				writer.Write(dataLength);
				writer.Flush();
				return stream.ToArray();
			}
		}
	}
}
