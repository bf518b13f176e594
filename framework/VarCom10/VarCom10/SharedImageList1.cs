using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ForwardSoftware.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// The image lists of the views (BaseImageListSmall: the images of the base actions), shared by all forms.
	/// </summary>
	public class SharedImageList1 : SharedImageLists
	{
		private static SharedImageList1 mShared;
		private ImageList mBaseImageListSmall;

		/// <summary>The number of images of BaseImageListSmall.</summary>
		public const int ImageCount = 128;

		public SharedImageList1()
		{
		}

		/// <summary>A simple 16x16 glyph for an image number: a coloured square with the number's dots.</summary>
		private static Image DrawGlyph(int index)
		{
			Bitmap bitmap = new Bitmap(16, 16);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.Clear(Color.Transparent);
				Color color = Color.FromArgb(255, 60 + (index * 53) % 180, 60 + (index * 97) % 180, 60 + (index * 31) % 180);
				using (SolidBrush brush = new SolidBrush(color))
					graphics.FillRectangle(brush, 2, 2, 12, 12);
				for (int dot = 0; dot < index % 9; dot++)
					bitmap.SetPixel(4 + (dot % 3) * 3, 4 + (dot / 3) * 3, Color.White);
			}
			return bitmap;
		}

		public SharedImageList1(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		/// <summary>The small images of the base actions.</summary>
		public override ImageList BaseImageListSmall
		{
			get
			{
				if (mBaseImageListSmall == null)
				{
					mBaseImageListSmall = new ImageList();
					mBaseImageListSmall.ImageSize = new Size(16, 16);
					mBaseImageListSmall.ColorDepth = ColorDepth.Depth32Bit;
					for (int index = 0; index < ImageCount; index++)
						mBaseImageListSmall.Images.Add(index + ".png", DrawGlyph(index));
				}
				return mBaseImageListSmall;
			}
		}

		/// <summary>The one instance that holds the shared lists.</summary>
		public override SharedImageLists GetSharedImageLists()
		{
			if (mShared == null)
				mShared = new SharedImageList1();
			return mShared;
		}
	}
}
