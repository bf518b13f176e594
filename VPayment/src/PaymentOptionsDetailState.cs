/*
 * Edits the payment options (an "as per open item" flag and three reason-list selections) for one
 * company, payment form type and country, on a detail frame that calls back into it. Initialize
 * hooks the frame to this state, builds one reason list shared by all three combo boxes, then
 * loads the stored options or creates new ones and gives them to the document controller. FillData
 * copies the options into the controls, RetrieveData copies edited controls back, and SaveImpl
 * commits them. Dispose releases the list and the options and unhooks the frame.
 */
using BaseWrapper;
using CashbookWrapper;
using NomledgerStringLists;
using NomledgerWrapper;
using VarCom10;

namespace VPayment
{
	public class PaymentOptionsDetailState : VDetailState<GeneratePaymentSession,EmptyData>
	{
		public PaymentOptionsDetailState( TVPaymentOptionsDetailFrame frame, GeneratePaymentController controller, DataSource<GeneratePaymentSession,EmptyData> __unnamed002 ) : base( controller,  __unnamed002 )
		{
			mFrame = frame;
			mController = controller;
			mOptionsBo = null;
			mRefusalReasonStringList = null;
		}


		/// <summary>
		/// Unhooking the frame matters because its event handlers forward to the state only while
		/// one is set, so later clicks cannot reach a disposed state.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) 
			{ 
				if( mRefusalReasonStringList != null )
					mRefusalReasonStringList.Dispose();
				mFrame.SetState( null );
				if( mOptionsBo != null )
				{
					mOptionsBo.Dispose();
					mOptionsBo = null;
				}
			}
			base.Dispose( disposing );
		} 


		public static string STATE_ID = "PaymentOptionsDetailState";


		public override VarCom10.TVTranslator GetTranslator()
		{
			return mFrame.DetailTranslator;
		}

		public override void FillData()
		{
			VarCom10.Guard lock1 = null;

			// The guard is disposed in the finally block, so it is released even if a control
			// setter or the error handler throws.
			lock1 = new Guard ( mDocumentController );
			try
			{
				// With no options loaded, all three combo boxes are set to -1 (no selection) and
				// the checkbox is unchecked.
				if( mOptionsBo == null )
				{
					mFrame.AsPerOpenItemVCheckBox.Checked = false;
					mFrame.Line1VComboBox.SelectedIndex = -1;
					mFrame.Line2nVComboBox.SelectedIndex = -1;
					mFrame.NoteOnRemittanceAdviceVComboBox.SelectedIndex = -1;
				}
				else
				{
					mFrame.AsPerOpenItemVCheckBox.Checked = mOptionsBo.GetAsPerOpenItem();
					if( mOptionsBo.HasLine1() )
					{
						try
						{
							mFrame.Line1VComboBox.SelectedIndex = mRefusalReasonStringList.GetIndex( new RefusalReason( mOptionsBo.GetLine1() ) );
						}
						catch( BaseWrapper.InternalException Ex )
						{
							GeneralExceptionHandler( Ex );
							// A stored value that GetIndex cannot map falls back to index 0.
							// RetrieveData treats index 0 as no value, so after an edit that value
							// is cleared.
							mFrame.Line1VComboBox.SelectedIndex = 0;
						}
					}
					else
						mFrame.Line1VComboBox.SelectedIndex = -1;

					if( mOptionsBo.HasLine2n() )
					{
						try
						{
							mFrame.Line2nVComboBox.SelectedIndex = mRefusalReasonStringList.GetIndex( new RefusalReason( mOptionsBo.GetLine2n() ) );
						}
						catch( BaseWrapper.InternalException Ex )
						{
							GeneralExceptionHandler( Ex );
							mFrame.Line2nVComboBox.SelectedIndex = 0;
						}
					}
					else
						mFrame.Line2nVComboBox.SelectedIndex = -1;

					if( mOptionsBo.HasNoteOnRemittanceAdvice() )
					{
						try
						{
							mFrame.NoteOnRemittanceAdviceVComboBox.SelectedIndex = mRefusalReasonStringList.GetIndex( new RefusalReason( mOptionsBo.GetNoteOnRemittanceAdvice() ) );
						}
						catch( BaseWrapper.InternalException Ex )
						{
							GeneralExceptionHandler( Ex );
							mFrame.NoteOnRemittanceAdviceVComboBox.SelectedIndex = 0;
						}
					}
					else
						mFrame.NoteOnRemittanceAdviceVComboBox.SelectedIndex = -1;
				}
				AsPerOpenItemVCheckBoxClick();
			}
			finally
			{
				lock1.Dispose();
			}
		}


		public override void RetrieveData()
		{
			int ItemIndex = 0;
			// Nothing is written back unless mChanged is set.
			if( ! (mChanged ) )
				return;
			mOptionsBo.SetAsPerOpenItem( mFrame.AsPerOpenItemVCheckBox.Checked );
			// Only an index above 0 counts as a choice. For example, index 3 stores the list
			// object at 3, while 0 or -1 clears the line.
			if( mFrame.Line1VComboBox.SelectedIndex > 0 )
			{
				ItemIndex = mFrame.Line1VComboBox.SelectedIndex;
				mOptionsBo.SetLine1( mRefusalReasonStringList.GetObject( ref ItemIndex) );
			}
			else
				mOptionsBo.ClearLine1();			
			if( mFrame.Line2nVComboBox.SelectedIndex > 0 )
			{
				ItemIndex = mFrame.Line2nVComboBox.SelectedIndex;
				mOptionsBo.SetLine2n( mRefusalReasonStringList.GetObject( ref ItemIndex) );
			}
			else
				mOptionsBo.ClearLine2n();			
			if( mFrame.NoteOnRemittanceAdviceVComboBox.SelectedIndex > 0 )
			{
				ItemIndex = mFrame.NoteOnRemittanceAdviceVComboBox.SelectedIndex;
				mOptionsBo.SetNoteOnRemittanceAdvice( mRefusalReasonStringList.GetObject( ref ItemIndex) );
			}
			else
				mOptionsBo.ClearNoteOnRemittanceAdvice();			
		}


		public override void Initialize()
		{
			PaymentOptions temp = null;

			// Registering first lets the frame's change and click handlers reach this state.
			mFrame.SetState( this );
			if( mRefusalReasonStringList != null )
				mRefusalReasonStringList.Dispose();
			// One list instance feeds all three combo boxes, so the old list is disposed before it
			// is replaced.
			mRefusalReasonStringList = new RefusalReasonStringList( mController.GetStateHelper().GetCompanyShort(), RefusalTypeEnum.Nomledger, true );
			mFrame.Line1VComboBox.VItems = mRefusalReasonStringList;
			mFrame.Line1VComboBox.SelectedIndex = 0;
			mFrame.Line2nVComboBox.VItems = mRefusalReasonStringList;
			mFrame.Line2nVComboBox.SelectedIndex = 0;
			mFrame.NoteOnRemittanceAdviceVComboBox.VItems = mRefusalReasonStringList;
			mFrame.NoteOnRemittanceAdviceVComboBox.SelectedIndex = 0;
			if( mOptionsBo != null )
				mOptionsBo.Dispose();
			temp = PaymentOptions.GetPaymentOptions( mController.GetStateHelper().GetCompanyShort(), mController.GetPaymentBaseFromType().GetGeneratePaymentFormType(), mController.GetPaymentBaseFromType().GetPaymentCountry() );
			// A null result means nothing is stored for this company, form type and country. The
			// new object is given the same form type and country that were used for the lookup.
			if( temp == null )
			{
				mOptionsBo = new PaymentOptions();
				mOptionsBo.SetGeneratePaymentFormType( mController.GetPaymentBaseFromType().GetGeneratePaymentFormType() );
				mOptionsBo.SetPaymentCountry( mController.GetPaymentBaseFromType().GetPaymentCountry() );
			}
			else
				mOptionsBo = temp;
			
			// The document controller receives the options before FillData and UpdateActions run.
			mDocumentController.SetBoInterface( mOptionsBo );
			FillData();
			mDocumentController.UpdateActions();
		}

		public override string GetId()
		{
			return STATE_ID;	
		}

		/// <summary>The options are stored on their own under the company (not through the session list).</summary>
		public override void SaveImpl()
		{
			mOptionsBo.Commit( mController.GetStateHelper().GetCompanyShort() );
		}

		public void AsPerOpenItemVCheckBoxClick()
		{
			mFrame.Line2nVComboBox.Enabled = !mFrame.AsPerOpenItemVCheckBox.Checked;
		}

		private TVPaymentOptionsDetailFrame mFrame = null;
		private GeneratePaymentController mController = null;
		private PaymentOptions mOptionsBo = null;
		private RefusalReasonStringList mRefusalReasonStringList = null;
	}
}
