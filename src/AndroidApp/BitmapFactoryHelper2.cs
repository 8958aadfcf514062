/*
 * Decodes an image file into a Bitmap small enough for the device, and turns Bitmaps into scaled
 * JPEG bytes. LoadPhoto reads the image's long side from its header. It picks a power-of-two
 * sample size from either the GL maximum texture size or a preferred 960-pixel long side. It then
 * tries each entry of loadSettings until a decode succeeds, running a garbage collection before a
 * second round, and rotates the result to match its EXIF orientation. MaxTextureSize caches the GL
 * query and fills the two tag strings that BuildExceptionTags adds to every report, so those tags
 * stay empty until it is first read.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Opengl;
using System.IO;
using Android.Media;
using System.Runtime.CompilerServices;
using Parse;

namespace Galratec.AndroidApp
{
	internal class BitmapFactoryHelper2
	{
		const int PreferredLongSideLength  = 960;
		const float MaxScaledImageSize = 960f;
		const int JPEGQualityFactor = 80;
		/// <summary>
		/// MaxTextureSize stores this when the GL query gives zero or less. Because it is nonzero,
		/// the cache is not queried again, and DetermineSampleSize takes it as the signal to size
		/// by PreferredLongSideLength instead.
		/// </summary>
		const int MaxTextureSizeNotAvailable = -1;

		struct LoadSetting {
			internal Bitmap.Config config;
			internal int sampleSizeMultipler;
		}
		
		static LoadSetting[] loadSettings = new LoadSetting[]{
			//highest quality, largest size
			new LoadSetting { config = Bitmap.Config.Argb8888, sampleSizeMultipler = 1},
			//higher quality, smaller size
			new LoadSetting { config = Bitmap.Config.Rgb565, sampleSizeMultipler = 1},
			//still larger than need?  try higher sample size
			new LoadSetting { config = Bitmap.Config.Argb8888, sampleSizeMultipler = 2},
			//lowest quality, largest sample size
			new LoadSetting { config = Bitmap.Config.Rgb565, sampleSizeMultipler = 2}
		};

		static string _tagMaxTextureSizeSystem = string.Empty;
		static string _tagMaxTextureSizeApp = string.Empty;

		public BitmapFactoryHelper2() {
		}

		/// <summary>
		/// Returns null when every attempt fails. In that case, or when sizing itself throws, the
		/// user sees an alert and the failure is reported, so callers only need to check for null.
		/// </summary>
		public static Bitmap LoadPhoto(Context context, string filename) {
			Bitmap bitmap = null;
			Bitmap tempBitmap = null;

			int maxTextureSize = -1;
			int longSideLength = -1;
			int sampleSize = -1;

			try {
				maxTextureSize = BitmapFactoryHelper2.MaxTextureSize;
				longSideLength = GetImageLongSideLength(filename);
				sampleSize = DetermineSampleSize(longSideLength, maxTextureSize);
				
				//first pass, try with initial settings
				//second pass, collect memory first to try and get a result
				for(int i = 0; i < 2 && bitmap == null; i++) { 
					// The second pass runs only when all four settings failed in the first,
					// because both loops stop as soon as bitmap is non-null.
					if(i > 0) {
						System.GC.Collect();
					}
					for(int j = 0; j < loadSettings.Length && bitmap == null; j++) {
						try {
							tempBitmap = null;
							var adjustedSampleSize = sampleSize * loadSettings[j].sampleSizeMultipler;
							var config = loadSettings[j].config;
							bitmap = DoLoad(filename, adjustedSampleSize, config);

							if(bitmap == null) {
								throw new Exception("Loading photo created null bitmap");
							}

							var rotationDegrees = GetRotationDegrees(filename);
							if(rotationDegrees != 0) {
								tempBitmap = bitmap;
								Android.Graphics.Matrix matrix = new Android.Graphics.Matrix();
								matrix.PreRotate(rotationDegrees);
								bitmap = Bitmap.CreateBitmap(tempBitmap, 0, 0, tempBitmap.Width, tempBitmap.Height, matrix, false);
							}

							// Success is reported only when a fallback setting was needed, so the
							// logs show which setting and pass rescued a load.
							if(j > 0) {
								ErrorHelper.LogErrorMessage("SuccesLoadingImage", BuildExceptionTags("SuccesLoadingImage", maxTextureSize, longSideLength, sampleSize, j, i));
							}
						}
						catch(Exception inner) {
							ErrorHelper.LogException(inner, BuildExceptionTags("ErrorLoadingImage", maxTextureSize, longSideLength, sampleSize, j, i));
						}
						finally {
							//dispose of temp bitmap - may leak if error during rotation
							if(tempBitmap != null && tempBitmap != bitmap)
							{
								// After a rotation the unrotated original is no longer needed, and
								// the inequality check keeps the returned bitmap itself from being
								// disposed.
								tempBitmap.Dispose();
								tempBitmap = null;
							}
						}
					}	//end for j
				}	//end for i

				if(bitmap == null)
				{
					ErrorHelper.DisplayGenericAlertDialog(context, "Unable to load image",
					                           "Error details have been sent to Galratec",
					                              null);
				}
			}
			catch(Exception ex) {
				ErrorHelper.DisplayAndLogException(context, "Error preparing to load image", ex, BuildExceptionTags("ErrorCalculatingImageSizes", maxTextureSize, longSideLength, sampleSize, -1, -1));
			}
			
			return bitmap;
		}

		static Bitmap DoLoad(string filename, int sampleSize, Bitmap.Config config) {
			// Dithering is turned on only for the Rgb565 settings, where the reduced colour depth
			// would otherwise show banding.
			return Android.Graphics.BitmapFactory.DecodeFile(filename,
			                                                       new BitmapFactory.Options {
				InSampleSize = sampleSize,
				InPreferredConfig = config,
				InDither = config != Bitmap.Config.Argb8888
			});
		}
		
		private static int maxTextureSize = 0;
		public static int MaxTextureSize {
			get {
				// Zero marks an empty cache, and any queried result is stored as a nonzero value,
				// so the GL query runs at most once.
				if(maxTextureSize == 0) {
					//get texture size
					int[] maxTexSize = new int[1];
					GLES10.GlGetIntegerv(GLES10.GlMaxTextureSize, maxTexSize, 0);
					//save for reporting
					maxTextureSize = maxTexSize[0];
					// The raw GL value is kept for reports before any replacement, while the app
					// tag below records the value actually used.
					_tagMaxTextureSizeSystem = maxTextureSize.ToString();
					//some devices return zero for max texture size - this is bad, hack around it
					if(maxTextureSize <= 0) {
						maxTextureSize = MaxTextureSizeNotAvailable;
					}
				}
				//save for reporting
				_tagMaxTextureSizeApp = maxTextureSize.ToString();
				
				return maxTextureSize;
			}
		}

		static int GetImageLongSideLength(string filename) {
			//load image for bounds only
			BitmapFactory.Options sizeOptions = new BitmapFactory.Options() { InJustDecodeBounds = true };
			BitmapFactory.DecodeFile(filename, sizeOptions);

			return Math.Max(sizeOptions.OutWidth, sizeOptions.OutHeight);
		}

		static int DetermineSampleSize(int imageLongSideLength, int maxTextureSize) {
			int sampleSize =
				(maxTextureSize == MaxTextureSizeNotAvailable)
					? DetermineSampleSizeByPreferredImageSize(imageLongSideLength)
					: DetermineSampleSizeByMaxTextureSize(imageLongSideLength, maxTextureSize);

			return sampleSize;
		}

		/// <summary>
		/// Doubles the divisor until the long side fits. For example, a 5000 long side with a 2048
		/// limit tries 2 (2500, too big), then 4 (1250), and returns 4.
		/// </summary>
		static int DetermineSampleSizeByMaxTextureSize(int imageLongSideLength, int maxTextureSize) {
			//if the image is smaller than the maximum size, decode at full resolution
			if (imageLongSideLength <= maxTextureSize) {
				return 1;
			}
			
			int i = 2;
			for(;  (imageLongSideLength / i) > maxTextureSize; i*=2) {
			}
			
			return i;
		}

		/// <summary>
		/// Picks the largest power of two that still leaves the long side at or above 960, so later
		/// scaling shrinks rather than enlarges. For example, 4000 gives j=2 (2000), then j=4
		/// (1000), and j=8 (500) ends the loop, returning 4 for a 1000-pixel decode.
		/// </summary>
		static int DetermineSampleSizeByPreferredImageSize(int imageLongSideLength) {
			if (imageLongSideLength <= PreferredLongSideLength) {
				return 1;
			}

			int i = 1;
			for(int j = i * 2;  (imageLongSideLength / j) >= PreferredLongSideLength; j*=2) {
				i = j;
			}
			
			return i;
		}

		static int GetRotationDegrees(string filename) {
			//some pics will have an exit orientation, this is an easy way to rotate them
			int rotationDegrees = 0;
			using(var exif = new ExifInterface(filename)) {
				var exifOrientation = exif.GetAttributeInt(ExifInterface.TagOrientation, (int)Orientation.Normal);

				// A missing tag defaults to Normal, and flipped or transposed orientations fall
				// through to 0, so only pure rotations are applied.
				switch(exifOrientation) {
					case (int)Orientation.Rotate90:
						rotationDegrees = 90;
						break;
					case (int)Orientation.Rotate180:
						rotationDegrees = 180;
						break;
					case (int)Orientation.Rotate270:
						rotationDegrees = 270;
						break;
				}
			}
			
			return rotationDegrees;
		}

		/// <summary>
		/// Shrinks the bitmap so its long side is at most 960 pixels, compresses it as JPEG at
		/// quality 80 and returns the bytes; imageBitmap stays the caller's to dispose.
		/// </summary>
		public static byte[] ConvertToScaledJPEG(Bitmap imageBitmap) {
			int scaledWidth  = 0;
			int scaledHeight = 0;
			byte [] imageBytes = null;

			DetermineScaledSize(imageBitmap.Width, imageBitmap.Height,
				out scaledWidth, out scaledHeight);
			
			var scaledBitmap = Bitmap.CreateScaledBitmap(imageBitmap,
				scaledWidth, scaledHeight, false);
			// At the same size the platform hands back the caller's bitmap, which is not ours to dispose.
			using(scaledBitmap != imageBitmap ? scaledBitmap : null) {

				// using accepts null, so this check is what stops a failed scale from reaching the
				// logging below.
				if(scaledBitmap == null) {
					throw new Exception("Unable to scale photo");
				}

				ErrorHelper.LogErrorMessage("ConvertToScaledJPEG Success",
					"OriginalWidth="  + imageBitmap.Width,
					"OriginalHeight=" + imageBitmap.Height,
					"scaledWidth="  + scaledWidth,
					"scaledHeight=" + scaledHeight,
					"ResultWidth="  + scaledBitmap.Width,
					"ResultHeight=" + scaledBitmap.Height					
				);

				using(var stream = new MemoryStream()) {
					scaledBitmap.Compress(Bitmap.CompressFormat.Jpeg, JPEGQualityFactor, stream);
					
					imageBytes = stream.ToArray();
				}
			}
			
			return imageBytes;
		}

		/// <summary>
		/// Only the long side is pinned to 960, and the other side keeps the aspect ratio. For
		/// example, 3000 wide by 4000 high gives a scale of 960/4000 = 0.24, so 720 by 960. Square
		/// images take the width branch.
		/// </summary>
		static void DetermineScaledSize(int imageWidth, int imageHeight, out int scaledWidth, out int scaledHeight) {
			float scalePercentage = 1;
			scaledWidth  = imageWidth;
			scaledHeight = imageHeight;

			if(imageWidth <= MaxScaledImageSize  &&
			   imageHeight <= MaxScaledImageSize) {
				return;
			}

			if(imageHeight > imageWidth) {
				scaledHeight = PreferredLongSideLength;
				scalePercentage = MaxScaledImageSize / (float)imageHeight;
				scaledWidth = (int)Math.Round(scalePercentage * imageWidth);
			}
			else {
				scaledWidth = PreferredLongSideLength;
				scalePercentage = MaxScaledImageSize / (float)imageWidth;
				scaledHeight = (int)Math.Round(scalePercentage * imageHeight);
			}
		}
		
		/// <summary>
		/// The two MaxTextureSize tags come from static fields, so they hold whatever the latest
		/// read of MaxTextureSize stored.
		/// </summary>
		static string[] BuildExceptionTags(string operation, int maxImageSize, int imageLongSideLength,
			int sampleSize, int iSetting, int iPass) {

			return new string[] {
				"Operation:" + operation,
				"MaxTextureSize-System:" + _tagMaxTextureSizeSystem,
				"MaxTextureSize-App:" + _tagMaxTextureSizeApp,
				"maxImageSize:"         + maxImageSize.ToString(),
				"imageLongSideLength:"  + imageLongSideLength.ToString(),
				"sampleSize:"           + sampleSize.ToString(),
				"iSetting:"             + iSetting.ToString(),
				"iPass:"                + iPass.ToString(),
			};
		}
	}
}
