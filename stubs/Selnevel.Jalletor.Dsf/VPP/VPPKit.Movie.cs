// Stand-in for the VPPKit movie layer: the factory, the movie parser and the parsed movie with
// its attributes and frame/time conversions.
using System;
using System.Linq;

namespace Selnevel.Jalletor.Dcf.Utility.VPP
{
	public partial class VPPKit
	{
		private class FactoryObject
		{
		}

		private class MovieParserObject
		{
		}

		/// <summary>A parsed movie: its first playable part and the part list it came from.</summary>
		internal class MovieObject
		{
			public VPPMovieSource Source;
			public string[] PathList;
		}

		public static VPPError VPPFactory_Create(out IntPtr factory)
		{
			factory = AddHandle(new FactoryObject());
			return VPPError.kVPPError_Ok;
		}

		public static VPPError VPPFactory_Release(IntPtr factory)
		{
			return Release<FactoryObject>(factory);
		}

		public static VPPError VPPFactory_CreateMovieParser(IntPtr factory, out IntPtr movieParser)
		{
			movieParser = IntPtr.Zero;
			if (GetHandle<FactoryObject>(factory) == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			movieParser = AddHandle(new MovieParserObject());
			return VPPError.kVPPError_Ok;
		}

		public static VPPError VPPMovieParser_Release(IntPtr movieParser)
		{
			return Release<MovieParserObject>(movieParser);
		}

		/// <summary>
		/// Parses the first entry of the list as the movie (the others are its thumbnail file or
		/// split parts, which the frames here do not need).
		/// </summary>
		public static VPPError VPPMovieParser_ParseFromPathList(IntPtr movieParser, string[] pathList, uint pathCount, out IntPtr movie)
		{
			movie = IntPtr.Zero;
			if (GetHandle<MovieParserObject>(movieParser) == null || pathList == null || pathCount == 0 || pathList.Length == 0)
			{
				return VPPError.kVPPError_NullArgument;
			}
			var source = VPPMovieSource.Open(pathList[0]);
			if (source == null)
			{
				return VPPError.kVPPError_NotSupported;
			}
			movie = AddHandle(new MovieObject { Source = source, PathList = pathList.Take((int)Math.Min(pathCount, (uint)pathList.Length)).ToArray() });
			return VPPError.kVPPError_Ok;
		}

		public static VPPError VPPMovie_Release(IntPtr movie)
		{
			return Release<MovieObject>(movie);
		}

		/// <summary>
		/// Frame 0 starts at time 0; frameNo may equal the frame count (the end of the movie).
		/// </summary>
		public static VPPError VPPMovie_VideoTimeFromFrameNo(IntPtr movie, ulong frameNo, out VPPTime time)
		{
			time = new VPPTime();
			var target = GetHandle<MovieObject>(movie);
			if (target == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			if (frameNo > (ulong)target.Source.FrameCount)
			{
				return VPPError.kVPPError_OutOfRange;
			}
			time = target.Source.TimeFromFrameNo(frameNo);
			return VPPError.kVPPError_Ok;
		}

		public static VPPError VPPMovie_VideoFrameNoFromTime(IntPtr movie, VPPTime time, out ulong frameNo)
		{
			frameNo = 0;
			var target = GetHandle<MovieObject>(movie);
			if (target == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			frameNo = target.Source.FrameNoFromTime(time);
			return VPPError.kVPPError_Ok;
		}

		/// <summary>
		/// Movie attributes by key. Frames made of ordinary images are SDR (BT.709, 100 nits) with no
		/// log gamma.
		/// </summary>
		public static VPPError VPPMovie_GetAttributeForKey(IntPtr movie, string key, out VPPVariant variant)
		{
			variant = new VPPVariant();
			var target = GetHandle<MovieObject>(movie);
			if (target == null || key == null)
			{
				return VPPError.kVPPError_NullArgument;
			}
			var source = target.Source;
			switch (key)
			{
				case "VPPMovieVideoSampleCountAttributeKey":
					variant.type = VPPVariantType.ULong;
					variant.v.ulongValue = (ulong)source.FrameCount;
					break;
				case "VPPMovieHasAudioAttributeKey":
					variant.type = VPPVariantType.UInt;
					variant.v.uintValue = source.AudioTracks.Count > 0 ? 1u : 0u;
					break;
				case "VPPMovieAudioTrackCountAttributeKey":
					variant.type = VPPVariantType.UInt;
					variant.v.uintValue = (uint)source.AudioTracks.Count;
					break;
				case "VPPMovieTransferCharacteristicAttributeKey":
					variant.type = VPPVariantType.Int;
					variant.v.intValue = (int)VPPGamma.kVPPGamma_BT709;
					break;
				case "VPPMovieVideoMaxDRLAttributeKey":
					variant.type = VPPVariantType.UShort;
					variant.v.ushortValue = 100;
					break;
				case "VPPMovieVideoSelnevelLogAttributeKey":
					variant.type = VPPVariantType.UInt;
					variant.v.uintValue = 0;
					break;
				case "VPPMovieVideoTIFFOrientationAttributeKey":
					variant.type = VPPVariantType.UInt;
					variant.v.uintValue = source.TiffOrientation;
					break;
				default:
					return VPPError.kVPPError_NotSupported;
			}
			return VPPError.kVPPError_Ok;
		}

		public static VPPError VPPReleaseVariant(VPPVariant variant)
		{
			// Variants hold only plain values here; nothing is allocated for them.
			return VPPError.kVPPError_Ok;
		}

		/// <summary>
		/// RAW movies are developed here at any resolution that System.Drawing can hold in memory.
		/// </summary>
		public static VPPError VPPUtility_CheckSupportCRMDevelopEngineWithResolution(VPPSize size)
		{
			if (size.width == 0 || size.height == 0)
			{
				return VPPError.kVPPError_InvalidArgument;
			}
			return ((ulong)size.width * size.height <= 8192UL * 8192UL) ? VPPError.kVPPError_Ok : VPPError.kVPPError_NotSupported;
		}
	}
}
