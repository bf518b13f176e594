/*
 * Shows the nominal ledger adjustment transactions of a personal account as a read-only list grid
 * and keeps the frame's actions in step with it. Initialize attaches the frame, builds a fresh
 * print helper, reloads the rows and restores the previously selected row. FillData then writes
 * the selected adjustment into the grid's columns, and GridGetFormat picks money or quantity
 * formatting for each column. Selection, printing, the detail action and next-state navigation all
 * depend on there being at least one row and a valid position.
 */
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VarCom10;
// *CODEGEN_PARAMS*
// I,VIAAdjustmentsListFrame,AdjustmentsListFrame,LIST_STATE
// O,EMPTY_DATA
// OA-,USING-EMPTY
namespace VInvoiceAllocation{
// STATE<
public partial class AdjustmentsListState : VListState<PersonalAccountAdjustmentTransaction,EmptyData>{

	private TVAdjustmentsListFrame mFrame=null;
	private VDocumentController mController=null;
	private InvoiceAllocationDetailState mParent=null;

	private DataSource<InvoiceAllocation,InvoiceAllocationData> mDataSource=null;

	private InvoiceAllocation mBo=null;

	private readonly List<InvoiceAllocationOpenItem> mOpenItems=new List<InvoiceAllocationOpenItem>();

	private VPrintHelper mPrintHelper=null;

	private TTntStringList mTranslatableStrings=null;

	public static string STATE_ID="AdjustmentsListState";

	// *PROTECTED*
	public override TVTranslator GetTranslator(){
		TVTranslator translator=mFrame.VTranslator1;
		return translator;
	}
	public override void NotSaved(){

	}

	// *PROTECTED*
	public override void Initialize(){
		mFrame.SetState(this);

		// The old print helper is disposed before a new one is made, so calling Initialize again
		// does not keep two helpers alive.
		if(mPrintHelper!=null) {mPrintHelper.Dispose();mPrintHelper=null;}
		mPrintHelper=new VPrintHelper(this,mDocumentController);
		SetPrintHelper(mPrintHelper);

		// -2 marks that no rows existed before Load, and is distinct from the -1 used below for no
		// selection.
		int restorePos=-2;
		if(mBos!=null && mBos.Count>0){
			restorePos=mPos;
		}
		Load();
		// The old position is restored, and its grid cell selected, only when rows existed; if
		// IsValid then fails, mPos is reset to -1.
		if(restorePos!=-2){
			mPos=restorePos;
			using(new Guard(mDocumentController)){
				mGrid.SelectCellAt(0,mPos);
			}
		}

		if(!IsValid()){
			mPos=-1;
		}

		mController.UpdateActions();
	}

	public override void FillData(){
		if(!IsValid()){return;}

		String accountCodes=null;
		using(new Guard(mDocumentController)){
			PersonalAccountAdjustmentTransaction selectedAdjustment=GetSelected();
			NominalLedgerEntry personalAccEntry=selectedAdjustment.GetPersonalAccountEntry();
			List<NominalLedgerEntry> entries=selectedAdjustment.GetEntries();

			if(entries!=null){

				bool abort=false;
				String quantityUnitCode=null;
				VFixed quantity=new VFixed();
				try{
					// The loop starts at index 1, so entry 0 adds neither quantity nor account
					// code. Quantities are summed only over entries whose account has a quantity:
					// the first unit seen fixes quantityUnitCode, same-unit entries add up (2 kg
					// plus 3 kg gives 5 kg), and a different non-empty unit sets abort.
					for(int i=1;i<entries.Count;i++){
						NominalLedgerEntry entry=entries[i];
						String thisQuantityUnitCode=null;
						if(entry.GetAccount().HasQuantity()){
							thisQuantityUnitCode=entry.GetAccount().GetQuantity().GetQuantityUnit().Code;
							if(String.IsNullOrEmpty(quantityUnitCode)){
								quantityUnitCode=thisQuantityUnitCode;
								quantity=new VFixed(entry.GetQuantity());
							}
							else if(quantityUnitCode.Equals(thisQuantityUnitCode)){
								quantity=quantity + entry.GetQuantity();
							}
							else if(!String.IsNullOrEmpty(thisQuantityUnitCode)){
								abort=true;
							}
						}

						// This builds a comma-separated list of account codes, for example "4000,
						// 4010"; with fewer than two entries accountCodes stays null.
						if(i!=1){accountCodes+=", ";}
						accountCodes+=entry.GetAccount().GetCode().ToString();
					}

					// With mixed units no total is shown: the quantity cell is blanked and the
					// unit cell gets the first translatable string.
					if(abort){
						mGrid.SetCellValue(5,mPos,"");
						mGrid.SetCellValue(6,mPos,mTranslatableStrings.Strings[0]);
					}
					else{
						mGrid.SetCellValue(5,mPos,quantity);
						mGrid.SetCellValue(6,mPos,quantityUnitCode);
					}
				}
				finally{
					// The running VFixed total is disposed even if writing to the grid throws.
					quantity.Dispose();
				}
			}
			VarCom10.NetHelpers.delVec(ref entries);

			mGrid.SetCellValue(0,mPos,accountCodes);

			// Only one amount column is filled: column 4 for a debit and column 3 for a credit,
			// depending on which side the personal account entry is on.
			if(personalAccEntry.IsDebit()){
				mGrid.SetCellValue(4,mPos,personalAccEntry.GetDebit());
			}
			else{
				mGrid.SetCellValue(3,mPos,personalAccEntry.GetCredit());
			}

			mGrid.SetCellValue(7,mPos,personalAccEntry.GetDescription().ToString());

			mGrid.SetCellValue(1,mPos,selectedAdjustment.GetNominalTransactionBase().GetReferenceNumber().ToString());
			mGrid.SetCellValue(2,mPos,selectedAdjustment.GetNominalTransactionBase().GetSequenceNumber().ToString());
		}
	}

	// *PROTECTED*
	public override void RetrieveData(){
	}

	// *PROTECTED*
	public override String GetId(){
		return STATE_ID;
	}

	public override void UpdateActions(){
		if(mBos!=null){mFrame.DetailAction.Enabled=(mBos.Count>0);}
		else{mFrame.DetailAction.Enabled=false;}
	}

	public override Boolean ShouldSetBoInterface(){
		Boolean result=false;
		return result;
	}

	public override void GridGetFormat(int column,int row,ref VFormatType Format,ref int decimalPlaces){
		PersonalAccountAdjustmentTransaction personalAccAdjustment=null;
		NominalTransactionBase nomLedgerTransaction=null;

		Format=VFormatType.NONE;
		// Rows that are not valid keep the format NONE.
		if(IsValid(row)){
			personalAccAdjustment=GetPos(row);

			if(column==3 || column==4){
				nomLedgerTransaction=personalAccAdjustment.GetNominalTransactionBase();
				Format=VFormatType.MONEY;
				// Money columns use the foreign currency's decimal places when a rate exists,
				// otherwise the base currency's. DecimalPlaces is the power of ten of the smallest
				// unit (-2 for cents), so it is negated; a positive power gives 0 places.
				if(nomLedgerTransaction.HasForeignCurrencyRate()){
					decimalPlaces=-nomLedgerTransaction.GetForeignCurrencyRate().GetCurrency().DecimalPlaces;
				}
				else {
					decimalPlaces=-personalAccAdjustment.GetBaseCurrency().DecimalPlaces;
				}
				if(decimalPlaces<0){decimalPlaces=0;}
			}
			else if(column==5){
				Format=VFormatType.MONEY;

				decimalPlaces=0;
				if(personalAccAdjustment.GetPersonalAccountEntry().GetAccount().HasQuantity()){
					Format=VFormatType.MONEY;
					decimalPlaces=personalAccAdjustment.GetPersonalAccountEntry().GetAccount().GetQuantity().GetQuantityUnit().DecimalPlaces;
				}
			}
		}
	}


	public override Boolean GridIsCellEditable(int column,int row){
		Boolean result=false;
		return result;
	}

	public override Boolean IsPrintable(){
		// Printing needs a valid selected adjustment that is not new. GetPrintCallback relies on
		// this, since it prints the selected adjustment's nominal transaction as an invoice
		// report.
		Boolean result=(IsValid() && !(GetSelected().IsNew()));
		return result;
	}

	public override VPrintCallback GetPrintCallback(){
		VPrintCallback callback=GetSelected().GetNominalTransactionBase().Print(PrintDocumentTypeEnum.REPORT_INVOICE,ReportExportFormatEnum.MENU);
		return callback;
	}

	public override Boolean SetSelected(int pos){
		// Reselecting the current row succeeds without touching the grid; with no rows, nothing
		// can be selected.
		if(pos==mPos){return true;}
		if(mBos==null || mBos.Count<=0){return false;}

		using(new Guard(mDocumentController)){
			mPos=pos;
			mGrid.SelectRow(mPos);
			// SetCurrentAdjustment runs after mPos and the grid row are updated, and the actions
			// are refreshed last so they see the new selection.
			SetCurrentAdjustment();
			mDocumentController.UpdateActions();

			return (true);
		}
	}

	// *PUBLIC*
	public Boolean IsRateChangeAble(InvoiceAllocationOpenItem openItem){
		// The rate can change only if all three checks pass. When the type is known, the open
		// item's currency must differ from that of the first item in mPROpenItems, so that list
		// must then be non-empty. It must also differ from the parent's base currency, and the
		// exchange rate must not be negotiated.
		Boolean result=(true);
		if(!mDataSource.GetSelectedData().mTypeUnkown){
			if(openItem.GetOriginalCurrency().IsEqual(mDataSource.GetSelectedData().mPROpenItems[0].GetOriginalCurrency())){
				result = false;
			}
		}
		if(result){
			if(openItem.GetOriginalCurrency().IsEqual(mParent.GetBaseCurrency())){
				result = false;
			}
		}
		if(result){
			if(mDataSource.GetSelectedData().mIsNegotiatedExchangeRate){
				result = false;
			}
		}
		return result;
	}

	public override Boolean IsStateEnabled(int stateId){
		if(stateId==StateNavigation.NEXT_STATE){
			return (mBos!=null && mBos.Count>0);
		}
		return base.IsStateEnabled(stateId);
	}

	public override void ClearBos(){
		base.ClearBos();

	}

	private void ClearWindowComponents(){
		mOpenItems.Clear();

		if(mTranslatableStrings!=null) {
			mTranslatableStrings.Dispose();
		}
	}

	protected override void Dispose(bool disposing){
		if(disposing){
			// The clearing runs inside try so that the base class is still disposed if it throws.
			try{ClearWindowComponents();}finally{base.Dispose(true);}
		}
		else{
			base.Dispose(false);
		}
	}

	// *PICNEW*
	// *CODEGEN*
} // end of AdjustmentsListState


// *UOW START*
// *UOW END*

} // end of namespace VInvoiceAllocation
