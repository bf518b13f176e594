/*
 * Lets a user pick a costing group for one company in an edit panel, and keeps that group with its
 * Code shown as the panel text. The constructor wires the panel's exit and button events to
 * Search. Search either clears the group when the text was emptied, or opens the hierarchy
 * selection dialog, loads the picked group by object ID and raises OnBoChange. Search skips the
 * dialog while the company is new, so SetCompanyShort has to supply one first.
 */
using System;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


using BaseWrapper;
using VWE.Framework.Base;
using VarCom10;
using CostingStringLists;
using BasicCostingWrapper;
using VFrameworkComponents;


namespace CostingEditDialogs
{
	public class CostingGroupField : TVEditPanel
	{
		public event EventHandler OnBoChange;

		private TSelectCCHierarchyForm mDialog;
		private CostingGroup mCostingGroup;
		private CompanyShort mCompanyShort;
		private bool mIsGroup;
		private bool mGroupsOnly;
		private HierarchyTypeEnum mHierarchyTypeEnum;



		public CostingGroupField()
		{
			InitializeComponent();
			// Runtime objects are only created outside the designer. DisposeInternals applies the
			// same test, so at design time it does not touch fields that stay null.
			if( !DesignMode && !NetHelpers.Designing() ) {
				if( Priravio.Instance().IsWritingTranslation() ) {
					mDialog = new TSelectCCHierarchyForm();
				}
				OnPanelExit += VEditExit;
				OnButtonClick += VButtonClick;
				mCostingGroup = new CostingGroup();

				mDialog = new TSelectCCHierarchyForm();
				mCompanyShort = new CompanyShort();
				mIsGroup = false;
				mGroupsOnly = false;
				mHierarchyTypeEnum = HierarchyTypeEnum.CostCentre;
			} 
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				try
				{
					// The finally disposes the base panel even when releasing the internals
					// throws.
					DisposeInternals();
				} 
				finally
				{
					base.Dispose( true );
				} // end try
			}
			else {
				base.Dispose( false );
			}
		}
		private void DisposeInternals()
		{
			if( !DesignMode && !NetHelpers.Designing() ) {
				if( mCompanyShort is IDisposable ) {
					((IDisposable)mCompanyShort).Dispose();
				}
				if( mCostingGroup is IDisposable ) {
					((IDisposable)mCostingGroup).Dispose();
				}
				if( mDialog != null ) {
					mDialog.Dispose();
				}
			}

		}


		public CostingGroup GetCostingGroup()
		{
			return mCostingGroup;
		}
		public void SetCostingGroup( CostingGroup g )
		{
			// The field keeps the instance built by the copy constructor rather than g itself.
			// OnBoChange is not raised here.
			CostingGroup dum = new CostingGroup( g );
			mCostingGroup = dum;

			Text = dum.Code;
		}


		public String GetOidCostingGroup()
		{
			return mCostingGroup.ObjectID;
		}
		public void SetOidCostingGroup( String s )
		{
			// A null or empty ID only clears the text; the held group stays as it was.
			if( string.IsNullOrEmpty( s ) ) {
				Text = "";
			}
			else {
				try {

					CostingGroup dum = new CostingGroup( CostingGroup.GetCostingGroup( s ) );
					mCostingGroup = dum;

					Text = dum.Code;
				}
				catch( VException e ) {

					// If loading fails, the error is shown and the previous group and text stay.
					TVMessageForm.ShowException( e );
				} // end try
			} // end if
		}
	

		public void SetCompanyShort( CompanyShort c )
		{
			mCompanyShort = new CompanyShort( c );
			// Changing company clears the shown text but keeps the held group object.
			Text = "";
		}


		public CompanyShort GetCompanyShort()
		{
			return mCompanyShort;
		}


		public void SetIsGroup( bool isGroup )
		{
			mIsGroup = isGroup;
		}


		public bool IsGroup()
		{
			return mIsGroup;
		}


		public void SetGroupsOnly( bool groupsOnly )
		{
			mGroupsOnly = groupsOnly;
		}


		public bool GetGroupsOnly()
		{
			return mGroupsOnly;
		}


		public void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CostingGroupField";
			this.ResumeLayout( false );
			this.PerformLayout();
		}


		protected void raise_OnBoChange( Object value0, EventArgs value1 )
		{
			EventHandler d = OnBoChange;
			if( d != null ) {
				d( value0, value1 );
			}
		}


		/// <summary>
		/// With mustShow false and an empty text, the group is reset to a new one. OnBoChange fires
		/// only if the old group was not new, so clearing an already empty field raises nothing.
		/// mIsGroup is passed by reference, so the dialog may update it.
		/// </summary>
		private void Search( bool mustShow )
		{
			bool ok = true;
			string oid = null;

			if( string.IsNullOrEmpty( Text ) && !mustShow ) {

				bool sendEvent = !mCostingGroup.IsNew();
				mCostingGroup = new CostingGroup();
				if( sendEvent ) {
					raise_OnBoChange( this, new EventArgs() );
				}
			}
			else {

				oid = null;
				if( !mCompanyShort.IsNew() ) {

					bool b = mDialog.GetSingleSelection( ref oid, ref mIsGroup, mCompanyShort, mHierarchyTypeEnum, mGroupsOnly );
					if( b == ok ) {

						// Picking the group already held neither reloads it nor raises an event.
						if( mCostingGroup.ObjectID != oid ) {

							try {
								CostingGroup dum = new CostingGroup( CostingGroup.GetCostingGroup( oid ) );
								mCostingGroup = dum;

								Text = dum.Code;

								raise_OnBoChange( this, new EventArgs() );

							}
							catch( VException e ) {

								TVMessageForm.ShowException( e );
							}
						} // end if
					} // end if
				}
			} // end if

			// The text is always set back to the held group's Code, so typed text that did not
			// lead to a loaded group is replaced.
			Text = mCostingGroup.Code;
		}


		private void VEditExit( Object Sender )
		{
			// Only an edited field is resolved on exit.
			if( IsChanged() ) {
				Search( false );
			}
		}


		private void VButtonClick( Object Sender )
		{
			// The button opens the dialog even when the text is empty.
			Search( true );
		}
	}
}
