/*
 * Edits a folder hierarchy and the items filed in those folders, held in two flat lists that the
 * caller hands in, and shows them as a folder tree beside a list of the selected folder's items.
 * Folders point to their parent through IdParent (0 for the top level), items point to their
 * folder through IdFolder, and NoSort orders siblings. Menu commands, in-place label edits and
 * drag-and-drop change the lists and the controls together, then set Modified. A tree selection
 * change starts a timer whose tick rebuilds the item list, so the list follows the tree a moment
 * later. Saving and choosing an item are handed out through events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using FenriRix;

namespace TelvaLor
{
	public partial class ItemMasterForm : DialogBase
	{
		/// <summary>
		/// With bRevert 0, GetSystemMenu returns the window menu that RemoveMenu then edits.
		/// </summary>
		[DllImport("USER32.DLL")]
		private static extern IntPtr GetSystemMenu(IntPtr hWnd, uint bRevert);
		[DllImport("USER32.DLL")]
		private static extern uint RemoveMenu(IntPtr hMenu, uint nPosition, uint wFlags);
		/// <summary>
		/// Win32 command id of the window menu's Close entry. With MF_BYCOMMAND, RemoveMenu finds
		/// the entry by this id rather than by its position.
		/// </summary>
		private const uint SC_CLOSE = 0xF060;
		private const uint MF_BYCOMMAND = 0x0000;

		/// <summary>
		/// Raised with both lists when the user confirms: always by OK, and by Yes on the
		/// unsaved-changes prompt. With no subscriber, the edits exist only in the lists.
		/// </summary>
		public event EventSaveItemMaster SaveItemMaster;
		/// <summary>
		/// Raised with the display text of the one selected item. While nothing subscribes,
		/// CanListSelect returns false, so Enter, double-click and the menu command do nothing.
		/// </summary>
		public event EventSelectItem SelectItem;
		/// <summary>
		/// Raised from FormClosed after the refresh timer has been stopped.
		/// </summary>
		public event EventHandler ClosedItemMasterForm;

		/// <summary>
		/// Flat list of every folder. The setter stores the caller's list reference, and the form
		/// adds, removes and renumbers entries in that same list.
		/// </summary>
		public List<YskItemMasterFolder> ListFolder
		{
			get { return listFolder; }
			set { listFolder = value; }
		}
		private List<YskItemMasterFolder> listFolder;

		/// <summary>
		/// Flat list of every item across all folders, held by reference and edited in place like
		/// ListFolder.
		/// </summary>
		public List<YskItemMaster> ListItem
		{
			get { return listItem; }
			set { listItem = value; }
		}
		private List<YskItemMaster> listItem;
		/// <summary>
		/// The setter refreshes the caption each time, so the 【更新】 marker tracks the flag.
		/// SaveModified reads the flag to decide whether to prompt.
		/// </summary>
		public bool Modified
		{
			get { return modified; }
			set
			{
				modified = value;
				SetTitle();
			}
		}
		private bool modified;

		/// <summary>
		/// One-shot timer that delays the item list rebuild after a tree selection change (see
		/// treeView1_AfterSelect and OnTimer).
		/// </summary>
		private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

		/// <summary>
		/// Each ItemDrag handler sets one of these two and clears the other. The drop code branches
		/// on whichever is non-null.
		/// </summary>
		private YskItemMasterFolder dragFolder;
		private YskItemMaster dragItem;
		/// <summary>
		/// For a folder drag, the node being dragged. For an item drag, the folder node the items
		/// currently sit in, so IsDropItem can refuse that folder.
		/// </summary>
		private TreeNode dragNode;
		/// <summary>
		/// Expands the folder under the drag cursor once it has stayed there for 1000 ms.
		/// </summary>
		private System.Windows.Forms.Timer timerExpandFolder = new System.Windows.Forms.Timer();
		/// <summary>
		/// Node currently highlighted as the drop target, or null. DragOver uses it to clear the
		/// old highlight when the cursor reaches another node.
		/// </summary>
		private TreeNode focusFolder;
		/// <summary>
		/// Set when a new folder is created, so that OnTimer starts the label edit again after its
		/// list refresh.
		/// </summary>
		private bool beginedit;
		/// <summary>
		/// Requested left edge in screen coordinates. The default -1 in both PosX and PosY leaves
		/// the designer position unchanged.
		/// </summary>
		public int PosX
    	{
    		get { return posX; }
    		set { posX = value; }
    	}
		public int PosY
    	{
    		get { return posY; }
    		set { posY = value; }
    	}
    	/// <summary>
    	/// -1 marks "not requested". Load applies the position when either value is 0 or more.
    	/// </summary>
    	private int posX = -1;
		private int posY = -1;

		//////////////////////////////////////////////////////////////////////////////
		// 構築/消滅
		//////////////////////////////////////////////////////////////////////////////
		//------------------------------------------------------------------------------
		//
		// 概要  : コンストラクタ
		// 引数  : なし
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		public ItemMasterForm()
		{
			InitializeComponent();
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : ロードイベント
		// 引数  : object sender			送信オブジェクト
		//         EventArgs e				イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void ItemMasterForm_Load(object sender, EventArgs e)
		{
			// Both timers are wired once at load. Their intervals are set each time they are
			// started.
			timer.Tick += new EventHandler(OnTimer);
			timerExpandFolder.Tick += new EventHandler(OnTimerExpandFolder);

			// ×ボタンを無効にする
			IntPtr hMenu = GetSystemMenu(this.Handle, 0);
			// Removing the Close command also disables the title-bar close button. Closing then
			// goes through OK, Cancel or Escape, and the last two can prompt to save.
			RemoveMenu(hMenu, SC_CLOSE, MF_BYCOMMAND);

			// 座標
			if ((PosX >= 0) || (PosY >= 0))
			{
				// Clamp example: working-area right edge 1920, form width 530, PosX 1800 gives x =
				// 1390. If only PosY was given, PosX stays -1 and the next check raises it to 0.
				Rectangle rWork = Screen.GetWorkingArea(this);
				int x = PosX;
				int y = PosY;
				if (x + this.Width > rWork.Right)
				{
					x = rWork.Right - this.Width;
				}
				// The 0 floor is applied after the right/bottom pull-back, so a form wider than
				// the working area ends up at 0.
				if (x < 0)
				{
					x = 0;
				}
				if (y + this.Height > rWork.Bottom)
				{
					y = rWork.Bottom - this.Height;
				}
				if (y < 0)
				{
					y = 0;
				}
				this.Left = x;
				this.Top = y;
			}

			// ツリーのイメージ設定
			this.imageListTree.TransparentColor = Color.Teal;
			imageListTree.ImageSize = new Size(16, 16);
			imageListTree.Images.AddStrip(TelvaLor.Properties.Resources.IconTree.ToBitmap());
			this.treeView1.ImageList = this.imageListTree;

			// ツリー初期表示
			RefreshTree(null, 0);
			this.treeView1.ExpandAll();
			if (this.treeView1.Nodes.Count > 0)
			{
				// Selecting the first root raises AfterSelect, whose timer fills the item list
				// shortly after load.
				this.treeView1.SelectedNode = this.treeView1.Nodes[0];
			}

			// 初期フォーカス
			this.ActiveControl = this.treeView1;

			// タイトル
			SetTitle();
		}

		//////////////////////////////////////////////////////////////////////////////
		// 共通処理
		//////////////////////////////////////////////////////////////////////////////
		//------------------------------------------------------------------------------
		//
		// 概要  : 更新チェック
		// 引数  : なし
		// 戻値  : true:OK false:Cancel
		//
		//------------------------------------------------------------------------------
		private bool SaveModified()
		{
			// The result tells the caller whether closing may go on. Unchanged data, Yes (after
			// raising SaveItemMaster) and No all return true; only Cancel returns false. With No,
			// the lists keep the edits already made in them.
			if (Modified == false)
			{
				return true;
			}
			string txt = "項目マスターが更新されています。\n変更の内容を確定しますか？";
			DialogResult ret = MessageBox.Show(txt, Application.ProductName,
											   	MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if(ret == DialogResult.Yes)
			{
				if(SaveItemMaster != null)
				{
					SaveItemMaster(listFolder, listItem);
				}
			}
			else if (ret == DialogResult.Cancel)
			{
				return false;
			}
			return true;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : タイマーイベント処理
		// 引数  : object source	送信オブジェクト
		//         EventArgs e		イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void OnTimer(Object source, EventArgs e)
		{
			// Stopped first, so each selection change produces a single tick.
			this.timer.Stop();

			// 項目リストを更新する
			RefreshList(-1);

			// フォーカスセット
			treeView1.Focus();

			// 名前の変更
			if (this.beginedit == true)
			{
				// Starts the label edit on the newly created folder again, now that the refresh
				// and focus moves are done. The flag is cleared so later ticks don't repeat it.
				this.treeView1.SelectedNode.BeginEdit();
				this.beginedit = false;
			}
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : タイトル
 		// 引数  : なし
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void SetTitle()
		{
			// Both captions share the base title; the marker is appended only while there are
			// unconfirmed changes.
			if (Modified == true)
			{
				this.Text = "項目マスター" + " " + "【更新】";
			}
			else
			{
				this.Text = "項目マスター";
			}
		}

		//////////////////////////////////////////////////////////////////////////////
		// ツリー処理
		//////////////////////////////////////////////////////////////////////////////
		//------------------------------------------------------------------------------
		//
		// 概要  : ツリーの更新
		// 引数  : TreeNode parentNode		親ノード
		//         int idParent				親フォルダ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void RefreshTree(TreeNode parentNode, int idParent)
		{
			try
			{
				// Children of idParent in NoSort order. Each child is added and then recursed
				// into, so the tree is built depth-first. A folder whose IdParent matches no shown
				// folder never appears. Any exception stops the build, keeping the nodes added so
				// far.
				IOrderedEnumerable<YskItemMasterFolder> query = from f in listFolder
				                 								where f.IdParent == idParent
																orderby f.NoSort
					                 							select f;
				foreach (YskItemMasterFolder value in query)
				{
					TreeNode tn = AddTreeNode(parentNode, value);
					RefreshTree(tn, value.IdFolder);
				}
			}
			catch(Exception)
			{
			}
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : ツリーノードの追加
		// 引数  : TreeNode parentNode	親ノード
		//         YskItemMasterFolder folder	項目マスターフォルダ
		// 戻値  : TreeNode				ツリーノード
		//
		//------------------------------------------------------------------------------
		private TreeNode AddTreeNode(TreeNode parentNode, YskItemMasterFolder folder)
		{
			// Image index 0 is used for both the normal and the selected state.
			TreeNode node = new TreeNode(folder.Name, 0, 0);
			if (node == null)
			{
				return null;
			}
			// The Tag is the model object itself, so later edits through the node (name, NoSort,
			// IdParent) change the list entry directly.
			node.Tag = folder;

			if (parentNode == null)
			{
				treeView1.Nodes.Add(node);
			}
			else
			{
				parentNode.Nodes.Add(node);
			}
			return node;
		}

		//////////////////////////////////////////////////////////////////////////////
		// リスト処理
		//////////////////////////////////////////////////////////////////////////////
		//------------------------------------------------------------------------------
		//
		// 概要  : リストの更新
		// 引数  : int idSelect			選択項目ID
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void RefreshList(int idSelect)
		{
			// 表示更新
			{
				// フォルダ情報を取得
				if (this.treeView1.Nodes.Count == 0)
				{
					// With an empty tree there is no folder to show, and the list is left
					// untouched.
					return;
				}
				YskItemMasterFolder folder;
				// Assumes a node is selected whenever the tree has nodes; Load and the other
				// selection changes keep one selected.
				folder = (YskItemMasterFolder)this.treeView1.SelectedNode.Tag;
				// The clear and refill run between BeginUpdate and EndUpdate. Because the catch
				// swallows query failures, EndUpdate is still reached.
				this.listView1.BeginUpdate();
				this.listView1.Items.Clear();
				try
				{
					// Only the selected folder's items, in NoSort order. An item whose IdFolder
					// matches no folder is never listed.
					IOrderedEnumerable<YskItemMaster> query = from i in listItem
					                  						where i.IdFolder == folder.IdFolder
															orderby i.NoSort
					                  						select i;

					foreach (YskItemMaster value in query)
					{
						ListViewItem li;
						li = this.listView1.Items.Add(value.Name);
						if (li != null)
						{
							li.Tag = value;
						}
					}
				}
				catch(Exception)
				{
				}
			}
			this.listView1.EndUpdate();
			// idSelect rules: negative selects nothing and only focuses the list; 0 selects the
			// first row; a positive Id selects that item. If the Id is not found, for example 7
			// when no row has Id 7, the first row is selected instead.
			if (idSelect < 0)
			{
				this.listView1.Focus();
				return;
			}

			// アイテム選択
			{
				ListViewItem li = null;
				if (idSelect > 0)
				{
					foreach (ListViewItem li2 in this.listView1.Items)
					{
						YskItemMaster item;
						item = (YskItemMaster)li2.Tag;
						if (item.Id == idSelect)
						{
							li = li2;
							break;
						}
					}
				}
				if ((li == null) && (this.listView1.Items.Count >= 1))
				{
					li = this.listView1.Items[0];
				}
				if (li != null)
				{
					li.Selected = true;
					li.Focused = true;
					li.EnsureVisible();
				}
				this.listView1.Focus();
			}
		}

		//////////////////////////////////////////////////////////////////////////////
		// ＯＫ処理
		//////////////////////////////////////////////////////////////////////////////
		//------------------------------------------------------------------------------
		//
		// 概要  : [ＯＫ] ボタン押下
		// 引数  : object sender			送信オブジェクト
		//         EventArgs e				イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// OK raises the save event whether or not anything changed, then closes without
			// prompting.
			if(SaveItemMaster != null)
			{
				SaveItemMaster(listFolder, listItem);
			}

			this.DialogResult = DialogResult.OK;

			// 呼出し元アクティブ指定
			if(this.Owner != null)
			{
				// The owner is activated before Close, so it regains focus when the dialog goes
				// away.
				this.Owner.Activate();
			}
			this.Close();
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : [キャンセル] ボタン押下
		// 引数  : object sender			送信オブジェクト
		//         EventArgs e				イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// 更新保存
			if (SaveModified() == false)
			{
				// Choosing Cancel on the save prompt keeps the dialog open.
				return;
			}

			// The result is Cancel even when the user chose Yes on the prompt and the data was
			// saved.
			this.DialogResult = DialogResult.Cancel;

			// 呼出し元アクティブ指定
			if(this.Owner != null)
			{
				this.Owner.Activate();
			}
			this.Close();
		}

		//////////////////////////////////////////////////////////////////////////////
		// ツリー処理
		//////////////////////////////////////////////////////////////////////////////
		//------------------------------------------------------------------------------
		//
		// 概要  : 選択変更通知
		// 引数  : object sender				送信オブジェクト
		//         TreeViewEventArgs e			イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// The timer is restarted on every selection change. Holding an arrow key therefore
			// rebuilds the list once, 500 ms after the last move, while mouse and programmatic
			// selections refresh after 1 ms.
			timer.Stop();
			int tm = 1;
			if (e.Action == TreeViewAction.ByKeyboard)
			{
				tm = 500;
			}
			timer.Interval = tm;
			timer.Start();
			// The tree menu's enabled state is recomputed here as well, so its shortcut keys
			// follow the new selection.
			CanTree();
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : コンテキストメニュー展開通知
		// 引数  : object sender				送信オブジェクト
		//         CancelEventArgs e			イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void contextMenuStripTree_Opening(object sender, CancelEventArgs e)
		{
			CanTree();
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : フォルダ操作の可否設定
		// 引数  : なし
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void CanTree()
		{
			// 機能可否
			this.menuAddTree.Enabled = CanTreeAdd();
			// Each menu item's Enabled comes from the matching CanTree* check. The click handlers
			// repeat the same checks.
			this.menuChangeTreeName.Enabled = CanTreeChangeName();
			this.menuDeleteTree.Enabled = CanTreeDel();
			this.menuUpTree.Enabled = CanTreeUp();
			this.menuDownTree.Enabled = CanTreeDown();
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 追加可否
		// 引数  : なし
		// 戻値  : true:可 false:不可
		//
		//------------------------------------------------------------------------------
		private bool CanTreeAdd()
		{
			// Adding is allowed under any selected folder, top-level folders included.
			bool en = true;
			TreeNode treeNode = this.treeView1.SelectedNode;
			if (treeNode == null)
			{
				en = false;
			}
			return en;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 名前変更可否
		// 引数  : なし
		// 戻値  : true:可 false:不可
		//
		//------------------------------------------------------------------------------
		private bool CanTreeChangeName()
		{
			bool en = true;
			TreeNode treeNode = this.treeView1.SelectedNode;
			if (treeNode == null)
			{
				en = false;
			}
			else
			{
				YskItemMasterFolder folder;
				folder = (YskItemMasterFolder)this.treeView1.SelectedNode.Tag;
				// A top-level folder cannot be renamed: its IdParent is 0 or its node has no
				// parent. BeforeLabelEdit applies the same check to in-place edits.
				if ((folder.IdParent == 0) || (treeNode.Parent == null))
				{
					en = false;
				}
			}
			return en;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 削除可否
		// 引数  : なし
		// 戻値  : true:可 false:不可
		//
		//------------------------------------------------------------------------------
		private bool CanTreeDel()
		{
			bool en = true;
			TreeNode treeNode = this.treeView1.SelectedNode;
			if (treeNode == null)
			{
				en = false;
			}
			else
			{
				YskItemMasterFolder folder;
				folder = (YskItemMasterFolder)this.treeView1.SelectedNode.Tag;
				// Same top-level rule as renaming. Deleting a folder removes its whole subtree and
				// items, and a top-level folder can never be deleted this way.
				if((folder.IdParent == 0) || (treeNode.Parent == null))
				{
					en = false;
				}
			}
			return en;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 上へ移動可否
		// 引数  : なし
		// 戻値  : true:可 false:不可
		//
		//------------------------------------------------------------------------------
		private bool CanTreeUp()
		{
			bool en = true;
			TreeNode treeNode = this.treeView1.SelectedNode;
			if (treeNode == null)
			{
				en = false;
			}
			else
			{
				YskItemMasterFolder folder;
				folder = (YskItemMasterFolder)this.treeView1.SelectedNode.Tag;
				// Top-level folders never move. The next check also blocks the first sibling,
				// which has nothing above it.
				if ((folder.IdParent == 0) || (treeNode.Parent == null))
				{
					en = false;
				}
				if ((treeNode.Parent != null) && (treeNode.Parent.FirstNode == treeNode))
				{
					en = false;
				}
			}
			return en;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 下へ移動可否
		// 引数  : なし
		// 戻値  : true:可 false:不可
		//
		//------------------------------------------------------------------------------
		private bool CanTreeDown()
		{
			bool en = true;
			TreeNode treeNode = this.treeView1.SelectedNode;
			if (treeNode == null)
			{
				en = false;
			}
			else
			{
				YskItemMasterFolder folder;
				folder = (YskItemMasterFolder)this.treeView1.SelectedNode.Tag;
				if ((folder.IdParent == 0) || (treeNode.Parent == null))
				{
					en = false;
				}
				// The last sibling has no next node to swap with, so it cannot move down.
				if ((treeNode.Parent != null) && (treeNode.Parent.LastNode == treeNode))
				{
					en = false;
				}
			}
			return en;
		}

		//////////////////////////////////////////////////////////////////////////////
		// リスト処理
		//////////////////////////////////////////////////////////////////////////////
		//------------------------------------------------------------------------------
		//
		// 概要  : コンテキストメニュー展開通知
		// 引数  : object sender				送信オブジェクト
		//         CancelEventArgs e			イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void contextMenuStripList_Opening(object sender, CancelEventArgs e)
		{
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : リストの操作
		// 引数  : なし
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void CanList()
		{
			// 機能可否
			this.menuAddItem.Enabled = CanListAdd();
			// The list menu's enabled state is recomputed on every list selection change
			// (listView1_SelectedIndexChanged).
			this.menuChangeItemName.Enabled = CanListChangeName();
			this.menuDeleteItem.Enabled = CanListDel();
			this.menuUpItem.Enabled = CanListUp();
			this.menuDownItem.Enabled = CanListDown();
			this.menuSelectItem.Enabled = CanListSelect();
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 追加可否
		// 引数  : なし
		// 戻値  : true:可 false:不可
		//
		//------------------------------------------------------------------------------
		private bool CanListAdd()
		{
			// Adding is always enabled here; menuAddItem_Click still relies on a selected tree
			// node for the target folder.
			bool en = true;
			return en;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 名前変更可否
		// 引数  : なし
		// 戻値  : true:可 false:不可
		//
		//------------------------------------------------------------------------------
		private bool CanListChangeName()
		{
			bool en = true;
			// Renaming needs exactly one selected row: zero rows or more than one both disable it.
			if (listView1.SelectedItems.Count == 0)
			{
				en = false;
			}
			else if (listView1.SelectedItems.Count != 1)
			{
				en = false;
			}
			return en;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 削除可否
		// 引数  : なし
		// 戻値  : true:可 false:不可
		//
		//------------------------------------------------------------------------------
		private bool CanListDel()
		{
			bool en = true;
			if (listView1.SelectedItems.Count == 0)
			{
				en = false;
			}
			return en;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 上へ移動可否
		// 引数  : なし
		// 戻値  : true:可 false:不可
		//
		//------------------------------------------------------------------------------
		private bool CanListUp()
		{
			bool en = true;
			if (listView1.SelectedItems.Count == 0)
			{
				en = false;
			}
			else if (listView1.SelectedItems[0] == listView1.Items[0])
			{
				// SelectedItems is in index order, so only the first selected row is compared with
				// row 0. A block that already touches the top cannot move up.
				en = false;
			}
			return en;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 下へ移動可否
		// 引数  : なし
		// 戻値  : true:可 false:不可
		//
		//------------------------------------------------------------------------------
		private bool CanListDown()
		{
			bool en = true;
			if (listView1.SelectedItems.Count == 0)
			{
				en = false;
			}
			else if (listView1.SelectedItems[listView1.SelectedItems.Count - 1] == listView1.Items[listView1.Items.Count - 1])
			{
				// Likewise only the last selected row is compared with the last list row.
				en = false;
			}
			return en;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 選択可否
		// 引数  : なし
		// 戻値  : true:可 false:不可
		//
		//------------------------------------------------------------------------------
		private bool CanListSelect()
		{
			bool en = true;
			// Choosing an item needs exactly one selected row.
			if (listView1.SelectedItems.Count != 1)
			{
				en = false;
			}
			// With no SelectItem subscriber, there is nothing to hand the choice to.
			if (SelectItem == null)
			{
				en = false;
			}
			return en;
		}

		//////////////////////////////////////////////////////////////////////////////
		// ツリーコンテキストメニュー処理
		//////////////////////////////////////////////////////////////////////////////
		//------------------------------------------------------------------------------
		//
		// 概要  : 追加クリック
		// 引数  : object sender				送信オブジェクト
		//         EventArgs e					イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void menuAddTree_Click(object sender, EventArgs e)
		{
			// Re-checked because the Insert shortcut can reach this handler directly.
			if (CanTreeAdd() == false)
			{
				return;
			}

			// 更新
			YskItemMasterFolder folder = (YskItemMasterFolder)this.treeView1.SelectedNode.Tag;

			// Example: if existing folder ids reach 12 and the parent's children have NoSort 1 to
			// 3, the new folder gets IdFolder 13 and NoSort 4. That places it last, matching the
			// node appended below.
			YskItemMasterFolder newFolder = new YskItemMasterFolder();
			newFolder.IdParent = folder.IdFolder;
			newFolder.IdFolder = GetTreeNewID();
			newFolder.NoSort = GetNextTreeNo(newFolder.IdParent);
			newFolder.Name = "新しいフォルダ";
			this.listFolder.Add(newFolder);
			// The node is added by text alone, with the Tag set to the new model entry right
			// after.
			TreeNode treeNode = this.treeView1.SelectedNode.Nodes.Add(newFolder.Name);
			treeNode.Tag = newFolder;
			this.treeView1.SelectedNode.Expand();
			// Selecting the new node raises AfterSelect. The timer's OnTimer then sees beginedit
			// and starts the edit again after refreshing the list.
			this.treeView1.SelectedNode = treeNode;
			this.beginedit = true;
			this.treeView1.SelectedNode.BeginEdit();
			Modified = true;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 名前変更クリック
		// 引数  : object sender				送信オブジェクト
		//         EventArgs e					イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void menuChangeTreeName_Click(object sender, EventArgs e)
		{
			if (CanTreeChangeName() == false)
			{
				return;
			}

			// 更新
			this.treeView1.SelectedNode.BeginEdit();
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 削除クリック
		// 引数  : object sender				送信オブジェクト
		//         EventArgs e					イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void menuDeleteTree_Click(object sender, EventArgs e)
		{
			if (CanTreeDel() == false)
			{
				return;
			}
			// Deletion covers the folder, every subfolder and all their items, so the user
			// confirms first.
			DialogResult ret = MessageBox.Show("選択されているフォルダを削除しますか？", Application.ProductName,
											  	MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (ret != DialogResult.Yes)
			{
				return;
			}

			// 更新
			YskItemMasterFolder folder = (YskItemMasterFolder)this.treeView1.SelectedNode.Tag;
			// The node is removed from the tree first; the model lists are pruned below.
			this.treeView1.SelectedNode.Remove();

			// 削除するフォルダと、その下のすべてのフォルダ
			List<int> idFolders = new List<int>() { folder.IdFolder };
			for (int n = 0; n < idFolders.Count; n++)
			{
				idFolders.AddRange(this.listFolder.Where(f => f.IdParent == idFolders[n]).Select(f => f.IdFolder));
			}

			// アイテムを削除
			for (int i = this.listItem.Count - 1; i >= 0; i--)
			{
				if (idFolders.Contains(this.listItem[i].IdFolder))
				{
					this.listItem.RemoveAt(i);
				}
			}

			// フォルダを削除
			for (int i = this.listFolder.Count - 1; i >= 0; i--)
			{
				// Folders are removed only after the items whose IdFolder is in the collected set.
				if (idFolders.Contains(this.listFolder[i].IdFolder))
				{
					this.listFolder.RemoveAt(i);
				}
			}
			Modified = true;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 上へ移動クリック
		// 引数  : object sender				送信オブジェクト
		//         EventArgs e					イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void menuUpTree_Click(object sender, EventArgs e)
		{
			if (this.CanTreeUp() == false)
			{
				return;
			}

			// CanTreeUp has already refused a first child, so PrevNode is non-null here.
			TreeNode nodeCur = this.treeView1.SelectedNode;
			YskItemMasterFolder folderCur = (YskItemMasterFolder)nodeCur.Tag;
			int indexCur = nodeCur.Index;
			TreeNode nodePrev = nodeCur.PrevNode;
			YskItemMasterFolder folderPrev = (YskItemMasterFolder)nodePrev.Tag;
			int indexPrev = nodePrev.Index;

			int no;
			// NoSort values are swapped so the model order matches the new node order when
			// RefreshTree next sorts.
			no = folderCur.NoSort;
			folderCur.NoSort = folderPrev.NoSort;
			folderPrev.NoSort = no;

			TreeNode nodeParent = nodeCur.Parent;
			if (nodeParent != null)
			{
				// The higher index is removed first so the lower index stays valid. Trace with [A,
				// B, C] and C selected: remove C gives [A, B], remove B gives [A], insert B at 1
				// gives [A, B], insert C at 1 gives [A, C, B].
				nodeParent.Nodes.RemoveAt(indexCur);
				nodeParent.Nodes.RemoveAt(indexPrev);
				nodeParent.Nodes.Insert(indexPrev, nodePrev);
				nodeParent.Nodes.Insert(indexPrev, nodeCur);
			}
			else
			{
				this.treeView1.Nodes.RemoveAt(indexCur);
				this.treeView1.Nodes.RemoveAt(indexPrev);
				this.treeView1.Nodes.Insert(indexPrev, nodePrev);
				this.treeView1.Nodes.Insert(indexPrev, nodeCur);
			}
			// Reselecting the moved node raises AfterSelect, which refreshes the list for it.
			this.treeView1.SelectedNode = nodeCur;
			this.treeView1.Focus();
			Modified = true;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 下へ移動クリック
		// 引数  : object sender				送信オブジェクト
		//         EventArgs e					イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void menuDownTree_Click(object sender, EventArgs e)
		{
			if (this.CanTreeDown() == false)
			{
				return;
			}

			TreeNode nodeCur = this.treeView1.SelectedNode;
			YskItemMasterFolder folderCur = (YskItemMasterFolder)nodeCur.Tag;
			int indexCur = nodeCur.Index;
			// CanTreeDown has already refused a last child, so NextNode is non-null.
			TreeNode nodeNext = nodeCur.NextNode;
			YskItemMasterFolder folderNext = (YskItemMasterFolder)nodeNext.Tag;
			int indexNext = nodeNext.Index;

			int no;
			no = folderCur.NoSort;
			folderCur.NoSort = folderNext.NoSort;
			folderNext.NoSort = no;

			TreeNode nodeParent = nodeCur.Parent;
			if (nodeParent != null)
			{
				// Trace with [A, B, C] and A selected: remove B gives [A, C], remove A gives [C],
				// insert A at 0 gives [A, C], insert B at 0 gives [B, A, C].
				nodeParent.Nodes.RemoveAt(indexNext);
				nodeParent.Nodes.RemoveAt(indexCur);
				nodeParent.Nodes.Insert(indexCur, nodeCur);
				nodeParent.Nodes.Insert(indexCur, nodeNext);
			}
			else
			{
				this.treeView1.Nodes.RemoveAt(indexNext);
				this.treeView1.Nodes.RemoveAt(indexCur);
				this.treeView1.Nodes.Insert(indexCur, nodeCur);
				this.treeView1.Nodes.Insert(indexCur, nodeNext);
			}
			this.treeView1.SelectedNode = nodeCur;
			this.treeView1.Focus();
			Modified = true;
		}

		//////////////////////////////////////////////////////////////////////////////
		// リストコンテキストメニュー処理
		//////////////////////////////////////////////////////////////////////////////
		//------------------------------------------------------------------------------
		//
		// 概要  : 追加クリック
		// 引数  : object sender				送信オブジェクト
		//         EventArgs e					イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void menuAddItem_Click(object sender, EventArgs e)
		{
			if (CanListAdd() == false)
			{
				return;
			}

			// 更新
			YskItemMasterFolder folder = (YskItemMasterFolder)this.treeView1.SelectedNode.Tag;
			// AddItem gives the item the next NoSort in this folder, so appending the row at the
			// bottom matches the sorted order.
			YskItemMaster newItem = AddItem(folder.IdFolder, "新しい項目");
			ListViewItem li = this.listView1.Items.Add(newItem.Name);
			li.Tag = newItem;
			// Clearing the selection first leaves the new row as the only selection before its
			// label edit starts.
			this.listView1.SelectedItems.Clear();
			li.Selected = true;
			li.Focused = true;
			li.BeginEdit();
			Modified = true;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : アイテム追加
		// 引数  : int idFolder			フォルダＩＤ
		//         string name			名称
		// 戻値  : YskItemMaster		追加アイテム
		//
		//------------------------------------------------------------------------------
		private YskItemMaster AddItem(int idFolder, string name)
		{
			// Example: if item ids reach 40 and this folder's items have NoSort up to 6, the new
			// item gets Id 41 and NoSort 7.
			YskItemMaster newItem = new YskItemMaster();
			newItem.IdFolder = idFolder;
			newItem.Id = GetItemNewID();
			newItem.NoSort = GetNextItemNo(newItem.IdFolder);
			newItem.Name = name;

			// The item is only appended to the model; each caller adds a list row itself or relies
			// on a later refresh.
			this.listItem.Add(newItem);

			return newItem;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 名前の変更クリック
		// 引数  : object sender				送信オブジェクト
		//         EventArgs e					イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void menuChangeItemName_Click(object sender, EventArgs e)
		{
			if (CanListChangeName() == false)
			{
				return;
			}

			// 更新
			listView1.FocusedItem.BeginEdit();
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 削除クリック
		// 引数  : object sender				送信オブジェクト
		//         EventArgs e					イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void menuDeleteItem_Click(object sender, EventArgs e)
		{
			if (CanListDel() == false)
			{
				return;
			}
			DialogResult ret = MessageBox.Show("選択されている項目を削除しますか？", Application.ProductName,
											  	MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (ret != DialogResult.Yes)
			{
				return;
			}

			// 開始行を取得
			List<int> ids = new List<int>();
			List<int> indexs = new List<int>();
			// Index of the first selected row, used afterwards to put the focus back near the
			// deleted block.
			int index = this.listView1.SelectedItems[0].Index;

			// 削除
			foreach (ListViewItem li in this.listView1.SelectedItems)
			{
				indexs.Add(li.Index);
				ids.Add(((YskItemMaster)li.Tag).Id);
			}
			// Rows are removed from the highest index down, so earlier indices in the list stay
			// valid.
			for (int i = indexs.Count - 1; i >= 0; i--)
			{
				this.listView1.Items.RemoveAt(indexs[i]);
			}
			indexs.Clear();
			int i2, i3;
			// Model indices are collected in ascending order, so the backward removal loop below
			// never shifts a pending index.
			for (i2 = 0, i3 = this.listItem.Count; i2 < i3; i2++)
			{
				YskItemMaster item = this.listItem[i2];
				foreach (int idDel in ids)
				{
					if (item.Id == idDel)
					{
						indexs.Add(i2);
						break;
					}
				}
			}
			for (int i = indexs.Count - 1; i >= 0; i--)
			{
				this.listItem.RemoveAt(indexs[i]);
			}

			// リスト更新
			RefreshList(-1);

			// フォーカス
			if (this.listView1.Items.Count != 0)
			{
				// Example: 5 rows with rows 3 and 4 deleted leaves 3 rows. The saved index 3 is
				// then clamped to 2, the new last row.
				if (index >= this.listView1.Items.Count)
				{
					index = this.listView1.Items.Count - 1;
				}
				this.listView1.Items[index].Focused = true;
				this.listView1.Items[index].Selected = true;
			}

			Modified = true;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 上へ移動クリック
		// 引数  : object sender				送信オブジェクト
		//         EventArgs e					イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void menuUpItem_Click(object sender, EventArgs e)
		{
			if (CanListUp() == false)
			{
				return;
			}

			// ＩＤ取得
			List<int> ids = new List<int>();
			// The selected ids are remembered because UpDownItem rebuilds the list and must
			// restore the selection by id.
			foreach (ListViewItem li in this.listView1.SelectedItems)
			{
				ids.Add(((YskItemMaster)li.Tag).Id);
			}

			// アイテムを上へ移動
			foreach (ListViewItem li in this.listView1.Items)
			{
				// Forward order moves a block up one place by swapping Tags with the row above.
				// Trace: rows [1, 2, 3, 4] with rows 2 and 3 selected. Swapping 2 with 1 gives [2,
				// 1, 3, 4], then swapping 3 with the row above gives [2, 3, 1, 4].
				if (li.Selected == true)
				{
					var index = li.Index;
					var item = (YskItemMaster)li.Tag;
					this.listView1.Items[index].Tag = this.listView1.Items[index-1].Tag;
					this.listView1.Items[index - 1].Tag = item;
				}
			}

			// 上下
			UpDownItem(ids);
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 下へ移動クリック
		// 引数  : object sender				送信オブジェクト
		//         EventArgs e					イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void menuDownItem_Click(object sender, EventArgs e)
		{
			if (CanListDown() == false)
			{
				return;
			}

			// ＩＤ取得
			List<int> ids = new List<int>();
			foreach (ListViewItem li in this.listView1.SelectedItems)
			{
				ids.Add(((YskItemMaster)li.Tag).Id);
			}

			// アイテムを下へ移動
			for (int i = this.listView1.Items.Count - 1; i >= 0; i--)
			{
				// Backward order is the mirror image: the lowest selected row of a block swaps
				// first, so the whole block shifts down one place.
				var li = this.listView1.Items[i];
				if (li.Selected == true)
				{
					var index = li.Index;
					var item = (YskItemMaster)li.Tag;
					this.listView1.Items[index].Tag = this.listView1.Items[index + 1].Tag;
					this.listView1.Items[index + 1].Tag = item;
				}
			}

			// 上下
			UpDownItem(ids);
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : アイテムの上下移動
		// 引数  : List<int> ids	項目マスターID
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void UpDownItem(List<int> ids)
		{
			// ソート順ＩＤを貼りなおす
			{
				// NoSort is renumbered 1..n in the rows' new display order. Only the shown
				// folder's items are touched.
				int no = 1;
				foreach (ListViewItem li in this.listView1.Items)
				{
					YskItemMaster item;
					item = (YskItemMaster)li.Tag;
					item.NoSort = no;
					no++;
				}
			}
			// The rebuild clears the selection, so the block below reselects rows by the
			// remembered ids.
			RefreshList(-1);

			// 先頭から選択をセットする
			{
				bool focused = true;
				foreach (ListViewItem li in this.listView1.Items)
				{
					foreach (int id in ids)
					{
						if (((YskItemMaster)li.Tag).Id == id)
						{
							li.Selected = true;
							// Every moved row is selected again, and only the first one, in list
							// order, gets the focus.
							if (focused == true)
							{
								li.Focused = true;
							}
							focused = false;
						}
					}
				}
			}
			Modified = true;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : フォルダＩＤの取得
		// 引数  : なし
		// 戻値  : int 		新規フォルダＩＤ
		//
		//------------------------------------------------------------------------------
		public int GetTreeNewID()
		{
			int id;
			try
			{
				// Max on an empty sequence throws, which lands in the catch, so the first folder
				// gets id 1. Ids {1, 4, 2} give 5.
				id = listFolder.Select(f => f.IdFolder).Max();
			}
			catch(Exception)
			{
				id = 0;
			}
			return ++id;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 項目マスターＩＤの取得
		// 引数  : なし
		// 戻値  : int	新規項目マスターＩＤ
		//
		//------------------------------------------------------------------------------
		public int GetItemNewID()
		{
			int id;
			try
			{
				// Same max-plus-one scheme for item ids, taken across all folders, so ids stay
				// unique across the whole list.
				id = listItem.Select(i => i.Id).Max();
			}
			catch(Exception)
			{
				id = 0;
			}
			return ++id;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : ソート順を取得
		// 引数  : int idParent		親フォルダＩＤ
		// 戻値  : int				次のソート順
		//
		//------------------------------------------------------------------------------
		public int GetNextTreeNo(int idParent)
		{
			int no;
			try
			{
				// Scoped to one parent, so NoSort counts per sibling group. A parent with no
				// children yields 1.
				no = listFolder.Where(f => f.IdParent == idParent).Select(f => f.NoSort).Max();
			}
			catch(Exception)
			{
				no = 0;
			}
			return ++no;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : ソート順を取得
		// 引数  : int idFolder		フォルダＩＤ
		// 戻値  : int				次のソート順
		//
		//------------------------------------------------------------------------------
		public int GetNextItemNo(int idFolder)
		{
			int no;
			try
			{
				// Scoped to one folder. Moving several items into a folder calls this once per
				// item, so each item takes the next number in turn.
				no = listItem.Where(i => i.IdFolder == idFolder).Select(i => i.NoSort).Max();
			}
			catch(Exception)
			{
				no = 0;
			}
			return ++no;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : ツリー名称変更
		// 引数  : object sender				送信オブジェクト
		//         NodeLabelEditEventArgs e		イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			// A null Label means the edit ended without a new text, so the folder is left
			// unchanged.
			if (e.Label == null)
			{
				return;
			}
			// A blank or all-space name is rejected and the node keeps its old text. Trailing
			// spaces are trimmed before the name is stored.
			if (e.Label.TrimEnd().Length == 0)
			{
				e.CancelEdit = true;
				return;
			}
			YskItemMasterFolder folder = (YskItemMasterFolder)e.Node.Tag;
			folder.Name = e.Label.TrimEnd();
			Modified = true;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 項目マスター名称変更
		// 引数  : object sender				送信オブジェクト
		//         LabelEditEventArgs e			イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void listView1_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			if (e.Label == null)
			{
				return;
			}
			if (e.Label.TrimEnd().Length == 0)
			{
				e.CancelEdit = true;
				return;
			}
			// e.Item is the row index, which leads back to the item through the row's Tag.
			YskItemMaster item = (YskItemMaster)this.listView1.Items[e.Item].Tag;
			item.Name = e.Label.TrimEnd();
			Modified = true;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : ツリー名称変更前
		// 引数  : object sender				送信オブジェクト
		//         NodeLabelEditEventArgs e		イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void treeView1_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			// Cancels in-place edits on top-level folders, using the same rule as the rename menu.
			if (this.CanTreeChangeName() == false)
			{
				e.CancelEdit = true;
			}
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : リストダブルクリック
		// 引数  : object sender			送信オブジェクト
		//         MouseEventArgs e			イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			SelectedItem();
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : リストキーダウン
		// 引数  : object sender			送信オブジェクト
		//         KeyEventArgs e			イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void listView1_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter and Return both choose the item.
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
			{
				SelectedItem();
			}
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : メニューの項目選択クリック
		// 引数  : object sender			送信オブジェクト
		//         EventArgs e				イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void menuSelectItem_Click(object sender, EventArgs e)
		{
			SelectedItem();
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : リストの項目選択
		// 引数  : なし
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void SelectedItem()
		{
			if (CanListSelect() == false)
			{
				return;
			}

			// 更新
			if(SelectItem != null)
			{
				// The item is passed as its display text, not as the model object.
				SelectItem(listView1.SelectedItems[0].Text);
			}
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : フォームクローズ通知
		// 引数  : object sender			送信オブジェクト
		//         FormClosedEventArgs e	イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void ItemMasterForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// 閉じた後に項目リストの更新が動かないようにする
			this.timer.Stop();

			// Raised however the form was closed.
			if(ClosedItemMasterForm != null)
			{
				ClosedItemMasterForm(this, EventArgs.Empty);
			}
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : リストアイテムのドラッグ開始
		// 引数  : object sender				送信オブジェクト
		//         ItemDragEventArgs e			イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void listView1_ItemDrag(object sender, ItemDragEventArgs e)
		{
			ListView listView = (ListView)sender;
			DragDropEffects effect = (DragDropEffects.Copy | DragDropEffects.Move);

			// Only the first selected item is kept in dragItem. The whole selection travels as the
			// SelectedIndices collection in the data object.
			this.dragItem = (YskItemMaster)listView.SelectedItems[0].Tag;
			this.dragFolder = null;
			// The folder the items come from, which IsDropItem refuses as a target.
			this.dragNode = this.treeView1.SelectedNode;

			// The data object carries the list's SelectedIndices collection. treeView1_DragDrop
			// reads it back by the same type and uses it to index listView1.
			DataObject dataObject = new DataObject(listView.SelectedIndices);
			listView.DoDragDrop(dataObject, effect);
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : ツリーアイテムのドラッグ開始
		// 引数  : object sender				送信オブジェクト
		//         ItemDragEventArgs e			イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
		{
			TreeView treeView = (TreeView)sender;
			// Selecting the dragged node raises AfterSelect, so the list shows that folder's items
			// during the drag.
			treeView.SelectedNode = (TreeNode)e.Item;
			treeView.Focus();
			DragDropEffects effect = (DragDropEffects.Copy | DragDropEffects.Move);

			// ルートなら中止
			if (treeView.SelectedNode.Parent == null)
			{
				// A top-level folder cannot be dragged. dragFolder and dragItem keep whatever
				// values they had before.
				return;
			}
			this.dragFolder = (YskItemMasterFolder)treeView.SelectedNode.Tag;
			this.dragItem = null;
			this.dragNode = treeView.SelectedNode;

			// DoDragDrop returns only when the drag ends, so the drop has already been handled by
			// the time it returns.
			treeView.DoDragDrop(dragFolder, effect);
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : ツリーアイテムのドラッグオーバー
		// 引数  : object sender				送信オブジェクト
		//         DragEventArgs e				イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void treeView1_DragOver(object sender, DragEventArgs e)
		{
			// ファイルならドロップ不可
			if (e.Data.GetDataPresent(DataFormats.FileDrop)
				|| e.Data.GetDataPresent("UniformResourceLocator")
				|| e.Data.GetDataPresent("UniformResourceLocatorW"))
			{
				// File and URL drops are refused, and any target highlight is cleared.
				TreeNomalColor(focusFolder);
				e.Effect = DragDropEffects.None;
				focusFolder = null;
				return;
			}

			bool drop = true;
			// The target node comes back even when drop is false, so the highlight can still
			// follow the cursor.
			TreeNode target = this.GetDropTargetNodeFolder(e.X, e.Y, ref drop);

			// ノード以外
			if (target == null)
			{
				TreeNomalColor(focusFolder);
				e.Effect = DragDropEffects.None;
				focusFolder = null;
				return;
			}

			// ドラッグ対象変更
			if (target != focusFolder)
			{
				// The new target is highlighted and the old one cleared inside one
				// BeginUpdate/EndUpdate pair. The expand timer restarts, so only a node hovered
				// for a full 1000 ms opens.
				this.treeView1.BeginUpdate();
				TreeSelectedColor(target);
				TreeNomalColor(focusFolder);
				this.treeView1.EndUpdate();
				this.timerExpandFolder.Stop();
				this.timerExpandFolder.Interval = 1000;
				this.timerExpandFolder.Start();
			}

			// 効果設定
			if(drop == true)
			{
				// Bit 8 of KeyState is the Ctrl key: Ctrl copies, otherwise the data moves.
				if ((e.KeyState & 8) == 8) // Ctrl
				{
					e.Effect = DragDropEffects.Copy;
				}
				else
				{
					e.Effect = DragDropEffects.Move;
				}
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}

			// フォルダ選択状態
			focusFolder = target;

			// スクロールの制御
			ScrollFolder(e.X, e.Y);
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : ツリーアイテムのドラッグドロップ
		// 引数  : object sender				送信オブジェクト
		//         DragEventArgs e				イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void treeView1_DragDrop(object sender, DragEventArgs e)
		{
			bool drop = true;
			// The target is computed again at the drop point with the same rules DragOver used.
			TreeNode target = this.GetDropTargetNodeFolder(e.X, e.Y, ref drop);
			if ((drop == false) || (target == null))
			{
				return;
			}
			if (this.dragFolder != null)
			{
				if ((e.KeyState & 8) == 8) // Ctrl
				{
					// コピー
					TreeNode treeNode = CopyTree(this.dragNode, target);
					this.treeView1.SelectedNode = treeNode;
					Modified = true;
				}
				else
				{
					// 移動
					this.treeView1.Nodes.Remove(this.dragNode);
					TreeNode treeNode = (TreeNode)this.dragNode.Clone();
					treeNode.Tag = this.dragNode.Tag;
					target.Nodes.Add(treeNode);
					// Re-parents the dragged folder's model entry to the target folder. Its
					// descendants still point at folder ids that did not change.
					MoveItem(this.dragNode, target);
					target.Expand();
					TreeNomalColor(target);
					this.treeView1.SelectedNode = treeNode;
					Modified = true;
				}
			}
			else if (this.dragItem != null)
			{
				TreeView treeView = (TreeView)sender;
				YskItemMasterFolder folder;
				folder = (YskItemMasterFolder)target.Tag;
				ListView.SelectedIndexCollection indexs;
				// The selected row indices placed in the data object by listView1_ItemDrag.
				indexs = (ListView.SelectedIndexCollection)e.Data.GetData(typeof(ListView.SelectedIndexCollection));
				if ((e.KeyState & 8) == 8) // Ctrl
				{
					// コピー
					foreach (int index in indexs)
					{
						ListViewItem li = this.listView1.Items[index];
						YskItemMaster item = (YskItemMaster)li.Tag;
						AddItem(folder.IdFolder, item.Name);
					}
					Modified = true;
				}
				else
				{
					// 移動
					foreach (int index in indexs)
					{
						ListViewItem li = this.listView1.Items[index];
						YskItemMaster item = (YskItemMaster)li.Tag;
						// Example: the target's items have NoSort up to 4 and two items arrive.
						// The first gets 5, and the second gets 6 because the first already counts
						// as part of the target.
						item.IdFolder = folder.IdFolder;
						item.NoSort = GetNextItemNo(item.IdFolder);
					}
					Modified = true;
				}
				TreeNomalColor(target);
				// Selecting the target raises AfterSelect, and its timer rebuilds the list with
				// the target's items.
				this.treeView1.SelectedNode = target;
			}
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : ドラッグアイテムをコピー
		// 引数  : TreeNode source		ソースアイテム
		//         TreeNode target		コピー先アイテム
		// 戻値  : TreeNode				コピーしたアイテム
		//
		//------------------------------------------------------------------------------
		private TreeNode CopyTree(TreeNode source, TreeNode target)
		{
			YskItemMasterFolder folderSource = (YskItemMasterFolder)source.Tag;
			YskItemMasterFolder folderTarget = (YskItemMasterFolder)target.Tag;
			YskItemMasterFolder folderCopy = new YskItemMasterFolder();
			folderCopy.IdParent = folderTarget.IdFolder;
			// Every copied folder gets a fresh id and is appended last among the target's
			// children.
			folderCopy.IdFolder = GetTreeNewID();
			folderCopy.NoSort = GetNextTreeNo(folderTarget.IdFolder);
			folderCopy.Name = folderSource.Name;
			TreeNode treeNode = AddTreeNode(target, folderCopy);

			YskItemMasterFolder imfTarget = (YskItemMasterFolder)treeNode.Tag;
			// Added to listFolder before the recursion, so GetTreeNewID for the child copies sees
			// this id and does not reuse it.
			listFolder.Add(imfTarget);

			CopyItem(folderSource.IdFolder, imfTarget.IdFolder, imfTarget);

			// 子フォルダ
			foreach (TreeNode tn in source.Nodes)
			{
				CopyTree(tn, treeNode);
			}
			return treeNode;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 項目マスターをコピー
		// 引数  : int idFolderSource				コピー元フォルダID
		//         int idFolderTarget				コピー先フォルダID
		//         YskItemMasterFolder imfTarget	コピー先アイテム
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void CopyItem(int idFolderSource, int idFolderTarget, YskItemMasterFolder imfTarget)
		{
			int i, count;
			// Count is read once at the start. Items that AddItem appends during the loop are
			// therefore not scanned again and cannot be copied twice.
			for (i = 0, count = listItem.Count; i < count; i++)
			{
				YskItemMaster item = listItem[i];
				if (item.IdFolder == idFolderSource)
				{
					AddItem(idFolderTarget, item.Name);
				}
			}
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : ドラッグアイテムを移動
		// 引数  : TreeNode source		ソースアイテム
		//         TreeNode target		移動先アイテム
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void MoveItem(TreeNode source, TreeNode target)
		{
			YskItemMasterFolder folderSource = (YskItemMasterFolder)source.Tag;
			YskItemMasterFolder folderTarget = (YskItemMasterFolder)target.Tag;
			// The moved folder's parent link now points at the drop target.
			folderSource.IdParent = folderTarget.IdFolder;

			MoveItemSub(folderSource.IdFolder, folderSource);

			// 子フォルダ
			foreach (TreeNode tn in source.Nodes)
			{
				// Recursion covers the whole moved subtree, passing each child along with its own
				// parent node.
				MoveItem(tn, source);
			}
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 項目マスターを移動
		// 引数  : int idFolderSource				移動元フォルダID
		//         YskItemMasterFolder imfTarget	移動先アイテム
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void MoveItemSub(int idFolderSource, YskItemMasterFolder imfTarget)
		{
			int i, count;
			for (i = 0, count = listItem.Count; i < count; i++)
			{
				YskItemMaster item = listItem[i];
				if (item.IdFolder == idFolderSource)
				{
					item.IdFolder = imfTarget.IdFolder;
				}
			}
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : ツリーのドラッグ中
		// 引数  : object sender				送信オブジェクト
		//         QueryContinueDragEventArgs e	イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void treeView1_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
		{
			// Escape, drop and cancel all clear the target highlight.
			if ((e.EscapePressed == true) || (e.Action == DragAction.Drop) || (e.Action == DragAction.Cancel))
			{
				// 解除
				TreeNomalColor(focusFolder);
			}
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : リストアイテムのドラッグ中
		// 引数  : object sender				送信オブジェクト
		//         QueryContinueDragEventArgs e	イベントデータ
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void listView1_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
		{
			// The same cleanup runs when a list-item drag ends.
			if ((e.EscapePressed == true) || (e.Action == DragAction.Drop) || (e.Action == DragAction.Cancel))
			{
				// 解除
				TreeNomalColor(focusFolder);
			}
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : ドロップターゲットのフォルダを取得する
		// 引数  : int x				スクリーン位置
		//         int y				スクリーン位置
		//         ref bool drop		True		ドロップ可
		// 				    			False		ドロップ不可
		// 戻値  : TreeNode				ドロップ対象のフォルダ(Null ドロップ対象なし)
		//
		//------------------------------------------------------------------------------
		private TreeNode GetDropTargetNodeFolder(int x, int y, ref bool drop)
		{
			// Defaults to refused. A point that is not over any node returns null.
			drop = false;
			// Drag events report screen coordinates, so the point is converted to tree client
			// coordinates before hit-testing.
			Point point = this.treeView1.PointToClient(new Point(x, y));
			TreeNode target = this.treeView1.GetNodeAt(point);
			if (target == null)
			{
				return null;

			}
			// フォルダ移動
			if (this.dragFolder != null)
			{
				if (this.IsDropFolder(target) == true)
				{
					drop = true;
				}
				// The node is returned even when the drop is refused, so DragOver can still
				// highlight it.
				return target;
			}
			// アイテム移動
			else if (this.dragItem != null)
			{
				if (this.IsDropItem(target) == true)
				{
					drop = true;
				}
				return target;
			}
			return target;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : ドロップの可否をチェックする
		//			移動先がツリー配下押せばドロップ不可とする
		// 引数  : TreeNode target		ドロップ先
		// 戻値  : 結果
		//			True			ドロップ可
		//			False			ドロップ不可
		//
		//------------------------------------------------------------------------------
		private bool IsDropFolder(TreeNode target)
		{
			if (target == null)
			{
				return false;
			}
			// A folder cannot be dropped on itself or on its current parent, since that would
			// change nothing.
			if (dragNode == target)
			{
				return false;
			}
			if (dragNode.Parent == target)
			{
				return false;
			}
			if (target.Parent != null)
			{
				// IsChild walks up from the target's parent. Example: dragging A onto its
				// grandchild C starts at B, reaches A and returns false, so the drop is refused. A
				// target directly under A fails on the first step. A top-level target skips this
				// check.
				if (this.IsChild(this.dragNode, target.Parent) == false)
				{
					return false;
				}
			}
			return true;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : 子ノードかチェック
		// 引数  : TreeNode source		ノード
		//         TreeNode target		チェック対象ノード
		// 戻値  : 結果
		//			True			子チェック対象はは sourceの子
		//			False			子チェック対象はは sourceの子ではない
		//
		//------------------------------------------------------------------------------
		private bool IsChild(TreeNode source, TreeNode target)
		{
			// Returns false as soon as the upward walk meets source. Returns true when it reaches
			// a top-level node without meeting source.
			if (source == target)
			{
				return false;
			}
			if (target.Parent == null)
			{
				return true;
			}
			return IsChild(source, target.Parent);
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : ドロップの可否をチェックする
		//			移動先がツリー配下押せばドロップ不可とする
		// 引数  : TreeNode target		ドロップ先
		// 戻値  : 結果
		//			True			ドロップ可
		//			False			ドロップ不可
		//
		//------------------------------------------------------------------------------
		private bool IsDropItem(TreeNode target)
		{
			if (target == null)
			{
				return false;
			}
			// Items cannot be dropped back onto the folder they came from.
			if (dragNode == target)
			{
				return false;
			}
			return true;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : ドラッグ中のフォルダを開く
		// 引数  : なし
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void OnTimerExpandFolder(Object source, EventArgs e)
		{
			// One-shot: expands whichever node is highlighted when the 1000 ms wait ends.
			this.timerExpandFolder.Stop();
			if (focusFolder != null)
			{
				focusFolder.Expand();
			}
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : ドラッグ中のフォルダのスクロールを制御する
		// 引数  : int x				スクリーン位置
		//         int y				スクリーン位置
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void ScrollFolder(int x, int y)
		{
			Point point = this.treeView1.PointToClient(new Point(x, y));
			// A band one row tall at each edge scrolls the tree by one visible node per DragOver
			// call.
			if (point.Y < this.treeView1.ItemHeight)
			{
				// 上へ
				TreeNode tn = this.treeView1.TopNode.PrevVisibleNode;
				if (tn != null)
				{
					this.treeView1.BeginUpdate();
					this.treeView1.TopNode = tn;
					this.treeView1.EndUpdate();
					// The 100 ms sleep runs on the UI thread and sets the pace of the scrolling.
					Thread.Sleep(100);
				}
			}
			else if (point.Y > (this.treeView1.ClientSize.Height - this.treeView1.ItemHeight))
			{
				// 下へ
				TreeNode next = this.treeView1.TopNode.NextVisibleNode;
				if (next != null)
				{
					this.treeView1.BeginUpdate();
					this.treeView1.TopNode = next;
					this.treeView1.EndUpdate();
					Thread.Sleep(100);
				}
			}
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : ドラッグ対象のフォルダにする
		// 引数  : TreeNode node			ノード
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void TreeSelectedColor(TreeNode node)
		{
			if (node == null)
			{
				return;
			}
			// Drop-target highlight, undone by TreeNomalColor.
			node.ForeColor = Color.Black;
			node.BackColor = Color.LightSteelBlue;
		}

		//------------------------------------------------------------------------------
		//
		// 概要  : ドラッグ対象のフォルダ解除
		// 引数  : TreeNode node			ノード
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		private void TreeNomalColor(TreeNode node)
		{
			if (node == null)
			{
				return;
			}
			node.ForeColor = Color.Black;
			// Transparent back color restores the normal look of the node.
			node.BackColor = Color.Transparent;
		}

		/// <summary>
		/// Escape is routed through the Cancel button logic, including the save prompt. Returning
		/// true marks the key as handled, even when the user cancels the prompt and the dialog
		/// stays open.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if ((keyData & Keys.KeyCode) == Keys.Escape)
			{
				buttonCancel_Click(this, EventArgs.Empty);
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		private void listView1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Keeps the list menu items and their shortcuts in step with the current selection.
			CanList();
		}
	}
}
