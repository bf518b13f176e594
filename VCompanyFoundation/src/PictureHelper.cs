using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace VCompanyFoundation
{
	/// <summary>Converts a company logo between its stored bytes and an image.</summary>
	public static class PictureHelper
	{
		/// <summary>The image of the bytes; null without bytes.</summary>
		public static Image ConvertOctetSeq(byte[] octets)
		{
			if (octets == null || octets.Length == 0)
				return null;
			using (MemoryStream stream = new MemoryStream(octets))
				return new Bitmap(Image.FromStream(stream));
		}

		/// <summary>Writes the image as PNG into the stream; nothing without an image.</summary>
		public static void ConvertPicture(Image image, Stream stream)
		{
			if (image != null)
				image.Save(stream, ImageFormat.Png);
		}
	}
}
