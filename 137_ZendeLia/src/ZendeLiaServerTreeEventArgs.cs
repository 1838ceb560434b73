/*
 * Extends TreeViewEventArgs with a DBInfo payload and a CancelSelect flag, which
 * ZendeLiaServerTree uses for its two-step AfterSelect. Every constructor chains to the
 * four-argument one, with Action defaulting to Unknown and DBInfo to null.
 */
using System.Windows.Forms;

namespace ZendeLia {
	public class ZendeLiaServerTreeEventArgs : TreeViewEventArgs {
		private ZendeLiaServerTree.DBInfo _dbInfo = null;
		private bool _cancelSelect = false;

		public ZendeLiaServerTree.DBInfo DBInfo {
			get {
				return _dbInfo;
			}
			set {
				_dbInfo = value;
			}
		}

		/// <summary>
		/// Read after the first raise; setting it to true skips the DBInfo lookup and the second
		/// raise.
		/// </summary>
		public bool CancelSelect {
			get {
				return _cancelSelect;
			}
			set {
				_cancelSelect = value;
			}
		}

		public ZendeLiaServerTreeEventArgs(TreeNode Node)
			: this(Node, TreeViewAction.Unknown, null) {
		}

		public ZendeLiaServerTreeEventArgs(TreeNode Node, TreeViewAction Action)
			: this(Node, Action, null) {
		}

		public ZendeLiaServerTreeEventArgs(TreeNode Node, ZendeLiaServerTree.DBInfo DBInfo)
			: this(Node, TreeViewAction.Unknown, DBInfo) {
		}

		public ZendeLiaServerTreeEventArgs(TreeNode Node, TreeViewAction Action, ZendeLiaServerTree.DBInfo DBInfo)
			: base(Node, Action) {
			_dbInfo = DBInfo;
		}

	}
}
