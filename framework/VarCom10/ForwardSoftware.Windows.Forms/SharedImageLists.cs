using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ForwardSoftware.Windows.Forms
{
	/// <summary>
	/// The base of the components that hold image lists the forms share: a form takes its own copy of a shared
	/// list (NewImageList).
	/// </summary>
	public class SharedImageLists : Component
	{
		public SharedImageLists()
		{
		}

		public SharedImageLists(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		/// <summary>The small images of the base actions (empty here; the shared instance fills them).</summary>
		public virtual ImageList BaseImageListSmall
		{
			get { return null; }
		}

		/// <summary>The instance that holds the shared lists.</summary>
		public virtual SharedImageLists GetSharedImageLists()
		{
			return this;
		}

		/// <summary>A new image list with the images of a shared one, owned by the container.</summary>
		public ImageList NewImageList(IContainer container, ImageList shared)
		{
			ImageList list = container != null ? new ImageList(container) : new ImageList();
			if (shared != null)
			{
				list.ImageSize = shared.ImageSize;
				list.ColorDepth = shared.ColorDepth;
				foreach (Image image in shared.Images)
					list.Images.Add(image);
			}
			return list;
		}
	}
}
