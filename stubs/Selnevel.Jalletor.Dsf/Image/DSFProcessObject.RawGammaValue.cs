// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) RAW gamma edit: the black, mid or white point set by the
// user is kept in the recipe (EV), and GetDispRawGammaInfo answers it instead of the point read from the pixels.
using Selnevel.Jalletor.Dsf.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFProcessObject
	{
		internal const string RawGammaInputRangeMinName = "RawGammaInputRangeMinEV";
		internal const string RawGammaMidPointName = "RawGammaMidPointEV";
		internal const string RawGammaInputRangeMaxName = "RawGammaInputRangeMaxEV";

		/// <summary>
		/// Sets one point of the RAW gamma. With isLinkMid, moving the black or white point moves the mid point so
		/// that it keeps its place between them. isChanging (a drag in progress) is stored the same way.
		/// </summary>
		public uint SetRawGammaValue(JalletorDispRawGammaInfo info, JalletorRawGammaParam param, double value, bool isLinkMid, bool isChanging)
		{
			double black = info.inputRangeMinEV;
			double mid = info.midPointEV;
			double white = info.inputRangeMaxEV;
			switch (param)
			{
				case JalletorRawGammaParam.JALLETOR_RAWGAMMA_PARAM_INPUT_RANGE_MIN:
				case JalletorRawGammaParam.JALLETOR_RAWGAMMA_PARAM_INPUT_RANGE_MAX:
					double oldBlack = GetRecipeValue<double>(RawGammaInputRangeMinName) ?? black;
					double oldWhite = GetRecipeValue<double>(RawGammaInputRangeMaxName) ?? white;
					double oldMid = GetRecipeValue<double>(RawGammaMidPointName) ?? mid;
					if (param == JalletorRawGammaParam.JALLETOR_RAWGAMMA_PARAM_INPUT_RANGE_MIN)
					{
						black = value;
						white = oldWhite;
					}
					else
					{
						white = value;
						black = oldBlack;
					}
					if (white <= black)
					{
						return DPPMWareErrorCode.InvalidParameter;
					}
					mid = isLinkMid && oldWhite > oldBlack
						? black + (oldMid - oldBlack) * (white - black) / (oldWhite - oldBlack)
						: oldMid;
					break;
				default:
					black = GetRecipeValue<double>(RawGammaInputRangeMinName) ?? black;
					white = GetRecipeValue<double>(RawGammaInputRangeMaxName) ?? white;
					if (value < black || value > white)
					{
						return DPPMWareErrorCode.InvalidParameter;
					}
					mid = value;
					break;
			}
			SetRecipeValue(RawGammaInputRangeMinName, black);
			SetRecipeValue(RawGammaMidPointName, mid);
			SetRecipeValue(RawGammaInputRangeMaxName, white);
			return DPPMWareErrorCode.NoError;
		}
	}
}
