using System;
using BaseWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// The delivery address of an open item (where the goods of an invoice went) and its EC tax number.
	/// </summary>
	public class DeliveryAddress : StoreRecord, IDisposable
	{
		public PostalAddress PostalAddress = new PostalAddress();
		public string DeliveryEcTaxNumber = "";

		public DeliveryAddress()
		{
		}

		public DeliveryAddress(DeliveryAddress other)
		{
			if (other == null)
				return;
			PostalAddress = new PostalAddress(other.PostalAddress);
			DeliveryEcTaxNumber = other.DeliveryEcTaxNumber;
		}

		public void Dispose()
		{
		}
	}
}
