/*
 * List state for generated payments: Initialize binds the frame and grid to this state, loads the
 * items or refills them, hands the document controller the selected item, then refreshes the
 * toolbar actions through the controller.
 */
using CashbookWrapper;
using VarCom10;
using VCashbookStringLists;

namespace VPayment {
	public class GeneratePaymentListState: VNewListState<CashbookWrapper.GeneratePayment, VarCom10.EmptyData> {
		public static string STATE_ID = "GeneratePaymentListState";
		
		private TVGeneratePaymentListFrame mFrame;
		private GeneratePaymentController mController;
	
		public override TVTranslator GetTranslator() {
			return mFrame.Translator;
		}
	
		public override void Initialize() {
			mFrame.SetState( this );
			mGrid.SetState( this );
            // A null mBos means nothing has been loaded yet, so Load runs; otherwise the existing
            // items are only refilled into the grid.
            if (mBos == null)
            {
                this.Load();
            }
            else
            {
                this.FillData();
            }
			// With no valid selection, position -1 marks "nothing selected" and the document
			// controller gets an empty interface instead of an item.
			if( !IsValid() ) {
				mPos = -1; 
				mDocumentController.SetBoInterface( new BaseWrapper.EmptyBoInterface() );
			}
			else {
				mDocumentController.SetBoInterface( GetSelected() );
			}
			mController.UpdateActions();
		}
	
		public override void FillData() {
			// Editor mode is turned off before the validity check, so it ends up off even when
			// there is nothing to fill.
			mGrid.EditorMode = false;
			if( !IsValid() ) 
				return;
			using(Guard guard = new Guard( mDocumentController )) {
			}
		}
	
		public override void RetrieveData() {
		}
	
		public override string GetId() {
			return STATE_ID;
		}
	
		/// <summary>
		/// Each action's Enabled flag is recomputed from the controller, so this must be called
		/// again whenever selection or data changes.
		/// </summary>
		public override void UpdateActions() {
			mFrame.NewAction.Enabled = mController.IsCreateable();
			mFrame.DeleteAction.Enabled = mController.IsDeleteable();
			mFrame.DetailAction.Enabled = mController.IsStateEnabled( StateNavigation.NEXT_STATE );
		}
	}
}
