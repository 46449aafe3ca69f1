/*
 * Shares one small-window panel among all tool palette tabs created under the same main
 * controller, and makes whichever tab is selected its owner. A static ConditionalWeakTable builds
 * the panel on the first constructor call for a controller and returns that same panel afterwards,
 * and the entry goes away once the controller is collected. The first tab constructed takes
 * ownership, and ChangeTab reassigns it to the newly selected tab before the base tab handling
 * runs.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.View.View.SmallWindow;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.View.View.ToolPalette
{
	/// <summary>
	/// 小窓を持つツールパレットのタブ(レンズ・NR)。
	/// 小窓は一つをタブの間で共有し、選ばれたタブが自分のアコーディオンのパネルへ移す。
	/// </summary>
	public class DAPToolPaletteWithSmallWindowView : DAPToolPaletteView
	{
		/// <summary>
		/// メインコントローラごとに一つの小窓パネル
		/// </summary>
		private static readonly ConditionalWeakTable<DAPController, Panel> SmallWindowPanels =
			new ConditionalWeakTable<DAPController, Panel>();

		/// <summary>
		/// 小窓パネル(小窓を載せる。タブ切替で選ばれたタブの子になる)
		/// </summary>
		protected readonly Panel smallWindowPanel;

		/// <summary>
		/// 小窓
		/// </summary>
		private readonly DAPSmallWindow smallWindow;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mainController">メインコントローラ</param>
		/// <param name="viewName">ビュー名</param>
		/// <param name="tabID">ツールパレットのタブ ID</param>
		public DAPToolPaletteWithSmallWindowView(DAPController mainController, string viewName, JalletorToolPaletteTabID tabID)
			: base(mainController, viewName, tabID)
		{
			// GetValue calls CreateSmallWindowPanel only when this controller has no panel yet, so
			// every later tab gets the same Panel and window.
			this.smallWindowPanel = SmallWindowPanels.GetValue(mainController, CreateSmallWindowPanel);
			// This depends on CreateSmallWindowPanel putting the window in as the panel's first
			// control.
			this.smallWindow = (DAPSmallWindow)this.smallWindowPanel.Controls[0];
			// 最初に作られたタブが持ち主になる(タブ切替で選ばれたタブに替わる)
			if (this.smallWindow.ParentView == null)
			{
				this.smallWindow.ParentView = this;
			}
		}

		/// <summary>
		/// タブ切替。選ばれたタブが小窓の持ち主になる。
		/// </summary>
		public override void ChangeTab()
		{
			if (this.IsSelectedTab)
			{
				this.smallWindow.ParentView = this;
			}
			// Only the tab that is now selected takes ownership; a deselected tab leaves the owner
			// unchanged.
			base.ChangeTab();
		}

		/// <summary>
		/// 小窓を載せたパネルを作る
		/// </summary>
		private static Panel CreateSmallWindowPanel(DAPController mainController)
		{
			var smallWindow = new DAPSmallWindow(mainController)
			{
				Dock = DockStyle.Fill,
			};
			var panel = new Panel
			{
				Name = "smallWindowPanel",
				Dock = DockStyle.Fill,
				BackColor = smallWindow.BackColor,
			};
			panel.Controls.Add(smallWindow);
			return panel;
		}
	}
}
