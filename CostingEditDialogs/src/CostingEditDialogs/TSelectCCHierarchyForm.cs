/*
 * Lets the user choose cost centres, cost types or cost units, or groups of them, either from a
 * hierarchy tree loaded one level at a time or from a flat grid of the company's items not yet
 * used. A Show...Form or GetSingle... method sets mType, mCompany, the mode flags and the caller's
 * used lists, reads the hierarchies, and adds one root per hierarchy with a "Dummy" placeholder.
 * Expanding a node swaps the placeholder for its entries, which are shared through the mEntries
 * map. Clicking a node image toggles its check by image index. OK copies checked nodes or selected
 * rows into the result lists or mSelectedOid, which callers read after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using VarCom10;

using Burkovsky.Controls;
using CostingStringLists;
using BaseWrapper;
using BasicCostingWrapper;

namespace CostingEditDialogs
{
	public partial class TSelectCCHierarchyForm : VarCom10.TVForm
	{
		
		public VarCom10.TVPanel Panel1;
		public System.Windows.Forms.TreeView TreeView1;
		public VarCom10.VGrid VGrid1;
		public VarCom10.TVPanel Panel2;
		public System.Windows.Forms.Button Cancel_Button;
		public System.Windows.Forms.Button OkButton;
		public System.Windows.Forms.Button BitBtnReload;
		public VarCom10.TVPanel NormalVPanel;
		public VarCom10.TVLabel Label1;
		public VarCom10.TVLabel VLabel1;
		public VarCom10.TVLabel VLabel2;
		public VarCom10.TVRadioButton VRadioButton1;
		public VarCom10.TVRadioButton VRadioButton2;
		public VarCom10.TVPanel SingleSelectionVPanel;
		public VarCom10.TVPanel FilterVPanel;
		public VarCom10.TVLabel VLabel4;
		public VarCom10.TVLabel VLabel5;
		public VarCom10.TVEdit CodeVEdit;
		public VarCom10.TVEdit SubcodeVEdit;
		public VarCom10.TVTranslator VTranslator1;
		public System.Windows.Forms.ContextMenuStrip PopupMenu2;
		public System.Windows.Forms.ToolStripMenuItem Allesaufklappen1;
		public System.Windows.Forms.ToolStripMenuItem Alleszuklappen1;
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction ActionReload;
		public VarCom10.VDataGridEditColumn codecol;
		public VarCom10.VDataGridEditColumn subcodecol;
		public VarCom10.VDataGridEditColumn descriptioncol;

        /// <summary>
        /// Work list that each tree-mode OK clears and refills with the Tags of checked nodes; the
        /// Contains test keeps each Tag in it at most once.
        /// </summary>
        public readonly System.Collections.Generic.List<Object> mResSet = new System.Collections.Generic.List<Object>();

		/// <summary>
		/// Depth-first search that returns true as soon as this node or any loaded descendant is
		/// checked. FoundSelectedNodes uses it to enable OK. A "Dummy" placeholder child is never
		/// checked, so children that are not loaded yet never count.
		/// </summary>
		public bool CheckRecursive(System.Windows.Forms.TreeNode treeNode)
		{
			if (treeNode.Checked)
			{
				return true;
			}

			foreach (System.Windows.Forms.TreeNode childNode in treeNode.Nodes)
			{
				if (CheckRecursive(childNode))
				{
					return true;
				}
			}

			return false;
		}

        /// <summary>
        /// Walks the whole loaded subtree and adds the Tag of each checked node of the wanted kind:
        /// items when mGroupsOnly is false, groups when it is true. Roots count as groups because
        /// their Tag is a CostingHierarchy, and OkButtonClick skips those later. Only nodes that
        /// exist are visited, so in tree mode with mSyncro OkButtonClick expands everything first.
        /// </summary>
        public void mResSetAddRecursive(System.Windows.Forms.TreeNode treeNode)
        {
            bool isGroup = false;
            if (treeNode.Tag is HierarchyEntry)
            {
                isGroup = ((HierarchyEntry)treeNode.Tag).IsGroup;
            }
            isGroup = ((treeNode.Tag is CostingHierarchy) || isGroup);

            if (!mGroupsOnly)
            {
                if (!isGroup && treeNode.Checked && !mResSet.Contains(treeNode.Tag))
                {
                    mResSet.Add(treeNode.Tag);
                }
            }
            else
            {
                if (isGroup && treeNode.Checked && !mResSet.Contains(treeNode.Tag))
                {
                    mResSet.Add(treeNode.Tag);
                }
            }

            foreach (System.Windows.Forms.TreeNode childNode in treeNode.Nodes)
            {
                mResSetAddRecursive(childNode);
            }
        }

		/// <summary>
		/// Manages the "Dummy" placeholder that gives a node an expand sign before its children are
		/// loaded. With b false, a leading placeholder is removed together with all other children.
		/// With b true and hasEntries false, a placeholder is put in first position unless one is
		/// already there. With b true and hasEntries true nothing changes. The return value is b in
		/// every case.
		/// </summary>
		public bool HasChildren(System.Windows.Forms.TreeNode node, bool b, bool hasEntries)
		{	

			if (b == false)
			{
				if (node.Nodes.Count >= 1 && (node.Nodes[0].Text == "Dummy"))
				{
					node.Nodes.Clear();
					return false;
				}
			}
			else
			{
				if (!hasEntries)
				{
					if (node.Nodes.Count > 0)
					{
						if (node.Nodes[0].Text != "Dummy")
						{
							node.Nodes.Insert(0, "Dummy");
						}
					}
					else
					{
						node.Nodes.Insert(0, "Dummy");
					}

					return b;
				}
			}
			return b;
		}

		/// <summary>
		/// Removes the placeholder only when it is the first child; real children stay.
		/// </summary>
		public void RemoveDummy(System.Windows.Forms.TreeNode node)
		{
			if (node.Nodes.Count > 0)
			{
				if (node.Nodes[0].Text == "Dummy")
				{
					node.Nodes.RemoveAt(0);
				}
			}
		}



		/// <summary>
		/// The fields are reset before InitializeComponent. At design time the constructor stops
		/// right after the controls are built, so every runtime member below stays null there.
		/// </summary>
		public TSelectCCHierarchyForm() : base()
		{
			
			mSelectedCostCentreBases = null;
			mSelectedCostTypeBases = null;
			mSelectedCostUnits = null;
			
			mSelectedCostCentreGroups = null;
			mSelectedCostUnitGroups = null;
			mSelectedCostTypeGroups = null;
			mEntries = null;
			mOidLastGroup = "";
			mOidLastHierarchy = "";

			mGroupsOnly = false;
			mSyncro = false;
			mShowOnlyFolders = false;
			mGroupSelected = false;
			mTreeViewAlreadyPrepared = false;
			mFormulaResult = false;
            mWithoutOrder = false;

			try
			{
				InitializeComponent();

				if (DesignMode)
					return;
				if (VarCom10.NetHelpers.Designing())
					return;

				
				mCostTypeBaseFilter = null;

				Label1.Text = ""; 

				mTexts = new TTntStringList();

				mHierarchyGroups = null;

				mShownCostCentreBases = null;
				mShownCostTypeBases = null;
				mShownCostUnits = null;
				
				mDummyCostTypeBaseFilter = new CostTypeBaseFilter();


				// The order of these Adds fixes the indices in mTexts.Strings that the other
				// methods read. Indices 0, 1 and 4 are the used-count formats for centres, types
				// and units; 2, 3 and 5 are the item captions; 6 to 8 are the flat-view labels for
				// centres, units and types; 9 to 11 are the group captions.
				mTexts.Add("{0} von {1} Kostenstellen werden bereits benutzt.");
				mTexts.Add("{0} von {1} Kostenarten werden bereits benutzt.");
				mTexts.Add("Auswahl Kostenstellen");
				mTexts.Add("Auswahl Kostenarten");
				mTexts.Add("{0} von {1} Kostenträgern werden bereits benutzt.");
				mTexts.Add("Auswahl Kostenträger");
				mTexts.Add("Flache Kostenstellenstruktur");
				mTexts.Add("Flache Kostenträgerstruktur");
				mTexts.Add("Flache Kostenartenstruktur");
				mTexts.Add("Auswahl Kostenstellengruppen");
				mTexts.Add("Auswahl Kostenträgergruppen");
				mTexts.Add("Auswahl Kostenartengruppen");

				VTranslator1.Register(mTexts, "Hierarchieauswahl");


				mSingleSelection = false;
				
				Label1.Visible = true;
				// FormShow rebuilds the height from this designed value on every Shown.
				mInitialHeight = Height;

				// OK starts disabled; it is enabled when a node is checked or when the tree or
				// grid gets focus.
				OkButton.Enabled = false;
				mOpenGroups = new System.Collections.Generic.List<Object>();

				mCTBTypeStringList = new CTBTypeStringListActual(true);
				VTranslator1.Register(mCTBTypeStringList, "CTBTypStringList");
				
				mCCBTypeStringList = new CCBTypeStringList();
				VTranslator1.Register(mCCBTypeStringList, "CCBTypStringList");
				
				mKtrTypeStringList = new CostingStringLists.KtrTypStringList();
				VTranslator1.Register(mKtrTypeStringList, "KtrTypeStringList");
				
				GuiHelper.TranslateComponent(this);
				Init();
				
				
			}
			catch
			{
				// A partly built form is disposed before the exception is rethrown to whoever
				// constructs it.
				base.Dispose(true);
				throw;
			}
			
		}

		/// <summary>
		/// Runs on every Shown, after a Show method has set the mode. It fits the view switch, the
		/// height, the subcode column, the grid's context menu and the focus to that mode.
		/// </summary>
		private void FormShow(object sender, System.EventArgs e)
		{
			if (mGroupsOnly)
			{
				// Groups can be chosen only in the tree, so tree view is marked and both radio
				// buttons are hidden.
				VRadioButton1.Checked = true;
				VRadioButton1.Visible = false;
				VRadioButton2.Visible = false;
			}
			else
			{
				VRadioButton1.Visible = true;
				VRadioButton2.Visible = true;
			}

			// The form grows from its designed height by the height of each visible bottom panel (48
			// for the normal panel, 44 for the filter panel), so a reused form keeps its size.
			Height = mInitialHeight;
			if (NormalVPanel.Visible)
			{
				Height = NormalVPanel.Height + Height;
			}
			if (FilterVPanel.Visible)
			{
				Height = FilterVPanel.Height + Height;
			}

			if (mType != HierarchyTypeEnum.CostType)
			{
				// Column 1 holds the subcode, which only LoadAllCostTypes fills; the other loaders
				// write an empty string there.
				VGrid1.HideColumn(1);
			}
			else
			{
				VGrid1.UnHideColumn(1);
			}

			if (VGrid1.MultiSelect)
			{
				VGrid1.ContextMenuStrip = PopupMenu2;
			}
			else
			{
				VGrid1.ContextMenuStrip = null;
			}

			// Focusing the grid raises its Enter event, wired to TreeView1_Enter, which enables OK
			// and preselects rows.
			if (VGrid1.Visible && VGrid1.CanFocus)
			{
				VGrid1.Focus();
			}
		}

		/// <summary>
		/// Reload clears the opened-group list and the entry map so that nodes are rebuilt from
		/// freshly read entries. It returns to the flat grid when flat view was on or no hierarchy
		/// exists.
		/// </summary>
		private void ActionReloadExecute(object sender, System.EventArgs e)
		{
			using (VarCom10.VWaitCursor waitCursor = new VarCom10.VWaitCursor())
			{
				if (mOpenGroups != null)
				{
					mOpenGroups.Clear();
				}
				if (mEntries != null)
				{
					mEntries.Clear();
				}
				ReadHierarchies();
				ShowHierarchies();

				if (VRadioButton2.Checked || TreeView1.Nodes.Count == 0)
				{
					VRadioButton2.Checked = true;
					// The Click handler is called directly because it is what refills the grid;
					// setting Checked in code is not a click.
					VRadioButton2Click(sender, e);
				}
			}
		}

		private void Alleszuklappen1Click(object sender, System.EventArgs e)
		{
			TreeView1.CollapseAll();
		}

		private void Allesaufklappen1Click(object sender, System.EventArgs e)
		{
			TreeView1.BeginUpdate();
			TreeView1.ExpandAll();
			TreeView1.EndUpdate();
		}

		private void Allesauswhlen1Click(object sender, System.EventArgs e)
		{
			VGrid1.SelectRows(0, VGrid1.RowCount);
		}

		/// <summary>
		/// Switches to the flat grid: it empties the grid, hides the tree and, unless groups are
		/// wanted, reloads every unused item of mType. The grid's Enter handler enables OK again.
		/// </summary>
		private void VRadioButton2Click(object sender, System.EventArgs e)
		{
			VGrid1.Empty();
			OkButton.Enabled = false;
			TreeView1.Visible = false;
			VGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			VGrid1.Visible = true;
			if (!mGroupsOnly)
			{
				LoadAllItems();
			}
		}

		/// <summary>
		/// Switches to the tree. The tree is rebuilt from mCostingHierarchies only while
		/// mTreeViewAlreadyPrepared is false, so a node preselected by SetItemVisible survives the
		/// switch. A rebuild first clears the map and the opened-group list.
		/// </summary>
		private void VRadioButton1Click(object sender, System.EventArgs e)
		{
			VGrid1.Empty();
			OkButton.Enabled = false;
			VGrid1.Dock = System.Windows.Forms.DockStyle.None;
			VGrid1.Visible = false;
			TreeView1.Visible = true;
			if (!mTreeViewAlreadyPrepared && mCostingHierarchies != null)
			{
				if (mOpenGroups != null)
				{
					mOpenGroups.Clear();
				}
				if (mEntries != null)
				{
					mEntries.Clear();
				}
				ShowHierarchies();
			}
		}

		/// <summary>
		/// Fills the results from the view that is showing. In multi selection, grid mode copies
		/// each row that IsRowSelected reports, and tree mode collects checked nodes through
		/// mResSetAddRecursive. In single selection only one oid and its group flag are stored.
		/// OkButton carries DialogResult.OK, so the dialog closes after this handler.
		/// </summary>
		private void OkButtonClick(object sender, System.EventArgs e)
		{
			bool treeMode = VRadioButton1.Checked;

			using (VarCom10.VWaitCursor waitCursor = new VarCom10.VWaitCursor())
			{
				// New lists on every OK, so a second confirmation does not add to the first
				// result.
				mSelectedCostCentreBases = new System.Collections.Generic.List<TinyCostCentre>();
				mSelectedCostTypeBases = new System.Collections.Generic.List<CostTypeBase>();
				mSelectedCostUnits = new System.Collections.Generic.List<TinyCostUnit>();
				mSelectedCostCentreGroups = new System.Collections.Generic.List<CostingGroup>();
				mSelectedCostUnitGroups = new System.Collections.Generic.List<CostingGroup>();
				mSelectedCostTypeGroups = new System.Collections.Generic.List<CostingGroup>();

				// With mSyncro, groups load already checked from the caller's data. Expanding
				// everything creates the deeper groups that were never opened, so their
				// pre-checked nodes are collected too.
				if (treeMode && mSyncro)
				{
					TreeView1.BeginUpdate();
					TreeView1.ExpandAll();
					TreeView1.EndUpdate();
				}

				if (!mSingleSelection)
				{
					if (mType == HierarchyTypeEnum.CostCentre)
					{
						if (!treeMode)
						{
							for (int i = 0; i < mShownCostCentreBases.Count; i++)
							{
								// Each data index i is mapped to its grid row through
								// DataToCellRowIndex before the selection test.
								if (IsRowSelected(VGrid1.DataToCellRowIndex(i)))
								{
									mSelectedCostCentreBases.Add(new TinyCostCentre(mShownCostCentreBases[i]));
								}
							}
						}
						else
						{
							mResSet.Clear();
							foreach (System.Windows.Forms.TreeNode node in TreeView1.Nodes)
							{
								mResSetAddRecursive(node);
							}
							for (int i = 0; i < mResSet.Count; i++)
							{
								// In groups-only mode hierarchy roots land in mResSet as groups,
								// but they are not costing groups, so they are skipped.
								if (mResSet[i] is CostingHierarchy)
									continue;

								HierarchyEntry entry = (HierarchyEntry)mResSet[i];
								if (!mGroupsOnly)
								{
									mSelectedCostCentreBases.Add(new TinyCostCentre(entry.HierarchyItem.TinyCostCentre));
								}
								else
								{
									mSelectedCostCentreGroups.Add(new CostingGroup(entry.HierarchyGroup.CostingGroupObject));
								}
							}
						}
					}

					if (mType == HierarchyTypeEnum.CostType)
					{
						if (!treeMode)
						{
							for (int i = 0; i < mShownCostTypeBases.Count; i++)
							{
								if (IsRowSelected(VGrid1.DataToCellRowIndex(i)))
								{
									mSelectedCostTypeBases.Add(new CostTypeBase(mShownCostTypeBases[i]));
								}
							}
						}
						else
						{
							mResSet.Clear();
							foreach (System.Windows.Forms.TreeNode node in TreeView1.Nodes)
							{
								mResSetAddRecursive(node);
							}
							for (int i = 0; i < mResSet.Count; i++)
							{
								if (mResSet[i] is CostingHierarchy)
									continue;

								HierarchyEntry entry = (HierarchyEntry)mResSet[i];
								if (!mGroupsOnly)
								{
									mSelectedCostTypeBases.Add(new CostTypeBase(entry.HierarchyItem.CostTypeBaseShort.GetCostTypeBase()));
								}
								else
								{
									mSelectedCostTypeGroups.Add(new CostingGroup(entry.HierarchyGroup.CostingGroupObject));
								}
							}
						}
					}

					if (mType == HierarchyTypeEnum.CostUnit)
					{
						if (!treeMode)
						{
							for (int i = 0; i < mShownCostUnits.Count; i++)
							{
								if (IsRowSelected(VGrid1.DataToCellRowIndex(i)))
								{
									mSelectedCostUnits.Add(new TinyCostUnit(mShownCostUnits[i]));
								}
							}
						}
						else
						{
							mResSet.Clear();
							foreach (System.Windows.Forms.TreeNode node in TreeView1.Nodes)
							{
								mResSetAddRecursive(node);
							}
							for (int i = 0; i < mResSet.Count; i++)
							{
								if (mResSet[i] is CostingHierarchy)
									continue;

								HierarchyEntry entry = (HierarchyEntry)mResSet[i];
								if (!mGroupsOnly)
								{
									mSelectedCostUnits.Add(new TinyCostUnit(entry.HierarchyItem.TinyCostUnit));
								}
								else
								{
									mSelectedCostUnitGroups.Add(new CostingGroup(entry.HierarchyGroup.CostingGroupObject));
								}
							}
						}
					}
				}
				else if (treeMode)
				{
					// Only a node holding a HierarchyEntry gives a result. For a group its oid and
					// its hierarchy oid are returned; for an item only the item oid is returned.
					if (TreeView1.SelectedNode != null && TreeView1.SelectedNode.Tag is HierarchyEntry)
					{
						System.Windows.Forms.TreeNode selectedNode = TreeView1.SelectedNode;
						HierarchyEntry entry = (HierarchyEntry)selectedNode.Tag;
						if (entry.IsGroup)
						{
							mGroupSelected = true;
							HierarchyGroup group = new HierarchyGroup(entry.HierarchyGroup);
							mSelectedOid = group.ObjectID;
							mSelectedHierarchyOid = group.CostingGroupObject.OidHierarchy;
						}
						else
						{
							mGroupSelected = false;
							mSelectedOid = entry.HierarchyItem.ObjectID;
						}
					}
					else
					{
						// With no node or a hierarchy root selected, the result is an empty group selection.
						mGroupSelected = true;
						mSelectedOid = "";
						mSelectedHierarchyOid = "";
					}
				}
				else
				{
					// In the grid the first selected row in data order wins. If no row is
					// selected, mSelectedOid keeps its earlier value.
					mGroupSelected = false;

					if (mType == HierarchyTypeEnum.CostCentre)
					{
						for (int i = 0; i < mShownCostCentreBases.Count; i++)
						{
							if (IsRowSelected(VGrid1.DataToCellRowIndex(i)))
							{
								// Cost centres and cost units give their own oid field; cost types
								// give ObjectID.
								mSelectedOid = mShownCostCentreBases[i].OidCostCentre;
								break;
							}
						}
					}

					if (mType == HierarchyTypeEnum.CostType)
					{
						for (int i = 0; i < mShownCostTypeBases.Count; i++)
						{
							if (IsRowSelected(VGrid1.DataToCellRowIndex(i)))
							{
								mSelectedOid = mShownCostTypeBases[i].ObjectID;
								break;
							}
						}
					}

					if (mType == HierarchyTypeEnum.CostUnit)
					{
						for (int i = 0; i < mShownCostUnits.Count; i++)
						{
							if (IsRowSelected(VGrid1.DataToCellRowIndex(i)))
							{
								mSelectedOid = mShownCostUnits[i].OidCostUnit;
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Acts like OK only while OK is enabled. Setting DialogResult closes the modal dialog
		/// after the result has been stored.
		/// </summary>
		private void VGrid1DblClick(object sender, System.EventArgs e)
		{
			if (OkButton.Enabled)
			{
				OkButtonClick(sender, e);
				DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}

		private void VGrid1CanEditCell(object sender, int ACol, int ARow, ref bool CanEdit)
		{
			// No cell can ever be edited; the grid is used only to select rows.
			CanEdit = false;
		}

		/// <summary>
		/// Only a click on a node's image toggles its check; any other click just refreshes the OK
		/// state. In single selection a new check clears every other check. In multi selection the
		/// node's children are loaded first, as if it were expanded, so that CheckNode can cascade
		/// to them.
		/// </summary>
		private void TreeView1MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			System.Windows.Forms.TreeViewHitTestInfo hitInfo = TreeView1.HitTest(e.Location);
			if (hitInfo == null)
				return;

			if (hitInfo.Location == System.Windows.Forms.TreeViewHitTestLocations.Image)
			{
				TreeView1.SelectedNode = hitInfo.Node;
				if (mSingleSelection)
				{
					CheckNode(hitInfo.Node);
					if (hitInfo.Node.Checked)
					{
						foreach (System.Windows.Forms.TreeNode node in TreeView1.Nodes)
						{
							UncheckAllNodesExceptForSelected(node);
						}
					}
				}
				else
				{
					TreeView1Expanding(sender, new System.Windows.Forms.TreeViewCancelEventArgs(hitInfo.Node, false, System.Windows.Forms.TreeViewAction.ByMouse));
					CheckNode(hitInfo.Node);
				}
			}
			// Recomputed after each click, so OK follows whether any node is checked.
			OkButton.Enabled = FoundSelectedNodes();
		}

		/// <summary>
		/// Before collapsing, a non-root node gets image 0 or 1 according to its check state, which
		/// is the pair CheckNode toggles. Roots, at level 0, keep image 8.
		/// </summary>
		private void TreeView1Collapsing(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			if (e.Node.Level > 0)
			{
				if (!e.Node.Checked)
				{
					e.Node.ImageIndex = 0;
					e.Node.SelectedImageIndex = 0;
				}
				else
				{
					e.Node.ImageIndex = 1;
					e.Node.SelectedImageIndex = 1;
				}
			}
		}

		private void TSelectCCHierarchyForm_Load(object sender, System.EventArgs e)
		{
			// Takes its icon from the application's first open form.
			Icon = System.Windows.Forms.Application.OpenForms[0].Icon;
		}

		/// <summary>
		/// Wired to the Enter events of both the tree and the grid. It enables OK. In multi
		/// selection it selects every grid row. In single selection it selects row 0, unless the
		/// shown list of mType is null or empty, in which case OK is disabled again.
		/// </summary>
		private void TreeView1_Enter(object sender, System.EventArgs e)
		{
			OkButton.Enabled = true;
			if (!mSingleSelection)
			{
				VGrid1.SelectAll();
				return;
			}

			if (mType == HierarchyTypeEnum.CostCentre)
			{
				if (mShownCostCentreBases == null || mShownCostCentreBases.Count == 0)
				{
					OkButton.Enabled = false;
					return;
				}
			}
			if (mType == HierarchyTypeEnum.CostType)
			{
				if (mShownCostTypeBases == null || mShownCostTypeBases.Count == 0)
				{
					OkButton.Enabled = false;
					return;
				}
			}
			if (mType == HierarchyTypeEnum.CostUnit)
			{
				if (mShownCostUnits == null || mShownCostUnits.Count == 0)
				{
					OkButton.Enabled = false;
					return;
				}
			}
			VGrid1.SelectRow(0);
		}

		private void ReadHierarchies()
		{
			// Loads the hierarchies of mType for mCompany, so both must be set before the call;
			// ShowHierarchies reads the result.
			mCostingHierarchies = CostingHierarchy.GetCostingHierarchies(mType, mCompany.ObjectID);
			OkButton.Enabled = FoundSelectedNodes();
		}

		/// <summary>
		/// Adds under parentNode the entries whose parent is parentGroup in oidHierarchy. Items
		/// become leaves with the text "code - description" (for cost types "account code - code -
		/// description") and are skipped when only folders are shown. Groups get a placeholder so
		/// they can be expanded later. Each node's Tag is the map's shared entry.
		/// </summary>
		private void BuildHierarchyTree(System.Windows.Forms.TreeNode parentNode, HierarchyGroup parentGroup, string oidHierarchy)
		{
			System.Collections.Generic.List<HierarchyEntry> entries = HierarchyEntry.GetHierarchyEntriesForParent(parentGroup.ObjectID, oidHierarchy);

			if (mShowOnlyFolders)
			{
				HasChildren(parentNode, false, false);
				for (int i = 0; i < entries.Count; i++)
				{
					if (entries[i].IsGroup)
					{
						HasChildren(parentNode, true, true);
						break;
					}
				}
			}
			else
			{
				HasChildren(parentNode, entries.Count > 0, entries.Count > 0);
			}

			for (int i = 0; i < entries.Count; i++)
			{
				if (!entries[i].IsGroup)
				{
					if (!mShowOnlyFolders)
					{
						HierarchyItem item = entries[i].HierarchyItem;
						HierarchyTypeEnum itemType = item.Type;
						string text = null;
						if (itemType == HierarchyTypeEnum.CostCentre)
						{
							text = item.TinyCostCentre.Code + " - " + item.TinyCostCentre.Description;
						}
						else if (itemType == HierarchyTypeEnum.CostType)
						{
							text = item.CostTypeBaseShort.Account.Code + " - " + item.CostTypeBaseShort.Code + " - " + item.CostTypeBaseShort.Description.GetString();
						}
						else if (itemType == HierarchyTypeEnum.CostUnit)
						{
							text = item.TinyCostUnit.Code + " - " + item.TinyCostUnit.Description;
						}

						System.Windows.Forms.TreeNode itemNode = parentNode.Nodes.Add(text);
						// An item gets image 7 when used, 4 when free, and 6 in groups-only mode.
						// CheckNode does not toggle 6 or 7, so used items and items shown next to
						// groups can never be checked.
						if (ItemIsAlreadyUsed(item) && !mGroupsOnly)
						{
							itemNode.ImageIndex = 7;
						}
						else if (!mGroupsOnly)
						{
							itemNode.ImageIndex = 4;
						}
						else
						{
							itemNode.ImageIndex = 6;
						}
						itemNode.SelectedImageIndex = itemNode.ImageIndex;
						itemNode.Tag = InsertEntryIntoMap(entries[i]);
					}
				}
				else
				{
					HierarchyGroup group = entries[i].HierarchyGroup;
					System.Windows.Forms.TreeNode groupNode = parentNode.Nodes.Add(group.Code + " - " + group.Description.GetString());
					// With mSyncro, a group starts checked with image 1 when it directly holds a
					// used item or is in the caller's group list.
					if (mSyncro && (GroupHasSelectedEntries(oidHierarchy, group.ObjectID) || IsInAlreadyExistsCostingGroups(group.CostingGroupObject)))
					{
						groupNode.Checked = true;
						groupNode.ImageIndex = 1;
						groupNode.SelectedImageIndex = 1;
					}
					else
					{
						groupNode.ImageIndex = 0;
						groupNode.SelectedImageIndex = 0;
					}

					HasChildren(groupNode, true, false);

					mHierarchyGroups.Add(new HierarchyGroup(group));
					groupNode.Tag = InsertEntryIntoMap(entries[i]);
				}
			}

			// The nodes hold the map's copies rather than these entries, so they do not depend on
			// this list.
			VarCom10.NetHelpers.delVec<HierarchyEntry>(ref entries);
		}

		/// <summary>
		/// Rebuilds only the roots: one node per hierarchy with its code, image 8 and a
		/// placeholder, so nothing deeper exists until a root is expanded. mHierarchyGroups is
		/// emptied because groups are added to it again as they load. ReadHierarchies must have run
		/// first.
		/// </summary>
		private void ShowHierarchies()
		{
			using (VarCom10.VWaitCursor waitCursor = new VarCom10.VWaitCursor())
			{
				TreeView1.Nodes.Clear();
				if (mHierarchyGroups == null)
				{
					mHierarchyGroups = new System.Collections.Generic.List<HierarchyGroup>();
				}
				mHierarchyGroups.Clear();

				for (int i = 0; i < mCostingHierarchies.Count; i++)
				{
					System.Windows.Forms.TreeNode node = TreeView1.Nodes.Add(System.Convert.ToString(mCostingHierarchies[i].Code));
					node.TreeView.ShowPlusMinus = true;
					node.Tag = mCostingHierarchies[i];
					node.ImageIndex = 8;
					node.SelectedImageIndex = 8;
					HasChildren(node, true, false);
				}
			}
		}

		/// <summary>
		/// Looks only at the group's direct item children, not at items in its subgroups. It
		/// returns true on the first used one.
		/// </summary>
		private bool GroupHasSelectedEntries(string OidHierarchy, string OidGroup)
		{
			System.Collections.Generic.List<HierarchyEntry> entries = HierarchyEntry.GetHierarchyEntriesForParent(OidGroup, OidHierarchy);
			for (int i = 0; i < entries.Count; i++)
			{
				if (!entries[i].IsGroup && ItemIsAlreadyUsed(entries[i].HierarchyItem))
				{
					return true;
				}
			}
			return false;
		}

		private bool GroupHasSubGroups(string OidHierarchy, string OidGroup)
		{
			System.Collections.Generic.List<HierarchyEntry> entries = HierarchyEntry.GetHierarchyEntriesForParent(OidGroup, OidHierarchy);
			bool hasSubGroups = false;
			for (int i = 0; i < entries.Count; i++)
			{
				if (entries[i].IsGroup)
				{
					hasSubGroups = true;
					break;
				}
			}
			VarCom10.NetHelpers.delVec<HierarchyEntry>(ref entries);
			return hasSubGroups;
		}

		/// <summary>
		/// Loads the children of a hierarchy root or group the first time it is expanded (while its
		/// placeholder is still there) and remembers the group as opened.
		/// </summary>
		private void TreeView1Expanding(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			System.Windows.Forms.TreeNode node = e.Node;
			// A node without a leading placeholder is either already loaded or has no children, so
			// nothing happens.
			if (node.Nodes.Count == 0 || node.Nodes[0].Text != "Dummy")
				return;
			// For a root, an empty group stands for the top level, and the hierarchy comes from
			// the root's Tag. Item nodes are ignored.
			HierarchyGroup group = new HierarchyGroup();
			string oidHierarchy;
			if (node.Tag is CostingHierarchy)
			{
				oidHierarchy = ((CostingHierarchy)node.Tag).ObjectID;
			}
			else
			{
				HierarchyEntry entry = node.Tag as HierarchyEntry;
				if (entry == null || !entry.IsGroup)
					return;
				group = entry.HierarchyGroup;
				oidHierarchy = group.CostingGroupObject.OidHierarchy;
			}
			using (VarCom10.VWaitCursor waitCursor = new VarCom10.VWaitCursor())
			{
				TreeView1.BeginUpdate();
				RemoveDummy(node);
				BuildHierarchyTree(node, group, oidHierarchy);
				TreeView1.EndUpdate();
			}
			mOidLastGroup = group.ObjectID;
			mOidLastHierarchy = oidHierarchy;
			if (!mOpenGroups.Contains(node.Tag))
				mOpenGroups.Add(node.Tag);
		}

		/// <summary>
		/// An item counts as used when the caller's list of the current type holds it (compared by
		/// ObjectID). A null list means nothing is used.
		/// </summary>
		private bool ItemIsAlreadyUsed(HierarchyItem item)
		{
			if (mType == HierarchyTypeEnum.CostCentre)
				return mAlreadyUsedCostCentreBases != null && mAlreadyUsedCostCentreBases.Exists(cc => cc.ObjectID == item.ObjectID);
			if (mType == HierarchyTypeEnum.CostType)
				return mAlreadyUsedCostTypeBases != null && mAlreadyUsedCostTypeBases.Exists(ct => ct.ObjectID == item.ObjectID);
			if (mType == HierarchyTypeEnum.CostUnit)
				return mAlreadyUsedCostUnits != null && mAlreadyUsedCostUnits.Exists(cu => cu.ObjectID == item.ObjectID);
			return false;
		}

		/// <summary>
		/// Selects the caller's group list that belongs to mType; each list is matched by ObjectID.
		/// </summary>
		private bool IsInAlreadyExistsCostingGroups(CostingGroup cg)
		{
			if (mType == HierarchyTypeEnum.CostCentre)
				return IsInAlreadyUsedCostCentreGroups(cg);
			if (mType == HierarchyTypeEnum.CostType)
				return IsInAlreadyUsedCostTypeGroups(cg);
			if (mType == HierarchyTypeEnum.CostUnit)
				return IsInAlreadyUsedCostUnitGroups(cg);
			return false;
		}

		/// <summary>
		/// Lists every loaded node in pre-order, each parent before its subtree. For example, roots
		/// A with children B and C, followed by root D, give A, B, C, D.
		/// </summary>
		private static System.Collections.Generic.List<System.Windows.Forms.TreeNode> GetAllNodes(System.Windows.Forms.TreeNodeCollection nodes)
		{
			System.Collections.Generic.List<System.Windows.Forms.TreeNode> result = new System.Collections.Generic.List<System.Windows.Forms.TreeNode>();
			foreach (System.Windows.Forms.TreeNode node in nodes)
			{
				result.Add(node);
				result.AddRange(GetAllNodes(node.Nodes));
			}
			return result;
		}

		/// <summary>
		/// Writes one grid row (code, subcode, description, type); the emptied grid holds row 0.
		/// </summary>
		private void AddGridRow(int row, string code, string subcode, string description, string type)
		{
			// Rows after the first are appended, so callers write rows 0, 1, 2 and so on in order
			// after VGrid1.Empty.
			if (row > 0)
				VGrid1.AppendRow();
			VGrid1.SetCellValue(0, row, code);
			VGrid1.SetCellValue(1, row, subcode);
			VGrid1.SetCellValue(2, row, description);
			VGrid1.SetCellValue(3, row, type);
		}

		/// <summary>
		/// Lists the company's cost centres that the caller does not use yet; the label tells how
		/// many of all are used.
		/// </summary>
		private void LoadAllCostCentres()
		{
			CostCentreBaseFilter filter = new CostCentreBaseFilter();
			filter.OidCompany = mCompany.ObjectID;
			System.Collections.Generic.List<TinyCostCentre> all = TinyCostCentre.GetTinyCostCentresWithFilter(filter);
			// A cost centre is shown when the used list is null or has no entry with its oid. For
			// example, 10 cost centres with 3 used give 7 rows, and the label is formatted with 3
			// and 10.
			mShownCostCentreBases = all.FindAll(cc => mAlreadyUsedCostCentreBases == null || !mAlreadyUsedCostCentreBases.Exists(used => used.ObjectID == cc.OidCostCentre));
			VGrid1.Empty();
			for (int i = 0; i < mShownCostCentreBases.Count; i++)
				AddGridRow(i, mShownCostCentreBases[i].Code, "", mShownCostCentreBases[i].Description, mCCBTypeStringList.GetString(mShownCostCentreBases[i].Type));
			Label1.Text = string.Format(mTexts.Strings[0], all.Count - mShownCostCentreBases.Count, all.Count);
		}

		/// <summary>
		/// Lists the company's cost types that pass the caller's filter (single selection only; all
		/// of them otherwise) and are not used yet.
		/// </summary>
		private void LoadAllCostTypes()
		{
			// The caller's filter applies only in single selection; otherwise the form's own
			// filter is used. In both cases its OidCompany is overwritten with the current
			// company.
			CostTypeBaseFilter filter = mSingleSelection && mCostTypeBaseFilter != null ? mCostTypeBaseFilter : mDummyCostTypeBaseFilter;
			filter.OidCompany = mCompany.ObjectID;
			System.Collections.Generic.List<CostTypeBase> all = CostTypeBase.GetCostTypeBases(filter);
			mShownCostTypeBases = all.FindAll(ct => mAlreadyUsedCostTypeBases == null || !mAlreadyUsedCostTypeBases.Exists(used => used.ObjectID == ct.ObjectID));
			VGrid1.Empty();
			for (int i = 0; i < mShownCostTypeBases.Count; i++)
				AddGridRow(i, mShownCostTypeBases[i].Account.Code, mShownCostTypeBases[i].Code, mShownCostTypeBases[i].Description.GetString(), mCTBTypeStringList.GetString(mShownCostTypeBases[i].CTBType));
			Label1.Text = string.Format(mTexts.Strings[1], all.Count - mShownCostTypeBases.Count, all.Count);
		}

		/// <summary>
		/// Lists the company's cost units that the caller does not use yet.
		/// </summary>
		private void LoadAllCostUnits()
		{
			CostUnitFilter filter = new CostUnitFilter();
			filter.OidFirma = mCompany.ObjectID;
			System.Collections.Generic.List<TinyCostUnit> all = TinyCostUnit.GetTinyCostUnitsWithFilter(filter);
			mShownCostUnits = all.FindAll(cu => mAlreadyUsedCostUnits == null || !mAlreadyUsedCostUnits.Exists(used => used.ObjectID == cu.OidCostUnit));
			VGrid1.Empty();
			for (int i = 0; i < mShownCostUnits.Count; i++)
				AddGridRow(i, mShownCostUnits[i].Code, "", mShownCostUnits[i].Description, mKtrTypeStringList.GetString(mShownCostUnits[i].Type));
			// The count works as for cost centres but uses the cost unit text at index 4.
			Label1.Text = string.Format(mTexts.Strings[4], all.Count - mShownCostUnits.Count, all.Count);
		}

		/// <summary>
		/// Runs exactly the loader that matches mType, then selects row 0.
		/// </summary>
		private void LoadAllItems()
		{
			Label1.Text = "";
			if (mType == HierarchyTypeEnum.CostCentre)
			{
				LoadAllCostCentres();
			}
			if (mType == HierarchyTypeEnum.CostType)
			{
				LoadAllCostTypes();
			}
			if (mType == HierarchyTypeEnum.CostUnit)
			{
				LoadAllCostUnits();
			}
			VGrid1.SelectRow(0);
		}

		/// <summary>
		/// Toggles a node through its image pair: 0 and 2 become checked as 1 and 3 and back, and 4
		/// and 5 swap for items. Pairs 0/1 and 2/3 also cascade to the children, but only when the
		/// node is the selected one. Images 6, 7 and 8 fall through, so those nodes keep their
		/// state. The cascade helpers call CheckNode on children that are not selected, so they
		/// recurse on their own.
		/// </summary>
		private void CheckNode(System.Windows.Forms.TreeNode node)
		{
			switch (node.ImageIndex)
			{
				case 0:
					node.ImageIndex = 1;
					node.Checked = true;
					if (node == TreeView1.SelectedNode)
					{
						CheckAllChildrenOfFolder(node);
					}
					break;
				case 1:
					node.ImageIndex = 0;
					node.Checked = false;
					if (node == TreeView1.SelectedNode)
					{
						UnCheckAllChildrenOfFolder(node);
					}
					break;
				case 2:
					node.ImageIndex = 3;
					node.Checked = true;
					if (node == TreeView1.SelectedNode)
					{
						CheckAllChildrenOfFolder(node);
					}
					break;
				case 3:
					node.ImageIndex = 2;
					node.Checked = false;
					if (node == TreeView1.SelectedNode)
					{
						UnCheckAllChildrenOfFolder(node);
					}
					break;
				case 4:
					node.Checked = true;
					node.ImageIndex = 5;
					break;
				case 5:
					node.Checked = false;
					node.ImageIndex = 4;
					break;
			}
			node.SelectedImageIndex = node.ImageIndex;
		}

		/// <summary>
		/// Toggles only children that are unchecked and recurses into groups, so every descendant
		/// that CheckNode can toggle ends up checked.
		/// </summary>
		private void CheckAllChildrenOfFolder(System.Windows.Forms.TreeNode folder)
		{
			foreach (System.Windows.Forms.TreeNode child in folder.Nodes)
			{
				bool isGroup = false;
				if (child.Tag is HierarchyEntry)
				{
					isGroup = ((HierarchyEntry)child.Tag).IsGroup;
				}
				isGroup = ((child.Tag is CostingHierarchy) || isGroup);

				if (!child.Checked)
				{
					CheckNode(child);
				}
				// This recursion reaches deeper levels, because CheckNode cascades only for the
				// selected node.
				if (isGroup)
				{
					CheckAllChildrenOfFolder(child);
				}
			}
		}

		/// <summary>
		/// Like the check pass, this toggles only children in the other state (here checked), so
		/// every descendant ends up unchecked.
		/// </summary>
		private void UnCheckAllChildrenOfFolder(System.Windows.Forms.TreeNode folder)
		{
			foreach (System.Windows.Forms.TreeNode child in folder.Nodes)
			{
				bool isGroup = false;
				if (child.Tag is HierarchyEntry)
				{
					isGroup = ((HierarchyEntry)child.Tag).IsGroup;
				}
				isGroup = ((child.Tag is CostingHierarchy) || isGroup);

				if (child.Checked)
				{
					CheckNode(child);
				}
				if (isGroup)
				{
					UnCheckAllChildrenOfFolder(child);
				}
			}
		}

		/// <summary>
		/// Unchecks every checked node in the subtree except the selected one. The walk stops at
		/// the selected node, so the children checked together with it stay checked.
		/// </summary>
		private void UncheckAllNodesExceptForSelected(System.Windows.Forms.TreeNode Node)
		{
			if (Node == TreeView1.SelectedNode)
				return;

			if (Node.Checked)
			{
				CheckNode(Node);
			}
			foreach (System.Windows.Forms.TreeNode child in Node.Nodes)
			{
				UncheckAllNodesExceptForSelected(child);
			}
		}

		/// <summary>
		/// Keeps one shared copy per pair of oid and group flag. The first call stores a copy of
		/// entry, and later calls with the same key return that stored copy and ignore their
		/// argument. A group and an item with the same oid get separate keys. Callers clear the map
		/// whenever they rebuild the tree.
		/// </summary>
		private HierarchyEntry InsertEntryIntoMap(HierarchyEntry entry)
		{
			if (mEntries == null)
			{
				mEntries = new System.Collections.Generic.SortedDictionary<TDictionaryKey, HierarchyEntry>();
			}

			bool isGroup = entry.IsGroup;
			string oid;
			if (isGroup)
			{
				oid = entry.HierarchyGroup.ObjectID;
			}
			else
			{
				oid = entry.HierarchyItem.ObjectID;
			}

			HierarchyEntry storedEntry;
			TDictionaryKey key = new TDictionaryKey(oid, isGroup);
			if (!mEntries.TryGetValue(key, out storedEntry))
			{
				storedEntry = new HierarchyEntry(entry);
				mEntries.Add(key, storedEntry);
			}
			return storedEntry;
		}

		/// <summary>
		/// True when any loaded node under any root is checked.
		/// </summary>
		private bool FoundSelectedNodes()
		{
			foreach (System.Windows.Forms.TreeNode node in TreeView1.Nodes)
			{
				if (CheckRecursive(node))
				{
					return true;
				}
			}
			return false;
		}

		private void SetItemVisible(string oidItem, string oidHierarchy)
		{
			// With an empty oid nothing is preselected. A given hierarchy still marks the tree as
			// prepared, so a later switch to tree view does not rebuild it.
			if (oidItem == "")
			{
				if (oidHierarchy != "")
				{
					mTreeViewAlreadyPrepared = true;
				}
				return;
			}

			// The preset's hierarchy (or, without one, every hierarchy) is expanded first, so its
			// entry is loaded into the map.
			if (oidHierarchy != "")
				OpenHierarchyNode(oidHierarchy);
			else
				TreeView1.ExpandAll();
			// The map is null until some node has been loaded, and then there is nothing to look
			// up.
			if (mEntries == null)
				return;

			HierarchyEntry entry;
			// The lookup uses mGroupSelected as the group flag, so the caller's isGroup has to
			// match the kind of the oid. Every node of the tree is searched by reference.
			if (mEntries.TryGetValue(new TDictionaryKey(oidItem, mGroupSelected), out entry))
			{
				System.Collections.Generic.List<System.Windows.Forms.TreeNode> allNodes = GetAllNodes(TreeView1.Nodes);
				int count = allNodes.Count;
				for (int i = 0; i < count; i++)
				{
					if (object.ReferenceEquals(entry, allNodes[i].Tag))
					{
						System.Windows.Forms.TreeNode node = allNodes[i];
						TreeView1.SelectedNode = node;
						if (!node.Checked)
						{
							CheckNode(node);
						}
						foreach (System.Windows.Forms.TreeNode rootNode in TreeView1.Nodes)
						{
							UncheckAllNodesExceptForSelected(rootNode);
						}
						node.EnsureVisible();
					}
				}
				// The tree is marked prepared once the entry is found, so VRadioButton1Click keeps
				// this selection.
				mTreeViewAlreadyPrepared = true;
			}
		}

		/// <summary>
		/// A row counts as selected when any of columns 0 to 2 is selected. Column 1, the subcode,
		/// counts only for cost types, where it is visible; the type column 3 is not tested.
		/// </summary>
		private bool IsRowSelected(int row)
		{
			for (int col = 0; col <= 2; col++)
			{
				if ((mType == HierarchyTypeEnum.CostType || col != 1) && VGrid1.IsSelected(col, row))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Builds the roots if none exist yet, then expands the whole subtree of the root whose
		/// hierarchy oid matches. Without a match the tree stays collapsed. Every root Tag must be
		/// a CostingHierarchy.
		/// </summary>
		private void OpenHierarchyNode(string oidHierarchy)
		{
			if (mCostingHierarchies.Count > 0 && TreeView1.Nodes.Count == 0)
			{
				ShowHierarchies();
			}

			System.Windows.Forms.TreeNode node = TreeView1.Nodes.Count > 0 ? TreeView1.Nodes[0] : null;
			while (node != null)
			{
				if (((CostingHierarchy)node.Tag).ObjectID == oidHierarchy)
				{
					node.ExpandAll();
					return;
				}
				node = node.NextNode;
			}
		}

		/// <summary>
		/// Opens multi selection of cost centres. The passed list marks used ones: image 7 in the
		/// tree and left out of the grid. Init clears every used list, so the list is stored after
		/// Init.
		/// </summary>
		public System.Windows.Forms.DialogResult ShowCostCentreForm(CompanyShort company, System.Collections.Generic.List<CostCentreBase> ignoredccs)
		{
			Init();
			mType = HierarchyTypeEnum.CostCentre;
			VLabel2.Visible = true;
			VLabel2.Text = mTexts.Strings[6];
			VLabel1.Visible = true;
			mGroupsOnly = false;
			mShowOnlyFolders = false;
			mSyncro = false;
			mSingleSelection = false;
			NormalVPanel.Visible = true;
			FilterVPanel.Visible = false;
			TreeView1.Visible = true;
			Text = mTexts.Strings[2];
			VGrid1.MultiSelect = true;
			VGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			SingleSelectionVPanel.Visible = false;
			mCompany = company;
			mAlreadyUsedCostCentreBases = ignoredccs;

			if (mOpenGroups != null)
			{
				mOpenGroups.Clear();
			}
			if (mEntries != null)
			{
				mEntries.Clear();
			}
			ReadHierarchies();
			ShowHierarchies();
			VGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;

			// The grid is used when neither radio button is checked, when flat view was last in
			// use, or when the company has no hierarchy.
			if ((!VRadioButton2.Checked && !VRadioButton1.Checked) || VRadioButton2.Checked || TreeView1.Nodes.Count == 0)
			{
				OkButton.Enabled = false;
				VRadioButton2.Checked = true;
				VRadioButton2Click(this, new System.EventArgs());
			}
			return ShowDialog();
		}

		public System.Windows.Forms.DialogResult ShowCostCentreGroupForm(CompanyShort company, System.Collections.Generic.List<CostingGroup> ignoredccs)
		{
			// This is set before Init, and Init does not reset it; the item forms reset it.
			mShowOnlyFolders = true;
			Init();
			mType = HierarchyTypeEnum.CostCentre;
			VLabel2.Visible = true;
			VLabel2.Text = mTexts.Strings[6];
			VLabel1.Visible = true;
			mGroupsOnly = true;
			// When a used-group list is given, the groups in it, and groups that hold used items,
			// start checked.
			mSyncro = ignoredccs != null;
			mSingleSelection = false;
			NormalVPanel.Visible = false;
			FilterVPanel.Visible = false;
			TreeView1.Visible = true;
			Text = mTexts.Strings[9];
			VGrid1.MultiSelect = true;
			VGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			SingleSelectionVPanel.Visible = false;
			mAlreadyUsedCostCentreGroups = ignoredccs;
			mCompany = company;

			if (mOpenGroups != null)
			{
				mOpenGroups.Clear();
			}
			if (mEntries != null)
			{
				mEntries.Clear();
			}
			ReadHierarchies();
			ShowHierarchies();
			VGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			return ShowDialog();
		}

		/// <summary>
		/// Sets mFormulaResult, which Init leaves unchanged, and opens cost type selection with no
		/// used list.
		/// </summary>
		public System.Windows.Forms.DialogResult ShowCostTypeForm(CompanyShort company)
		{
			mFormulaResult = true;
			return ShowCostTypeForm(company, null, true);
		}

		public System.Windows.Forms.DialogResult ShowCostTypeForm(CompanyShort company, System.Collections.Generic.List<CostTypeBase> ccs, bool mustShow)
		{
			// Sets up the same multi selection of cost types as the two-argument list overload
			// below; mType is set before Init, which does not touch it.
			mType = HierarchyTypeEnum.CostType;
			Init();
			VLabel2.Visible = true;
			VLabel2.Text = mTexts.Strings[8];
			VLabel1.Visible = true;
			mGroupsOnly = false;
			mShowOnlyFolders = false;
			mSyncro = false;
			mSingleSelection = false;
			NormalVPanel.Visible = true;
			FilterVPanel.Visible = false;
			TreeView1.Visible = true;
			Text = mTexts.Strings[3];
			VGrid1.MultiSelect = true;
			VGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			SingleSelectionVPanel.Visible = false;
			mCompany = company;
			mAlreadyUsedCostTypeBases = ccs;

			if (mOpenGroups != null)
			{
				mOpenGroups.Clear();
			}
			if (mEntries != null)
			{
				mEntries.Clear();
			}
			ReadHierarchies();
			ShowHierarchies();

			if ((!VRadioButton2.Checked && !VRadioButton1.Checked) || VRadioButton2.Checked || TreeView1.Nodes.Count == 0)
			{
				OkButton.Enabled = false;
				VRadioButton2.Checked = true;
				VRadioButton2Click(this, new System.EventArgs());
			}
			return ShowDialog();
		}

		public System.Windows.Forms.DialogResult ShowCostTypeForm(CompanyShort company, System.Collections.Generic.List<CostTypeBase> ignoredcts)
		{
			mType = HierarchyTypeEnum.CostType;
			Init();
			VLabel2.Visible = true;
			VLabel2.Text = mTexts.Strings[8];
			VLabel1.Visible = true;
			mGroupsOnly = false;
			mShowOnlyFolders = false;
			mSyncro = false;
			mSingleSelection = false;
			NormalVPanel.Visible = true;
			FilterVPanel.Visible = false;
			TreeView1.Visible = true;
			Text = mTexts.Strings[3];
			VGrid1.MultiSelect = true;
			VGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			SingleSelectionVPanel.Visible = false;
			mCompany = company;
			mAlreadyUsedCostTypeBases = ignoredcts;

			if (mOpenGroups != null)
			{
				mOpenGroups.Clear();
			}
			if (mEntries != null)
			{
				mEntries.Clear();
			}
			ReadHierarchies();
			ShowHierarchies();

			if ((!VRadioButton2.Checked && !VRadioButton1.Checked) || VRadioButton2.Checked || TreeView1.Nodes.Count == 0)
			{
				OkButton.Enabled = false;
				VRadioButton2.Checked = true;
				VRadioButton2Click(this, new System.EventArgs());
			}
			return ShowDialog();
		}

		public System.Windows.Forms.DialogResult ShowCostTypeGroupForm(CompanyShort company, System.Collections.Generic.List<CostingGroup> ignoredcus)
		{
			mType = HierarchyTypeEnum.CostType;
			Init();
			// Stores a copy of company, as GetSingleSelection does, so GetSingleSelection's
			// reference check does not match the argument afterwards.
			mCompany = new CompanyShort(company);
			mShowOnlyFolders = true;
			mAlreadyUsedCostTypeGroups = ignoredcus;
			VLabel2.Visible = true;
			VLabel2.Text = mTexts.Strings[8];
			VLabel1.Visible = true;
			mGroupsOnly = true;
			mSyncro = ignoredcus != null;
			mSingleSelection = false;
			NormalVPanel.Visible = false;
			FilterVPanel.Visible = false;
			TreeView1.Visible = true;
			Text = mTexts.Strings[11];
			VGrid1.MultiSelect = true;
			VGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			SingleSelectionVPanel.Visible = false;

			if (mOpenGroups != null)
			{
				mOpenGroups.Clear();
			}
			if (mEntries != null)
			{
				mEntries.Clear();
			}
			ReadHierarchies();
			ShowHierarchies();
			VGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			return ShowDialog();
		}

		public System.Windows.Forms.DialogResult ShowCostUnitForm(CompanyShort company, System.Collections.Generic.List<CostUnitShort> ignoredcus)
		{
			// Row 0 is selected before the grid is refilled; VRadioButton2Click selects row 0
			// again through LoadAllItems.
			VGrid1.SelectRow(0);
			mType = HierarchyTypeEnum.CostUnit;
			Init();
			VLabel2.Visible = true;
			VLabel2.Text = mTexts.Strings[7];
			VLabel1.Visible = true;
			mGroupsOnly = false;
			mShowOnlyFolders = false;
			mSyncro = false;
			mSingleSelection = false;
			NormalVPanel.Visible = true;
			FilterVPanel.Visible = false;
			TreeView1.Visible = true;
			Text = mTexts.Strings[5];
			VGrid1.MultiSelect = true;
			VGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			SingleSelectionVPanel.Visible = false;
			mCompany = new CompanyShort(company);
			mAlreadyUsedCostUnits = ignoredcus;

			if (mOpenGroups != null)
			{
				mOpenGroups.Clear();
			}
			if (mEntries != null)
			{
				mEntries.Clear();
			}
			ReadHierarchies();
			ShowHierarchies();

			if ((!VRadioButton2.Checked && !VRadioButton1.Checked) || VRadioButton2.Checked || TreeView1.Nodes.Count == 0)
			{
				VRadioButton2.Checked = true;
				VRadioButton2Click(this, new System.EventArgs());
			}
			return ShowDialog();
		}

		public System.Windows.Forms.DialogResult ShowCostUnitGroupForm(CompanyShort company, System.Collections.Generic.List<CostingGroup> ignoredcus)
		{
			mShowOnlyFolders = true;
			mType = HierarchyTypeEnum.CostUnit;
			Init();
			VLabel2.Visible = true;
			VLabel2.Text = mTexts.Strings[7];
			VLabel1.Visible = true;
			mGroupsOnly = true;
			mSyncro = ignoredcus != null;
			mSingleSelection = false;
			NormalVPanel.Visible = false;
			FilterVPanel.Visible = false;
			TreeView1.Visible = true;
			Text = mTexts.Strings[10];
			VGrid1.MultiSelect = true;
			VGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			SingleSelectionVPanel.Visible = false;
			mCompany = new CompanyShort(company);
			mAlreadyUsedCostUnitGroups = ignoredcus;

			if (mOpenGroups != null)
			{
				mOpenGroups.Clear();
			}
			if (mEntries != null)
			{
				mEntries.Clear();
			}
			ReadHierarchies();
			ShowHierarchies();
			VGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			return ShowDialog();
		}

		/// <summary>
		/// Matches the group by ObjectID in the caller's cost centre group list; a null list means
		/// that no group is used.
		/// </summary>
		public bool IsInAlreadyUsedCostCentreGroups(CostingGroup cg)
		{
			if (mAlreadyUsedCostCentreGroups == null)
			{
				return false;
			}
			for (int i = 0; i < mAlreadyUsedCostCentreGroups.Count; i++)
			{
				if (cg.ObjectID == mAlreadyUsedCostCentreGroups[i].ObjectID)
				{
					return true;
				}
			}
			return false;
		}

		public bool IsInAlreadyUsedCostUnitGroups(CostingGroup cg)
		{
			if (mAlreadyUsedCostUnitGroups == null)
			{
				return false;
			}
			for (int i = 0; i < mAlreadyUsedCostUnitGroups.Count; i++)
			{
				if (cg.ObjectID == mAlreadyUsedCostUnitGroups[i].ObjectID)
				{
					return true;
				}
			}
			return false;
		}

		public bool IsInAlreadyUsedCostTypeGroups(CostingGroup cg)
		{
			if (mAlreadyUsedCostTypeGroups == null)
			{
				return false;
			}
			for (int i = 0; i < mAlreadyUsedCostTypeGroups.Count; i++)
			{
				if (cg.ObjectID == mAlreadyUsedCostTypeGroups[i].ObjectID)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Forgets the caller's used lists and creates fresh empty result lists, so an earlier
		/// run's results are gone. It translates the form again and leaves the mode flags, mType
		/// and mCompany as they are.
		/// </summary>
		public void Init()
		{
			GuiHelper.TranslateComponent(this);
			mAlreadyUsedCostTypeBases = null;
			mAlreadyUsedCostTypeGroups = null;
			mAlreadyUsedCostCentreBases = null;
			mAlreadyUsedCostCentreGroups = null;
			mAlreadyUsedCostUnits = null;
			mAlreadyUsedCostUnitGroups = null;
			mSelectedCostCentreBases = new System.Collections.Generic.List<TinyCostCentre>();
			mSelectedCostTypeBases = new System.Collections.Generic.List<CostTypeBase>();
			mSelectedCostUnits = new System.Collections.Generic.List<TinyCostUnit>();
			mSelectedCostCentreGroups = new System.Collections.Generic.List<CostingGroup>();
			mSelectedCostUnitGroups = new System.Collections.Generic.List<CostingGroup>();
			mSelectedCostTypeGroups = new System.Collections.Generic.List<CostingGroup>();
		}

		/// <summary>
		/// Single choice of an item or group of the given type. It returns false on Cancel;
		/// otherwise it writes back the oid, the group flag and the hierarchy oid. The built tree
		/// is reused only when mCompany is the same object as company (a reference test) and type
		/// and groups-only mode are unchanged. Otherwise the hierarchies are read again.
		/// </summary>
		public bool GetSingleSelection(ref string oidCostingGroup, ref bool isGroup, CompanyShort company, HierarchyTypeEnum type, bool bGroupsOnly, ref string oidHierarchy)
		{
			mSyncro = false;
			Init();
			TreeView1.Visible = true;
			OkButton.Enabled = false;
			NormalVPanel.Visible = true;
			FilterVPanel.Visible = false;
			mGroupSelected = isGroup;
			SingleSelectionVPanel.Visible = true;
			mSingleSelection = true;
			Label1.Visible = false;
			VGrid1.MultiSelect = true;
			VGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			TreeView1.CollapseAll();
			mShowOnlyFolders = false;

			if (mOpenGroups != null)
			{
				mOpenGroups.Clear();
			}
			if (mEntries != null)
			{
				mEntries.Clear();
			}

			if (object.ReferenceEquals(mCompany, company) && mType == type && bGroupsOnly == mGroupsOnly)
			{
				if (!VRadioButton1.Checked)
				{
					OkButton.Enabled = true;
				}
				SetItemVisible(oidCostingGroup, oidHierarchy);
				if (ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
				{
					return false;
				}
				oidCostingGroup = mSelectedOid;
				isGroup = mGroupSelected;
				oidHierarchy = mSelectedHierarchyOid;
				return true;
			}

			using (VarCom10.VWaitCursor waitCursor = new VarCom10.VWaitCursor())
			{
				mType = type;
				mGroupsOnly = bGroupsOnly;
				if (type == HierarchyTypeEnum.CostCentre)
				{
					Text = mTexts.Strings[2];
					VLabel2.Text = mTexts.Strings[6];
				}
				if (mType == HierarchyTypeEnum.CostType)
				{
					Text = mTexts.Strings[3];
					VLabel2.Text = mTexts.Strings[8];
				}
				if (mType == HierarchyTypeEnum.CostUnit)
				{
					Text = mTexts.Strings[5];
					VLabel2.Text = mTexts.Strings[7];
				}

				// A copy is stored, so a later call passing this same company argument does not
				// pass the reference test and reloads.
				mCompany = new CompanyShort(company);
				ReadHierarchies();
				ShowHierarchies();

				// Groups are chosen only in the tree, so the view switch and its labels are
				// hidden.
				if (bGroupsOnly)
				{
					SingleSelectionVPanel.Visible = false;
					VRadioButton2.Visible = false;
					VRadioButton1.Visible = false;
					VLabel2.Visible = false;
					VLabel1.Visible = false;
				}
				else
				{
					if (!VRadioButton2.Checked && !VRadioButton1.Checked)
					{
						VRadioButton2.Checked = true;
					}
					if (VRadioButton2.Checked)
					{
						VRadioButton2Click(this, new System.EventArgs());
					}
				}

				SetItemVisible(oidCostingGroup, oidHierarchy);
				if (ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
				{
					return false;
				}

				oidCostingGroup = mSelectedOid;
				isGroup = mGroupSelected;
				oidHierarchy = mSelectedHierarchyOid;
				return true;
			}
		}

		public bool GetSingleSelection(ref string oidCostingGroup, ref bool isGroup, CompanyShort company, HierarchyTypeEnum type, bool bGroupsOnly)
		{
			// Passes an empty hierarchy oid and discards the hierarchy oid that comes back.
			string oidHierarchy = "";
			return GetSingleSelection(ref oidCostingGroup, ref isGroup, company, type, bGroupsOnly, ref oidHierarchy);
		}

		public bool GetSingleSelection(ref string oidCostingGroup, ref bool isGroup, CompanyShort company, HierarchyTypeEnum type)
		{
			string oidHierarchy = "";
			return GetSingleSelection(ref oidCostingGroup, ref isGroup, company, type, false, ref oidHierarchy);
		}

		/// <summary>
		/// Loads each selected cost centre again by its oid; the result reflects the last OK.
		/// </summary>
		public System.Collections.Generic.List<CostCentreBase> GetSelectedCostCentreBases()
		{
			System.Collections.Generic.List<CostCentreBase> result = new System.Collections.Generic.List<CostCentreBase>();
			foreach (TinyCostCentre costCentre in mSelectedCostCentreBases)
			{
				result.Add(new CostCentreBase(CostCentreBase.GetCostCentreBase(costCentre.OidCostCentre)));
			}
			return result;
		}

		public System.Collections.Generic.List<CostTypeBase> GetSelectedCostTypeBases()
		{
			// Returns the form's own list rather than a copy; the next OK or Init replaces it with
			// a new list.
			return mSelectedCostTypeBases;
		}

		public System.Collections.Generic.List<CostUnitShort> GetSelectedCostUnits()
		{
			System.Collections.Generic.List<CostUnitShort> result = new System.Collections.Generic.List<CostUnitShort>();
			foreach (TinyCostUnit costUnit in mSelectedCostUnits)
			{
				// Each selected cost unit is read again by its oid.
				result.Add(CostUnitShort.GetCostUnitShort(costUnit.OidCostUnit));
			}
			return result;
		}

		public System.Collections.Generic.List<CostingGroup> GetSelectedCostCentreGroups()
		{
			return mSelectedCostCentreGroups;
		}

		public System.Collections.Generic.List<CostingGroup> GetSelectedCostUnitGroups()
		{
			return mSelectedCostUnitGroups;
		}

		public System.Collections.Generic.List<CostingGroup> GetSelectedCostTypeGroups()
		{
			return mSelectedCostTypeGroups;
		}

		/// <summary>
		/// Single cost type selection from the flat grid with the caller's filter. FromCode and
		/// CodeSub are trimmed in the caller's own object. When exactly one type is shown and
		/// bMustShow is false, its oid is returned without showing the dialog.
		/// </summary>
		public bool GetSingleCostTypeBaseWithFilter(ref string oidSelectedItem, CompanyShort company, CostTypeBaseFilter filter, bool bMustShow, bool formulaResult)
		{
			using (VarCom10.VWaitCursor waitCursor = new VarCom10.VWaitCursor())
			{
				Init();
				mSyncro = false;
				filter.FromCode = filter.FromCode.Trim();
				filter.CodeSub = filter.CodeSub.Trim();
				CodeVEdit.Text = filter.FromCode;
				SubcodeVEdit.Text = filter.CodeSub;
				VRadioButton2.Checked = true;
				mFormulaResult = formulaResult;
				mCostTypeBaseFilter = filter;
				mGroupsOnly = false;
				NormalVPanel.Visible = false;
				FilterVPanel.Visible = true;
				mType = HierarchyTypeEnum.CostType;
				Text = mTexts.Strings[3];
				TreeView1.Visible = false;
				VRadioButton2.Checked = true;
				SingleSelectionVPanel.Visible = true;
				mSingleSelection = true;
				Label1.Visible = false;
				VGrid1.MultiSelect = true;
				VGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
				VGrid1.Empty();
				mCompany = new CompanyShort(company);

				if (!VRadioButton2.Checked)
				{
					VRadioButton2.Checked = true;
				}
				else
				{
					// VRadioButton2Click fills the grid with the filtered, unused cost types; the
					// check below reads that list.
					VRadioButton2Click(this, new System.EventArgs());
				}

				if (mShownCostTypeBases != null && !bMustShow && mShownCostTypeBases.Count == 1)
				{
					oidSelectedItem = mShownCostTypeBases[0].ObjectID;
					VarCom10.NetHelpers.delVec<CostTypeBase>(ref mShownCostTypeBases);
					mShownCostTypeBases = null;
					return true;
				}

				// On Cancel the ref argument keeps its value.
				bool result = ShowDialog() == System.Windows.Forms.DialogResult.OK;
				if (result)
				{
					oidSelectedItem = mSelectedOid;
				}
				return result;
			}
		}

		public bool GetSingleCostTypeBaseWithFilter(ref string oidSelectedItem, CompanyShort company, CostTypeBaseFilter filter, bool bMustShow)
		{
			return GetSingleCostTypeBaseWithFilter(ref oidSelectedItem, company, filter, bMustShow, false);
		}

		public bool GetSingleCostTypeBaseWithFilter(ref string oidSelectedItem, CompanyShort company, CostTypeBaseFilter filter)
		{
			// Works like the overload above but always shows the dialog, leaves mSyncro and
			// mFormulaResult unchanged, and does not empty the grid first.
			using (VarCom10.VWaitCursor waitCursor = new VarCom10.VWaitCursor())
			{
				Init();
				filter.FromCode = filter.FromCode.Trim();
				filter.CodeSub = filter.CodeSub.Trim();
				CodeVEdit.Text = filter.FromCode;
				SubcodeVEdit.Text = filter.CodeSub;
				VRadioButton2.Checked = true;
				mCostTypeBaseFilter = filter;
				mGroupsOnly = false;
				NormalVPanel.Visible = false;
				FilterVPanel.Visible = true;
				mType = HierarchyTypeEnum.CostType;
				Text = mTexts.Strings[3];
				TreeView1.Visible = false;
				VRadioButton2.Checked = true;
				SingleSelectionVPanel.Visible = true;
				mSingleSelection = true;
				Label1.Visible = false;
				VGrid1.MultiSelect = true;
				VGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
				mCompany = new CompanyShort(company);

				if (!VRadioButton2.Checked)
				{
					VRadioButton2.Checked = true;
				}
				else
				{
					VRadioButton2Click(this, new System.EventArgs());
				}

				bool result = ShowDialog() == System.Windows.Forms.DialogResult.OK;
				if (result)
				{
					oidSelectedItem = mSelectedOid;
				}
				return result;
			}
		}

		private void VGrid1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter stores the current selection and closes the dialog with OK; the key is marked
			// as handled.
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				OkButtonClick(sender, new System.EventArgs());
				DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}

	}
}
