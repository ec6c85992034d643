/*
 * Declares a face-engine contract whose integer status codes, such as InitEngine's result, can be
 * turned into text by GetErrorText, with features handled as IntPtr values.
 */
using System;
using System.Drawing;

namespace Devices
{
	public interface IFaceEngine
	{
		int InitEngine();

		Image ExtractFeatureImage(Image image);

		IntPtr ExtractFeatureToMemory(Image image, bool isRegister);

		void ReleaseFeatureMemory(IntPtr feature);

		float ImageCompare(Image source, Image target);

		float FeatureCompare(IntPtr source, IntPtr target);

		string GetErrorText(int code);

		bool IsInitialized
		{
			get;
		}
	}
}
