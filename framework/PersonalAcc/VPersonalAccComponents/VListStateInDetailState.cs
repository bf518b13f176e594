using System;
using System.Collections.Generic;
using NomledgerHelpers;
using VarCom10;

namespace VPersonalAccComponents
{
	/// <summary>
	/// A list state shown inside a detail state's page (e.g. the bank accounts of a payment session): it lists
	/// objects of the parent's object (GetBos), in the grid of its frame (the frame's GetGrid), and its changes
	/// count as changes of the parent's page, which saves them with its object.
	/// </summary>
	public class VListStateInDetailState<T, P, F> : VListState<T, EmptyData>
	{
		protected F mFrame;
		protected P mBo;
		protected VListStateInDetailStateParentInterface<P> mParent;
		protected VAccountingStateHelper mStateHelper = new VAccountingStateHelper();

		public VListStateInDetailState(F frame, VDocumentController controller, VListStateInDetailStateParentInterface<P> parent)
			: base((VStateGrid)typeof(F).GetMethod("GetGrid").Invoke(frame, null), controller)
		{
			mFrame = frame;
			mParent = parent;
			System.Reflection.MethodInfo setState = typeof(F).GetMethod("SetState");
			if (setState != null && setState.GetParameters().Length == 1 && setState.GetParameters()[0].ParameterType.IsAssignableFrom(GetType()))
				setState.Invoke(frame, new object[] { this });
		}

		/// <summary>The frame's translator (its GetTranslator), else the parent's.</summary>
		public override TVTranslator GetTranslator()
		{
			System.Reflection.MethodInfo getTranslator = typeof(F).GetMethod("GetTranslator", Type.EmptyTypes);
			TVTranslator translator = getTranslator == null ? null : getTranslator.Invoke(mFrame, null) as TVTranslator;
			VState parent = mParent as VState;
			return translator ?? (parent == null ? null : parent.GetTranslator());
		}

		/// <summary>Takes the parent's object and the company; the parent fills the list (FillAndEnable) when its page is filled.</summary>
		public override void Initialize()
		{
			mBo = mParent.GetBo();
			mStateHelper.SetCompanyShort(mDocumentController.GetCurrentCompany());
			SetLoaded(false);
		}

		/// <summary>Loads and shows the list with every row filled, and enables the frame.</summary>
		public void FillAndEnable()
		{
			mBo = mParent.GetBo();
			Load();
			UpdateActions();
		}

		/// <summary>A new row joins the parent's list; the parent's page is then changed.</summary>
		public override void DoCreate()
		{
			base.DoCreate();
			EnableSave();
		}

		/// <summary>The list is part of the parent's object: it is stored when the parent's page is saved.</summary>
		public override void SaveImpl()
		{
		}

		/// <summary>A deleted row leaves the parent's list; the parent's page is then changed.</summary>
		public override void DoDelete()
		{
			base.DoDelete();
			EnableSave();
		}

		/// <summary>A change of the list is a change of the parent's page.</summary>
		public override void EnableSave()
		{
			VState parent = mParent as VState;
			if (parent != null && !mDocumentController.IsInUpdate())
				parent.EnableSave();
		}

		public override bool IsCompanySelectable()
		{
			return false;
		}
	}
}
