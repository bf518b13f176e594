/*
 * Keeps a list of company contacts in sync with a grid, one contact per row. FillData writes the
 * contact at mPos into columns 0–9 and RetrieveData reads them back, turning form of address and
 * contact type to and from text through the controller's enum string lists. Initialize attaches
 * the state to the frame and grid before Load, and Dispose detaches them again. Cells can only be
 * edited while mGridEditable is set, and SetGridEditable also switches the new and delete actions.
 */
using System.Collections.Generic;
using BaseWrapper;
using PersonnelCompassignmentWrapper;
using VarCom10;

namespace VCompanyFoundation
{
	public class CompanyFoundationContactListState : VListState<CompanyContact, EmptyData>
	{
		
		/// <summary>
		/// Frame that owns the grid, the translator and the new/delete actions.
		/// </summary>
		private TVCompanyFoundationContactListFrame mFrame;
		
		private CompanyContact mContact;
		
		private List<CompanyContact> mContacts;
		
		private DataSource<CompanyContact, EmptyData> mDataSource;
		
		private CompanyFoundationController mController;
		
		/// <summary>
		/// Stays false until SetGridEditable is called, so every cell starts read-only.
		/// </summary>
		private bool mGridEditable;
		
		/// <summary>
		/// Returned by GetId.
		/// </summary>
		public static string STATE_ID = "CompanyFoundationContactListState";

		public CompanyFoundationContactListState(TVCompanyFoundationContactListFrame frame, CompanyFoundationController controller, CompanyFoundationContactListState parent)
			: base(controller)
		{
			mFrame = frame;
			mController = controller;
			mGrid = frame.Grid;
			// Starts as an empty list, so GetBos never returns null before SetBos is called.
			mContacts = new List<CompanyContact>();
		}
		
		private void ReleaseMembers()
		{
			// Undoes the SetState calls made in Initialize.
			mFrame.SetState(null);
			mGrid.SetState(null);
		}
		
	
		public virtual void SetBos(List<CompanyContact> contacts)
		{
			// Stores the caller's list reference in place of the current one.
			mContacts = contacts;
		}
		
		public override void EnableSave()
		{
			// Forwards to the controller's current state and the base only when that state is not
			// already saveable; otherwise nothing happens.
			if (!this.GetController().GetCurrentState().IsSaveable())
			{
				this.GetController().GetCurrentState().EnableSave();
				base.EnableSave();
			}
		}
		
		public List<CompanyContact> GetmBos()
		{
			// Steps mPos over every row so RetrieveData writes each grid row back into its contact
			// before the list is returned; mPos is set back to the selected row afterwards.
			int selectedPos = mPos;
			for (mPos = 0; mPos < mBos.Count; mPos++)
			{
				// A temporary contact is created and disposed for each row.
				using (CompanyContact contact = new CompanyContact())
				{
					RetrieveData();
					contact.Assign((BWBoInterface)mBos[mPos]);
				}
			}
			mPos = selectedPos;
			return mBos;
		}
		
		public override void Initialize()
		{
			mFrame.SetState(this);
			mGrid.SetState(this);
			Load();
			this.mController.UpdateActions();
			// When Load leaves no valid selection, mPos becomes -1.
			if (!IsValid())
			{
				mPos = -1;
			}
		}
		
		public override void FillData()
		{
			// Editor mode is turned off before cells are written, and also when the method returns
			// early.
			mGrid.EditorMode = false;			
			if (!IsValid())
			{
				return;
			}
			using (new Guard(this.mDocumentController))
			{
				CompanyContact selected = GetSelected();
				// Column layout is form of address, person, city, phone, fax, email, profession,
				// last contact date, comment and contact type; RetrieveData reads the same
				// indexes.
				mGrid.SetCellValue(0, this.mPos, this.mController.GetFormOfAddressEnumStringList().GetString(selected.GetContactFormOfAddress()));
				mGrid.SetCellValue(1, this.mPos, selected.GetContact().GetContactPerson());
				mGrid.SetCellValue(2, this.mPos, selected.GetContact().GetCity());
				mGrid.SetCellValue(3, this.mPos, selected.GetContact().GetPhone());
				mGrid.SetCellValue(4, this.mPos, selected.GetContact().GetFax());
				mGrid.SetCellValue(5, this.mPos, selected.GetContact().GetEmail());
				mGrid.SetCellValue(6, this.mPos, selected.GetContact().GetProfession());
				mGrid.SetCellValue(7, this.mPos, selected.GetContact().GetDateOfLastContact());
				mGrid.SetCellValue(8, this.mPos, selected.GetContact().GetComment());
				mGrid.SetCellValue(9, this.mPos, this.mController.GetTypeOfContactEnumStringList().GetString(selected.GetTypeOfContact()));
			}
		}
		
		public override void RetrieveData()
		{
			mGrid.EditorMode = false;
			if (!IsValid())
			{
				return;
			}
			using (new Guard(this.mDocumentController))
			{
				CompanyContact selected = GetSelected();
				// Setters go to a new Contact built from the selected one, which SetContact hands
				// back to the selected contact at the end.
				using (PersonnelWrapper.Contact contact = new PersonnelWrapper.Contact(selected.GetContact()))
				{
					selected.SetContactFormOfAddress(this.mController.GetFormOfAddressEnumStringList().GetEnum(mGrid.GetCellValueAsString(0, this.mPos)));
					contact.SetContactPerson(mGrid.GetCellValueAsString(1, this.mPos));
					contact.SetCity(mGrid.GetCellValueAsString(2, this.mPos));
					contact.SetPhone(mGrid.GetCellValueAsString(3, this.mPos));
					contact.SetFax(mGrid.GetCellValueAsString(4, this.mPos));
					contact.SetEmail(mGrid.GetCellValueAsString(5, this.mPos));
					contact.SetProfession(mGrid.GetCellValueAsString(6, this.mPos));
					// Column 7 is read as a date, matching the date formatter from
					// GridGetCellFormatter.
					contact.SetDateOfLastContact(mGrid.GetCellValueAsVDate(7, this.mPos));
					contact.SetComment(mGrid.GetCellValueAsString(8, this.mPos));
					selected.SetTypeOfContact(this.mController.GetTypeOfContactEnumStringList().GetEnum(mGrid.GetCellValueAsString(9, this.mPos)));
					selected.SetContact(contact);
				}
			}
		}
		
		public override string GetId()
		{
			return STATE_ID;
		}
		
		public override bool GridIsCellEditable(int column, int row)
		{
			bool editable;
			// Rows that fail IsValid are never editable, whatever mGridEditable says.
			if (IsValid(row))
			{
				editable = this.mGridEditable;
			}
			else
			{
				editable = false;
			}
			return editable;
		}
		
		public override VCellFormatter GridGetCellFormatter(int col, int row)
		{
			// Only column 7 gets a formatter; for every other column the grid receives null.
			if (col == 7)
			{
				return new VDateCellFormatter();
			}
			return null;
		}
		
		public override bool IsCompanySelectable()
		{
			return false;
		}
		
		public override bool IsCreateable()
		{
			return false;
		}
		
		public override TVTranslator GetTranslator()
		{
			return mFrame.VTranslator1;
		}
		
		public override List<CompanyContact> GetBos()
		{
			return mContacts;
		}

		public override bool GridSetSelected(int pos)
		{
			// Selection only records the row; no data is filled or retrieved here.
			this.mPos = pos;
			return true;
		}
		
		public override void Delete()
		{
			base.Delete();
			// After a delete, the current state is marked saveable.
			EnableSave();
		}
		
		public override void CheckAndSetState()
		{
		}
		
		public override bool FillAfterCreate()
		{
			return true;
		}
		
		public void SetGridEditable(bool v)
		{
			this.mGridEditable = v;
			// The grid is refreshed so it asks GridIsCellEditable again with the new flag.
			mGrid.Refresh();
			this.mFrame.DeleteAction.Enabled = this.mGridEditable;
			this.mFrame.NewAction.Enabled = this.mGridEditable;
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// finally makes sure base disposal runs even if detaching the frame or grid
				// throws.
				try
				{
					ReleaseMembers();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
